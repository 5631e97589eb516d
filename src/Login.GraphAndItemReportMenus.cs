/*
 * Menu click handlers on the Login form that open graph, bill-deletion and item or stock report
 * windows, each gated by the current user's rights. Every handler reads the shared fields
 * userlevel, uid, passtext and con. A level of "T" or "Admin" opens the window at once; any other
 * level runs a parameterized lookup on APOS_UserPermission for one fixed menu key. An Active value
 * of "Y" opens the window, and any other value passes the session values and stored menu name to a
 * new AdminLogin through the delPassData4 delegate, calls closeAllActiveForm and KEYNONE, then
 * shows that AdminLogin. If the lookup finds no row, the click does nothing; two key handlers stop
 * the cmbCCode text from being edited by keyboard.
 */
using POS.Class;
using System;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using POS.Report;
using static POS.FormMaxDimensions;
using Newtonsoft.Json;
using QRCoder;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        /// <summary>
        /// Gate for RGSALE under the key "SGD-Sale Graph Date". The userlevel test uses C# string
        /// equality, which is ordinal and case-sensitive, so "admin" or "t" does not skip the
        /// lookup; such a user goes through the permission query like any other.
        /// </summary>
        private void sALEGRAPHDATEWISEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                // Privileged path: no database access at all, so a "T" or "Admin" user reaches the
                // window even when APOS_UserPermission holds no row for them.
                RGSALE sAE_GRAPH_DATEWISE = new RGSALE();
                // Only when IsFormAlreadyOpen returns null is this instance given an owner and
                // shown.
                if (IsFormAlreadyOpen(typeof(RGSALE)) == null)
                {
                    // Setting Owner keeps the report above this Login form, and WinForms minimizes
                    // and closes owned forms together with their owner.
                    sAE_GRAPH_DATEWISE.Owner = this;
                    sAE_GRAPH_DATEWISE.Show();
                }
                else
                {
                    sAE_GRAPH_DATEWISE.BringToFront();
                    sAE_GRAPH_DATEWISE.Focus();
                }
            }
            else
            {
                // Both columns are needed: Active picks the branch, and Menu_Name is the value
                // later handed to AdminLogin.
                string cmdText = @"select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                // da and dsUP are shared fields, so each click replaces whatever adapter and data
                // set the previous handler left there; these handlers use them only within the
                // same click.
                da = new SqlDataAdapter(cmdText, con);
                // The user id and menu key go in as parameters rather than being joined into the
                // SQL text, so quotes in either value cannot alter the statement.
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "SGD-Sale Graph Date");
                dsUP = new DataSet();
                // Fill opens con itself if it is closed and closes it again afterwards, and it
                // names the result table APOS_UserPermission so the lookups below can index it by
                // that name.
                da.Fill(dsUP, "APOS_UserPermission");


                // With no row for this user and key the handler ends here: no report window and no
                // AdminLogin prompt appear.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    // ToString turns a database null into an empty string, which is not "Y" and so
                    // leads to the AdminLogin branch. If several rows match, only the first one
                    // counts.
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();

                    // menuname is a shared field and takes the spelling stored in the table, not
                    // the literal above, so the stored text is what AdminLogin receives.
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Exact comparison: "y", "N", " Y" and an empty value all take the AdminLogin
                    // path.
                    if (active == "Y")
                    {
                        // Granted path: the same open-or-skip logic as the privileged branch,
                        // repeated here after the permission check.
                        RGSALE sAE_GRAPH_DATEWISE = new RGSALE();
                        if (IsFormAlreadyOpen(typeof(RGSALE)) == null)
                        {
                            sAE_GRAPH_DATEWISE.Owner = this;
                            sAE_GRAPH_DATEWISE.Show();
                        }
                        else
                        {
                            sAE_GRAPH_DATEWISE.BringToFront();
                            sAE_GRAPH_DATEWISE.Focus();
                        }
                    }
                    else
                    {
                        // Refused path: a new AdminLogin is built and its ULCode method is bound
                        // to the delegate, so ULCode receives uid, userlevel, passtext and
                        // menuname before the window is shown.
                        AdminLogin log = new AdminLogin();
                        delPassData4 del = new delPassData4(log.ULCode);
                        del(uid, userlevel, passtext, menuname);
                        // closeAllActiveForm and KEYNONE run after the values are passed and
                        // before AdminLogin is shown; keeping this order leaves the prompt as the
                        // last window opened.
                        closeAllActiveForm();
                        KEYNONE();
                        // As with the report, this AdminLogin instance gets an owner and is shown
                        // only when IsFormAlreadyOpen returns null for the AdminLogin type.
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            log.Owner = this;
                            log.Show();
                        }
                        else
                        {
                            log.BringToFront();
                            log.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gate for RGMSALE under the key "SGM-Sale Graph Month", built exactly like the date-wise
        /// sale graph handler above, so a change to one usually needs the same change here.
        /// </summary>
        private void sALEGRAPHMONTHWISEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "T" and "Admin" are the only levels that skip the query; every other value,
            // including an empty one, is checked against the table.
            if (userlevel == "T" || userlevel == "Admin")
            {
                RGMSALE sAE_GRAPH_MONTH_WISE = new RGMSALE();
                // The check is by form type, RGMSALE, not by this particular instance.
                if (IsFormAlreadyOpen(typeof(RGMSALE)) == null)
                {
                    sAE_GRAPH_MONTH_WISE.Owner = this;
                    sAE_GRAPH_MONTH_WISE.Show();
                }
                else
                {
                    sAE_GRAPH_MONTH_WISE.BringToFront();
                    sAE_GRAPH_MONTH_WISE.Focus();
                }
            }
            else
            {
                // Same two-column lookup as the other handlers; only the menu key differs.
                string cmdText = @"select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(cmdText, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // This literal is the only link between the click and its permission row. If it
                // stops matching the stored Menu_Name, non-privileged users get neither the window
                // nor the AdminLogin prompt.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "SGM-Sale Graph Month");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");


                // No row means no action and no message.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    // menuname is written before Active is tested, so it changes even when the
                    // window then opens; only the refused branch passes it on.
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Only an exact "Y" grants access.
                    if (active == "Y")
                    {
                        RGMSALE sAE_GRAPH_MONTH_WISE = new RGMSALE();
                        if (IsFormAlreadyOpen(typeof(RGMSALE)) == null)
                        {
                            sAE_GRAPH_MONTH_WISE.Owner = this;
                            sAE_GRAPH_MONTH_WISE.Show();
                        }
                        else
                        {
                            sAE_GRAPH_MONTH_WISE.BringToFront();
                            sAE_GRAPH_MONTH_WISE.Focus();
                        }
                    }

                    else
                    {
                        // The refused branch sends the current session's uid, userlevel and
                        // passtext together with menuname, so ULCode gets the refused menu's
                        // stored name as well.
                        AdminLogin log = new AdminLogin();
                        delPassData4 del = new delPassData4(log.ULCode);
                        del(uid, userlevel, passtext, menuname);
                        // Called before AdminLogin is shown, as in the other handlers.
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            log.Owner = this;
                            log.Show();
                        }
                        else
                        {
                            log.BringToFront();
                            log.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gate for PGSALE under the key "PGD-Purchase Graph Date".
        /// </summary>
        private void pURCHASEGRAPHDATEWISEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {

                // The local variable has the same name as its type. Inside typeof(PGSALE) the name
                // still means the type, so the open check targets the form class rather than this
                // instance.
                PGSALE PGSALE = new PGSALE();
                if (IsFormAlreadyOpen(typeof(PGSALE)) == null)
                {
                    PGSALE.Owner = this;
                    PGSALE.Show();
                }
                else
                {
                    PGSALE.BringToFront();
                    PGSALE.Focus();
                }
            }
            else
            {
                // The query is the same for every handler; keeping it identical means one table
                // layout serves all menus.
                string cmdText = @"select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(cmdText, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Menu key for this handler; it must match the Menu_Name text stored for the user.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "PGD-Purchase Graph Date");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");


                // An empty result ends the handler without feedback.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    // A null Active becomes "" here and is treated as not granted.
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();

                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Case-sensitive: "y" does not grant access.
                    if (active == "Y")
                    {
                        // Same PGSALE naming as in the privileged branch; typeof still sees the
                        // type.
                        PGSALE PGSALE = new PGSALE();
                        if (IsFormAlreadyOpen(typeof(PGSALE)) == null)
                        {
                            PGSALE.Owner = this;
                            PGSALE.Show();
                        }
                        else
                        {
                            PGSALE.BringToFront();
                            PGSALE.Focus();
                        }
                    }
                    else
                    {
                        // Refused path: values reach AdminLogin through delPassData4 bound to
                        // ULCode before Show is called.
                        AdminLogin log = new AdminLogin();
                        delPassData4 del = new delPassData4(log.ULCode);
                        del(uid, userlevel, passtext, menuname);
                        // closeAllActiveForm and KEYNONE run between handing over the values and
                        // showing the prompt.
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            log.Owner = this;
                            log.Show();
                        }
                        else
                        {
                            log.BringToFront();
                            log.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gate for PGMSALE, held in the local pp, under the key "PGM-Purchase Graph Month".
        /// </summary>
        private void pURCHASEGRAPHMONTHWISEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                PGMSALE pp = new PGMSALE();
                // pp is shown only when IsFormAlreadyOpen returns null for PGMSALE.
                if (IsFormAlreadyOpen(typeof(PGMSALE)) == null)
                {
                    pp.Owner = this;
                    pp.Show();
                }
                else
                {
                    pp.BringToFront();
                    pp.Focus();
                }
            }
            else
            {
                // Runs only for levels other than "T" and "Admin".
                string cmdText = @"select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(cmdText, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Key looked up for this menu; the stored row decides access.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "PGM-Purchase Graph Month");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");


                // If no permission row exists for this user and key, nothing opens.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();

                    // The stored Menu_Name overwrites the shared menuname field.
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    if (active == "Y")
                    {
                        // Granted path, same open logic as the privileged branch.
                        PGMSALE pp = new PGMSALE();
                        if (IsFormAlreadyOpen(typeof(PGMSALE)) == null)
                        {
                            pp.Owner = this;
                            pp.Show();
                        }
                        else
                        {
                            pp.BringToFront();
                            pp.Focus();
                        }
                    }
                    else
                    {
                        // Refused path: AdminLogin receives the session values and the menu name
                        // through the delegate before it is shown.
                        AdminLogin log = new AdminLogin();
                        delPassData4 del = new delPassData4(log.ULCode);
                        del(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            log.Owner = this;
                            log.Show();
                        }
                        else
                        {
                            log.BringToFront();
                            log.Focus();
                        }
                    }
                }
            }
        }

        private void saleOfGoodsTouchToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Marks every character keystroke as handled, so typed letters, digits and Backspace,
        /// which arrives here as '\b', never reach the combo box's text.
        /// </summary>
        private void cmbCCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Delete raises KeyDown but not KeyPress, so it has to be blocked here; Backspace is
        /// blocked in both handlers. Arrow keys and other non-character keys are left alone, so
        /// choosing an item by keyboard still works.
        /// </summary>
        private void cmbCCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void tableOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gate for DELETEBILL under the key "DB-Delete Bill". A non-privileged user reaches this
        /// form only through a row whose Active is exactly "Y".
        /// </summary>
        private void dELETEBILLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(userlevel == "T" || userlevel == "Admin")
            {
                // Privileged users open DELETEBILL with no permission row at all.
                DELETEBILL db = new DELETEBILL();
                if (IsFormAlreadyOpen(typeof(DELETEBILL)) == null)
                {
                    db.Owner = this;
                    db.Show();
                }
                else
                {
                    db.BringToFront();
                    db.Focus();
                }
            }
            else
            {
                // Same permission query as the report menus.
                string cmdText = @"select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(cmdText, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Menu key for bill deletion; it must match the stored Menu_Name.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "DB-Delete Bill");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");


                // No row for this user and key: the click is ignored.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    // The stored name replaces menuname even when access is then granted.
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Any Active value other than "Y" goes to AdminLogin.
                    if (active == "Y")
                    {
                        DELETEBILL db = new DELETEBILL();
                        if (IsFormAlreadyOpen(typeof(DELETEBILL)) == null)
                        {
                            db.Owner = this;
                            db.Show();
                        }
                        else
                        {
                            db.BringToFront();
                            db.Focus();
                        }
                    }
                    else
                    {
                        // Refused path: ULCode gets uid, userlevel, passtext and menuname before
                        // AdminLogin appears.
                        AdminLogin log = new AdminLogin();
                        delPassData4 del = new delPassData4(log.ULCode);
                        del(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            log.Owner = this;
                            log.Show();
                        }
                        else
                        {
                            log.BringToFront();
                            log.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gate for CategoryWiseSaleReport under the key "CWSR-Category Wise Sale Report".
        /// </summary>
        private void categoryWiseSaleReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                CategoryWiseSaleReport categoryWiseSaleReport = new CategoryWiseSaleReport();
                // Shown, with this Login as owner, only when IsFormAlreadyOpen returns null for
                // the type.
                if (IsFormAlreadyOpen(typeof(CategoryWiseSaleReport)) == null)
                {
                    categoryWiseSaleReport.Owner = this;
                    categoryWiseSaleReport.Show();
                }
                else
                {
                    categoryWiseSaleReport.BringToFront();
                    categoryWiseSaleReport.Focus();
                }
            }
            else
            {
                // Query shared by every gated menu in this form.
                string cmdText = @"select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(cmdText, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Menu key; a mismatch with the stored text leaves non-privileged clicks with no
                // effect.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "CWSR-Category Wise Sale Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");


                // Empty result ends the handler.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Exact "Y" required.
                    if (active == "Y")
                    {
                        CategoryWiseSaleReport categoryWiseSaleReport = new CategoryWiseSaleReport();
                        if (IsFormAlreadyOpen(typeof(CategoryWiseSaleReport)) == null)
                        {
                            categoryWiseSaleReport.Owner = this;
                            categoryWiseSaleReport.Show();
                        }
                        else
                        {
                            categoryWiseSaleReport.BringToFront();
                            categoryWiseSaleReport.Focus();
                        }
                    }
                    else
                    {
                        // Refused path, same order as elsewhere: delegate, closeAllActiveForm,
                        // KEYNONE, then show AdminLogin.
                        AdminLogin log = new AdminLogin();
                        delPassData4 del = new delPassData4(log.ULCode);
                        del(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            log.Owner = this;
                            log.Show();
                        }
                        else
                        {
                            log.BringToFront();
                            log.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gate for ItemSale under the key "ISR-Item Sale Report".
        /// </summary>
        private void itemSalesReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                ItemSale itemSale = new ItemSale();
                // Type-based open check, as in the other handlers.
                if (IsFormAlreadyOpen(typeof(ItemSale)) == null)
                {
                    itemSale.Owner = this;
                    itemSale.Show();
                }
                else
                {
                    itemSale.BringToFront();
                    itemSale.Focus();
                }
            }
            else
            {
                string cmdText = @"select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(cmdText, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Menu key matched against the stored Menu_Name.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "ISR-Item Sale Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");


                // No row means nothing opens and no prompt is shown.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    // menuname now holds the stored name for this menu.
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Only "Y" grants access; a null Active reads as "" and is refused.
                    if (active == "Y")
                    {
                        ItemSale itemSale = new ItemSale();
                        if (IsFormAlreadyOpen(typeof(ItemSale)) == null)
                        {
                            itemSale.Owner = this;
                            itemSale.Show();
                        }
                        else
                        {
                            itemSale.BringToFront();
                            itemSale.Focus();
                        }
                    }
                    else
                    {
                        // Refused path: session values and menu name go to AdminLogin.ULCode
                        // before it is shown.
                        AdminLogin log = new AdminLogin();
                        delPassData4 del = new delPassData4(log.ULCode);
                        del(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            log.Owner = this;
                            log.Show();
                        }
                        else
                        {
                            log.BringToFront();
                            log.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gate for ITEMPURCHASE under the key "IPR-Item Purchase Report"; the level test has the
        /// same two values as the other handlers.
        /// </summary>
        private void itemPurchaseReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel=="Admin")
            {
                ITEMPURCHASE itemPurchaseReport = new ITEMPURCHASE();
                // Shown with an owner only when no ITEMPURCHASE is reported open.
                if (IsFormAlreadyOpen(typeof(ITEMPURCHASE)) == null)
                {
                    itemPurchaseReport.Owner = this;
                    itemPurchaseReport.Show();
                }
                else
                {
                    itemPurchaseReport.BringToFront();
                    itemPurchaseReport.Focus();
                }
            }
            else
            {
                string cmdText = @"select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(cmdText, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Key for the item purchase report row.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "IPR-Item Purchase Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");


                // Empty result: silent no-op.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Case-sensitive comparison with "Y".
                    if (active == "Y")
                    {
                        ITEMPURCHASE itemPurchaseReport = new ITEMPURCHASE();
                        if (IsFormAlreadyOpen(typeof(ITEMPURCHASE)) == null)
                        {
                            itemPurchaseReport.Owner = this;
                            itemPurchaseReport.Show();
                        }
                        else
                        {
                            itemPurchaseReport.BringToFront();
                            itemPurchaseReport.Focus();
                        }
                    }
                    else
                    {
                        // Refused path, same sequence as the other handlers.
                        AdminLogin log = new AdminLogin();
                        delPassData4 del = new delPassData4(log.ULCode);
                        del(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            log.Owner = this;
                            log.Show();
                        }
                        else
                        {
                            log.BringToFront();
                            log.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gate for TopBottomItemSaleReport under the key "TBISR-Top Bottom Item Sale Report".
        /// </summary>
        private void topBottomItemSalesReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                TopBottomItemSaleReport topBottomItemSaleReport = new TopBottomItemSaleReport();
                // Open check by type before showing.
                if (IsFormAlreadyOpen(typeof(TopBottomItemSaleReport)) == null)
                {
                    topBottomItemSaleReport.Owner = this;
                    topBottomItemSaleReport.Show();
                }
                else
                {
                    topBottomItemSaleReport.BringToFront();
                    topBottomItemSaleReport.Focus();
                }
            }
            else
            {
                string cmdText = @"select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(cmdText, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Key that must match the stored Menu_Name exactly.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "TBISR-Top Bottom Item Sale Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");


                // If no row is found for this user and key, nothing happens.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Anything but "Y" leads to the AdminLogin prompt.
                    if (active == "Y")
                    {
                        TopBottomItemSaleReport topBottomItemSaleReport = new TopBottomItemSaleReport();
                        if (IsFormAlreadyOpen(typeof(TopBottomItemSaleReport)) == null)
                        {
                            topBottomItemSaleReport.Owner = this;
                            topBottomItemSaleReport.Show();
                        }
                        else
                        {
                            topBottomItemSaleReport.BringToFront();
                            topBottomItemSaleReport.Focus();
                        }
                    }
                    else
                    {
                        // Refused path: the delegate delivers the values to ULCode before the
                        // prompt is shown.
                        AdminLogin log = new AdminLogin();
                        delPassData4 del = new delPassData4(log.ULCode);
                        del(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            log.Owner = this;
                            log.Show();
                        }
                        else
                        {
                            log.BringToFront();
                            log.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gate for MarginAnalysisReport under the key "MAR-Margin Analysis Report".
        /// </summary>
        private void itemSalesMarginAnalysisToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                MarginAnalysisReport marginAnalysisReport = new MarginAnalysisReport();
                // Shown with an owner only when IsFormAlreadyOpen returns null.
                if (IsFormAlreadyOpen(typeof(MarginAnalysisReport)) == null)
                {
                    marginAnalysisReport.Owner = this;
                    marginAnalysisReport.Show();
                }
                else
                {
                    marginAnalysisReport.BringToFront();
                    marginAnalysisReport.Focus();
                }
            }
            else
            {
                string cmdText = @"select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(cmdText, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Menu key for this report's permission row.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "MAR-Margin Analysis Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");


                // An empty result ends the handler without a window.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Only an exact "Y" opens the report.
                    if (active == "Y")
                    {
                        MarginAnalysisReport marginAnalysisReport = new MarginAnalysisReport();
                        if (IsFormAlreadyOpen(typeof(MarginAnalysisReport)) == null)
                        {
                            marginAnalysisReport.Owner = this;
                            marginAnalysisReport.Show();
                        }
                        else
                        {
                            marginAnalysisReport.BringToFront();
                            marginAnalysisReport.Focus();
                        }
                    }
                    else
                    {
                        // Refused path, same order: delegate, closeAllActiveForm, KEYNONE,
                        // AdminLogin.
                        AdminLogin log = new AdminLogin();
                        delPassData4 del = new delPassData4(log.ULCode);
                        del(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            log.Owner = this;
                            log.Show();
                        }
                        else
                        {
                            log.BringToFront();
                            log.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gate for DailyGroupWiseItemReport under the key "DGWIR-Daily Group Wise Item Report".
        /// </summary>
        private void dailyGroupWiseItemSalesReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                DailyGroupWiseItemReport dailyGroupWiseItemReport = new DailyGroupWiseItemReport();
                // Type-based open check before showing.
                if (IsFormAlreadyOpen(typeof(DailyGroupWiseItemReport)) == null)
                {
                    dailyGroupWiseItemReport.Owner = this;
                    dailyGroupWiseItemReport.Show();
                }
                else
                {
                    dailyGroupWiseItemReport.BringToFront();
                    dailyGroupWiseItemReport.Focus();
                }
            }
            else
            {
                // Runs only for levels other than "T" and "Admin".
                string cmdText = @"select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(cmdText, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // The lookup compares this literal with the stored Menu_Name character for
                // character.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "DGWIR-Daily Group Wise Item Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");

                // No row for this key: no window and no prompt.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    // The stored menu name is what the refused branch forwards.
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // "Y" opens the report; any other value, including a null, goes to AdminLogin.
                    if (active == "Y")
                    {
                        DailyGroupWiseItemReport dailyGroupWiseItemReport = new DailyGroupWiseItemReport();
                        if (IsFormAlreadyOpen(typeof(DailyGroupWiseItemReport)) == null)
                        {
                            dailyGroupWiseItemReport.Owner = this;
                            dailyGroupWiseItemReport.Show();
                        }
                        else
                        {
                            dailyGroupWiseItemReport.BringToFront();
                            dailyGroupWiseItemReport.Focus();
                        }
                    }
                    else
                    {
                        // Refused path: ULCode receives uid, userlevel, passtext and menuname
                        // first.
                        AdminLogin log = new AdminLogin();
                        delPassData4 del = new delPassData4(log.ULCode);
                        del(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            log.Owner = this;
                            log.Show();
                        }
                        else
                        {
                            log.BringToFront();
                            log.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gate for ItemSizeQuantity under the key "ISQR-Item Size Quantity Report".
        /// </summary>
        private void itemSizeStockReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                ItemSizeQuantity itemSizeQuantity = new ItemSizeQuantity();
                // Shown with this Login as owner only when no ItemSizeQuantity is reported open.
                if (IsFormAlreadyOpen(typeof(ItemSizeQuantity)) == null)
                {
                    itemSizeQuantity.Owner = this;
                    itemSizeQuantity.Show();
                }
                else
                {
                    itemSizeQuantity.BringToFront();
                    itemSizeQuantity.Focus();
                }
            }
            else
            {
                string cmdText = @"select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(cmdText, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Key for this report's row in APOS_UserPermission.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "ISQR-Item Size Quantity Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");


                // Empty result: the click has no effect.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Exact "Y" only.
                    if (active == "Y")
                    {
                        ItemSizeQuantity itemSizeQuantity = new ItemSizeQuantity();
                        if (IsFormAlreadyOpen(typeof(ItemSizeQuantity)) == null)
                        {
                            itemSizeQuantity.Owner = this;
                            itemSizeQuantity.Show();
                        }
                        else
                        {
                            itemSizeQuantity.BringToFront();
                            itemSizeQuantity.Focus();
                        }
                    }
                    else
                    {
                        // Refused path, same sequence as the other handlers.
                        AdminLogin log = new AdminLogin();
                        delPassData4 del = new delPassData4(log.ULCode);
                        del(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            log.Owner = this;
                            log.Show();
                        }
                        else
                        {
                            log.BringToFront();
                            log.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gate for ItemMarginForm under the key "IMFR-Item Margin Form Report". Unlike the other
        /// handlers it skips IsFormAlreadyOpen and sets no Owner, so each permitted click shows a
        /// new window that is not tied to this form.
        /// </summary>
        private void itemWiseMarginReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                ItemMarginForm itemMarginForm = new ItemMarginForm();
                // Shown directly, without an owner or an open check.
                itemMarginForm.Show();
            }
            else
            {
                string cmdText = @"select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(cmdText, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Key that decides access for non-privileged users.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "IMFR-Item Margin Form Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");


                // No row: nothing opens.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // On "Y" a new ItemMarginForm is shown on every click, as in the privileged
                    // branch.
                    if (active == "Y")
                    {
                        ItemMarginForm itemMarginForm = new ItemMarginForm();
                        itemMarginForm.Show();
                    }
                    else
                    {
                        // The refused path still uses the open check and owner for AdminLogin, as
                        // elsewhere.
                        AdminLogin log = new AdminLogin();
                        delPassData4 del = new delPassData4(log.ULCode);
                        del(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            log.Owner = this;
                            log.Show();
                        }
                        else
                        {
                            log.BringToFront();
                            log.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gate for EXPIREDITEM under the key "EIR-Expired Item Report".
        /// </summary>
        private void expiredItemReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                EXPIREDITEM expiredItem = new EXPIREDITEM();
                // Shown with an owner only when IsFormAlreadyOpen returns null for EXPIREDITEM.
                if (IsFormAlreadyOpen(typeof(EXPIREDITEM)) == null)
                {
                    expiredItem.Owner = this;
                    expiredItem.Show();
                }
                else
                {
                    expiredItem.BringToFront();
                    expiredItem.Focus();
                }
            }
            else
            {
                string cmdText = @"select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(cmdText, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Menu key compared with the stored Menu_Name.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "EIR-Expired Item Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");


                // An empty result ends the handler silently.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Case-sensitive "Y" check.
                    if (active == "Y")
                    {
                        EXPIREDITEM expiredItem = new EXPIREDITEM();
                        if (IsFormAlreadyOpen(typeof(EXPIREDITEM)) == null)
                        {
                            expiredItem.Owner = this;
                            expiredItem.Show();
                        }
                        else
                        {
                            expiredItem.BringToFront();
                            expiredItem.Focus();
                        }
                    }
                    else
                    {
                        // Refused path: values go to ULCode, then closeAllActiveForm, KEYNONE and
                        // the AdminLogin window.
                        AdminLogin log = new AdminLogin();
                        delPassData4 del = new delPassData4(log.ULCode);
                        del(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            log.Owner = this;
                            log.Show();
                        }
                        else
                        {
                            log.BringToFront();
                            log.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gate for MINMAXSTOCK under the key "MMSR-Min Max Stock Report", the last handler of this
        /// pattern.
        /// </summary>
        private void minMaxItemStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                MINMAXSTOCK minMaxStock = new MINMAXSTOCK();
                // Type-based open check before showing with an owner.
                if (IsFormAlreadyOpen(typeof(MINMAXSTOCK)) == null)
                {
                    minMaxStock.Owner = this;
                    minMaxStock.Show();
                }
                else
                {
                    minMaxStock.BringToFront();
                    minMaxStock.Focus();
                }
            }
            else
            {
                string cmdText = @"select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(cmdText, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Key for the min/max stock permission row.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "MMSR-Min Max Stock Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");

                // No matching row: no window and no prompt.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Only "Y" grants access; a null Active reads as "" and is refused.
                    if (active == "Y")
                    {
                        MINMAXSTOCK minMaxStock = new MINMAXSTOCK();
                        if (IsFormAlreadyOpen(typeof(MINMAXSTOCK)) == null)
                        {
                            minMaxStock.Owner = this;
                            minMaxStock.Show();
                        }
                        else
                        {
                            minMaxStock.BringToFront();
                            minMaxStock.Focus();
                        }
                    }
                    else
                    {
                        // Refused path, same order as every other handler: delegate,
                        // closeAllActiveForm, KEYNONE, then AdminLogin.
                        AdminLogin log = new AdminLogin();
                        delPassData4 del = new delPassData4(log.ULCode);
                        del(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            log.Owner = this;
                            log.Show();
                        }
                        else
                        {
                            log.BringToFront();
                            log.Focus();
                        }
                    }
                }
            }
        }
    }
}
