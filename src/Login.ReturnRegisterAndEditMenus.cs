/*
 * Menu click handlers on the Login form that open report, register and bulk-edit forms, mostly
 * behind a per-user permission check. In each gated handler, users whose userlevel is "T" or
 * "Admin" skip the check. Other users are looked up in APOS_UserPermission by uid and a fixed menu
 * key, and the form opens only when the first matching row has Active equal to "Y". Any other
 * Active value sends the user's id, level, passtext and menu name to AdminLogin through ULCode,
 * then calls closeAllActiveForm and KEYNONE before AdminLogin is shown. Every lookup overwrites
 * the shared da, dsUP and menuname fields and uses the shared con connection, and four handlers
 * open their form for any user with no check.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        /// <summary>
        /// Opens GoodsReturnSupplierWise. Permission is checked under the key "GRSR-Goods Return
        /// Supplier Report" for any user whose level is neither "T" nor "Admin".
        /// </summary>
        private void returnDebitNoteSupplierWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The == test is an exact, case-sensitive string match. A level stored as "admin" or
            // "t" does not take this bypass and goes through the permission table lookup instead.
            if (userlevel == "T" || userlevel == "Admin")
            {
                GoodsReturnSupplierWise gSW = new GoodsReturnSupplierWise();
                // A null result from IsFormAlreadyOpen is treated as "no GoodsReturnSupplierWise
                // is open". In that case the freshly built instance is attached to Login and shown
                // modeless, so the click returns at once.
                if (Login.IsFormAlreadyOpen(typeof(GoodsReturnSupplierWise)) == null)
                {
                    // Setting Owner ties the report to Login. In WinForms an owned form stays in
                    // front of its owner and is minimized and closed together with it.
                    gSW.Owner = this;
                    gSW.Show();
                }
                else
                {
                    gSW.BringToFront();
                    gSW.Focus();
                }
            }
            else
            {
                // The user id and menu key are passed as parameters rather than joined into the
                // SQL text, so neither value needs quoting or escaping before the query runs.
                string sqlUP = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                // da is a form-level field that every handler in this class replaces on each
                // lookup. SqlDataAdapter.Fill opens con if it is closed and closes it again
                // afterwards. If con is already open, Fill leaves it open.
                da = new SqlDataAdapter(sqlUP, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // The key has to match a stored Menu_Name for this user under the database's own
                // comparison. With any other spelling the query returns no row, and the click then
                // ends without opening anything.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "GRSR-Goods Return Supplier Report");
                // A new DataSet is built for each lookup, so rows left in dsUP by an earlier
                // menu's check are never read by this one, even though every handler shares the
                // field.
                dsUP = new DataSet();
                // Fill throws if the connection or the query fails. Nothing in this method catches
                // that exception, so it leaves the click handler before any form is created.
                da.Fill(dsUP, "APOS_UserPermission");

                // When the user has no row for this menu, nothing opens and no supervisor login is
                // offered. Only a row whose Active is not "Y" sends the user to AdminLogin.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    // Only the first returned row is read, and any further rows for the same user
                    // and menu are ignored. A DBNull in Active becomes an empty string through
                    // ToString, which does not equal "Y".
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    // menuname is a field, not a local, so the value read here is still set after
                    // the handler returns. It is the value ULCode receives on the denied path
                    // below.
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Only the exact string "Y" grants access. Values such as "y", "N" or an empty
                    // string all take the AdminLogin path.
                    if (active == "Y")
                    {
                        // A user granted access by the table gets the same open-or-show handling
                        // that T and Admin levels get above.
                        GoodsReturnSupplierWise gSW = new GoodsReturnSupplierWise();
                        if (Login.IsFormAlreadyOpen(typeof(GoodsReturnSupplierWise)) == null)
                        {
                            gSW.Owner = this;
                            gSW.Show();
                        }
                        else
                        {
                            gSW.BringToFront();
                            gSW.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin aSL = new AdminLogin();
                        // ULCode is given the current user's id, level, passtext and the menu name
                        // read from the row. It runs before the form is shown, so its values are
                        // in place when AdminLogin opens.
                        aSL.ULCode(uid, userlevel, passtext, menuname);
                        // closeAllActiveForm and KEYNONE run on every denied attempt, before the
                        // supervisor login is shown, whether or not AdminLogin is already
                        // open.
                        closeAllActiveForm();
                        KEYNONE();
                        // After closeAllActiveForm has run, this check looks only at the forms
                        // still open. AdminLogin is then attached to Login with Owner, the same
                        // way the report forms are.
                        if (Login.IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            aSL.Owner = this;
                            aSL.Show();
                        }
                        else
                        {
                            aSL.BringToFront();
                            aSL.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens MonthlyCreditNote. It follows the same level bypass, table lookup and AdminLogin
        /// path as the supplier-wise return handler, under the key "MCNR-Credit Note
        /// Report(Monthly)".
        /// </summary>
        private void saleReturnCreditNoteReportMonthWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same case-sensitive bypass applies: only userlevel exactly "T" or "Admin"
            // reaches MonthlyCreditNote without a database round trip.
            if (userlevel == "T" || userlevel == "Admin")
            {
                MonthlyCreditNote mCN = new MonthlyCreditNote();
                // A null result from IsFormAlreadyOpen for MonthlyCreditNote leads to the new
                // instance being owned by Login and shown modeless.
                if (Login.IsFormAlreadyOpen(typeof(MonthlyCreditNote)) == null)
                {
                    mCN.Owner = this;
                    mCN.Show();
                }
                else
                {
                    mCN.BringToFront();
                    mCN.Focus();
                }
            }
            else
            {
                string sqlUP = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(sqlUP, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // This key is what links the click to its permission row. Changing the literal
                // without changing the stored Menu_Name leaves every non-admin user with no row,
                // and the click does nothing.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "MCNR-Credit Note Report(Monthly)");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");

                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    // Only row 0's Active is tested. A DBNull value there becomes an empty string
                    // and is treated as a refusal.
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Example: a user at level "C" whose row has Active "N" fails this test.
                    // ULCode then receives "MCNR-Credit Note Report(Monthly)" as menuname, and
                    // AdminLogin is shown in place of MonthlyCreditNote.
                    if (active == "Y")
                    {
                        MonthlyCreditNote mCN = new MonthlyCreditNote();
                        if (Login.IsFormAlreadyOpen(typeof(MonthlyCreditNote)) == null)
                        {
                            mCN.Owner = this;
                            mCN.Show();
                        }
                        else
                        {
                            mCN.BringToFront();
                            mCN.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin aSL = new AdminLogin();
                        // ULCode is called before closeAllActiveForm and KEYNONE, so the user's
                        // details are already held by the AdminLogin instance when the other forms
                        // are closed.
                        aSL.ULCode(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (Login.IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            aSL.Owner = this;
                            aSL.Show();
                        }
                        else
                        {
                            aSL.BringToFront();
                            aSL.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens MonthlySCPD behind the key "MSCPDR-SCPD Report(Monthly)", with the same bypass for
        /// levels "T" and "Admin".
        /// </summary>
        private void saleCreditNotePurchaseDebitNoteReportMonthWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                MonthlySCPD mSCPD = new MonthlySCPD();
                if (Login.IsFormAlreadyOpen(typeof(MonthlySCPD)) == null)
                {
                    mSCPD.Owner = this;
                    mSCPD.Show();
                }
                else
                {
                    mSCPD.BringToFront();
                    mSCPD.Focus();
                }
            }
            else
            {
                // The query text is identical in every gated handler. Only the @Menu_Name value
                // changes from one menu to the next.
                string sqlUP = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(sqlUP, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "MSCPDR-SCPD Report(Monthly)");
                dsUP = new DataSet();
                // The table is filled into dsUP under the name "APOS_UserPermission", which is the
                // name the Tables lookups below use. Renaming one side without the other makes
                // those lookups return null.
                da.Fill(dsUP, "APOS_UserPermission");

                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    // This overwrites any menuname left by an earlier click, so ULCode always gets
                    // the name from this handler's row.
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Any Active other than exactly "Y" routes the user to AdminLogin instead of
                    // MonthlySCPD.
                    if (active == "Y")
                    {
                        MonthlySCPD mSCPD = new MonthlySCPD();
                        if (Login.IsFormAlreadyOpen(typeof(MonthlySCPD)) == null)
                        {
                            mSCPD.Owner = this;
                            mSCPD.Show();
                        }
                        else
                        {
                            mSCPD.BringToFront();
                            mSCPD.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin aSL = new AdminLogin();
                        aSL.ULCode(uid, userlevel, passtext, menuname);
                        // The check below runs after closeAllActiveForm and KEYNONE, so it looks
                        // only at forms that are still open at that point.
                        closeAllActiveForm();
                        KEYNONE();
                        if (Login.IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            aSL.Owner = this;
                            aSL.Show();
                        }
                        else
                        {
                            aSL.BringToFront();
                            aSL.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens MonthlySaleReport behind the key "MSR-Sale Report(Monthly)". Users at level "T" or
        /// "Admin" skip the lookup.
        /// </summary>
        private void saleReportMonthWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                MonthlySaleReport mSR = new MonthlySaleReport();
                // IsFormAlreadyOpen is asked about MonthlySaleReport before the new instance is
                // shown, and a null reply leads to Show with Owner set.
                if (Login.IsFormAlreadyOpen(typeof(MonthlySaleReport)) == null)
                {
                    mSR.Owner = this;
                    mSR.Show();
                }
                else
                {
                    mSR.BringToFront();
                    mSR.Focus();
                }
            }
            else
            {
                string sqlUP = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(sqlUP, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // The key is a fixed literal, so the database row for this user must carry this
                // exact menu name for the check to find it.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "MSR-Sale Report(Monthly)");
                dsUP = new DataSet();
                // Each click sends a fresh query, so a change to Active in the table takes effect
                // on the next click without restarting the form.
                da.Fill(dsUP, "APOS_UserPermission");

                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Only Active equal to "Y" opens MonthlySaleReport. Every other value,
                    // including an empty string, goes to AdminLogin.
                    if (active == "Y")
                    {
                        MonthlySaleReport mSR = new MonthlySaleReport();
                        if (Login.IsFormAlreadyOpen(typeof(MonthlySaleReport)) == null)
                        {
                            mSR.Owner = this;
                            mSR.Show();
                        }
                        else
                        {
                            mSR.BringToFront();
                            mSR.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin aSL = new AdminLogin();
                        // The name passed here is the Menu_Name read from the database row, not
                        // the literal key, although the WHERE clause makes the two match.
                        aSL.ULCode(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (Login.IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            aSL.Owner = this;
                            aSL.Show();
                        }
                        else
                        {
                            aSL.BringToFront();
                            aSL.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// CDPOS opens for every user. There is no userlevel test here, and APOS_UserPermission is
        /// never read.
        /// </summary>
        private void sETPOSMACHINEWISEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CDPOS cDP = new CDPOS();
            // IsFormAlreadyOpen is asked about CDPOS, and a null reply means the new instance is
            // owned by Login and shown modeless.
            if (Login.IsFormAlreadyOpen(typeof(CDPOS)) == null)
            {
                cDP.Owner = this;
                cDP.Show();
            }
            else
            {
                cDP.BringToFront();
                cDP.Focus();
            }
        }

        /// <summary>
        /// BILLMISMATCH opens for any user without a level test or a permission lookup, so no
        /// AdminLogin step can follow this click.
        /// </summary>
        private void billMismatchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BILLMISMATCH bM = new BILLMISMATCH();
            // A null reply from IsFormAlreadyOpen for BILLMISMATCH leads to the instance being
            // shown with Login as its owner.
            if (Login.IsFormAlreadyOpen(typeof(BILLMISMATCH)) == null)
            {
                bM.Owner = this;
                bM.Show();
            }
            else
            {
                bM.BringToFront();
                bM.Focus();
            }
        }

        /// <summary>
        /// BILLNOTFOUND opens for any user, with no level test and no permission row involved.
        /// </summary>
        private void billFoundNotFoundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BILLNOTFOUND bNF = new BILLNOTFOUND();
            // The form is shown owned by Login when IsFormAlreadyOpen reports no BILLNOTFOUND.
            if (Login.IsFormAlreadyOpen(typeof(BILLNOTFOUND)) == null)
            {
                bNF.Owner = this;
                bNF.Show();
            }
            else
            {
                bNF.BringToFront();
                bNF.Focus();
            }
        }

        /// <summary>
        /// Opens TRADINGACCOUNTORDERTYPE behind the key "TA-Trading Account(Order Type)", with the
        /// level "T" and "Admin" bypass.
        /// </summary>
        private void tradingAccountOrderTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                TRADINGACCOUNTORDERTYPE tAT = new TRADINGACCOUNTORDERTYPE();
                if (Login.IsFormAlreadyOpen(typeof(TRADINGACCOUNTORDERTYPE)) == null)
                {
                    tAT.Owner = this;
                    tAT.Show();
                }
                else
                {
                    tAT.BringToFront();
                    tAT.Focus();
                }
            }
            else
            {
                string sqlUP = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(sqlUP, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Users below T and Admin need a row under this key with Active "Y". No row means
                // the click ends with nothing shown.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "TA-Trading Account(Order Type)");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");

                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // A value other than "Y" sends the user down the AdminLogin path with menuname
                    // set from this row.
                    if (active == "Y")
                    {
                        TRADINGACCOUNTORDERTYPE tAT = new TRADINGACCOUNTORDERTYPE();
                        if (Login.IsFormAlreadyOpen(typeof(TRADINGACCOUNTORDERTYPE)) == null)
                        {
                            tAT.Owner = this;
                            tAT.Show();
                        }
                        else
                        {
                            tAT.BringToFront();
                            tAT.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin aSL = new AdminLogin();
                        aSL.ULCode(uid, userlevel, passtext, menuname);
                        // closeAllActiveForm and KEYNONE run even when AdminLogin is already open,
                        // just before the existing-form check below.
                        closeAllActiveForm();
                        KEYNONE();
                        if (Login.IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            aSL.Owner = this;
                            aSL.Show();
                        }
                        else
                        {
                            aSL.BringToFront();
                            aSL.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens SaleRegister behind the key "SR-Sale Register". Users at level "T" or "Admin" open
        /// it directly.
        /// </summary>
        private void saleRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                SaleRegister sR = new SaleRegister();
                if (Login.IsFormAlreadyOpen(typeof(SaleRegister)) == null)
                {
                    sR.Owner = this;
                    sR.Show();
                }
                else
                {
                    sR.BringToFront();
                    sR.Focus();
                }
            }
            else
            {
                string sqlUP = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(sqlUP, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // The lookup returns at most the rows for this single uid and menu key pair, and
                // only the first of them is used.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "SR-Sale Register");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");

                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Example: a user at level "C" with Active "N" on "SR-Sale Register" skips
                    // this branch. ULCode receives "SR-Sale Register", and AdminLogin opens
                    // instead of SaleRegister.
                    if (active == "Y")
                    {
                        SaleRegister sR = new SaleRegister();
                        if (Login.IsFormAlreadyOpen(typeof(SaleRegister)) == null)
                        {
                            sR.Owner = this;
                            sR.Show();
                        }
                        else
                        {
                            sR.BringToFront();
                            sR.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin aSL = new AdminLogin();
                        // uid, userlevel and passtext are the current user's form fields, passed
                        // to AdminLogin as they stand at the moment of the click.
                        aSL.ULCode(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (Login.IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            aSL.Owner = this;
                            aSL.Show();
                        }
                        else
                        {
                            aSL.BringToFront();
                            aSL.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens PurchaseRegister behind the key "PR-Purchase Register", with the same bypass,
        /// lookup and AdminLogin path as the other gated handlers.
        /// </summary>
        private void purchaseRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                PurchaseRegister pR = new PurchaseRegister();
                // When IsFormAlreadyOpen returns null for PurchaseRegister, the new form is owned
                // by Login and shown modeless.
                if (Login.IsFormAlreadyOpen(typeof(PurchaseRegister)) == null)
                {
                    pR.Owner = this;
                    pR.Show();
                }
                else { pR.BringToFront(); pR.Focus(); }
            }
            else
            {
                string sqlUP = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(sqlUP, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Only this literal ties the click to its permission row, so it has to stay in
                // step with the Menu_Name values stored for users.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "PR-Purchase Register");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Only exactly "Y" opens PurchaseRegister. Anything else, including DBNull
                    // read as an empty string, goes to AdminLogin.
                    if (active == "Y")
                    {
                        PurchaseRegister pR = new PurchaseRegister();
                        if (Login.IsFormAlreadyOpen(typeof(PurchaseRegister)) == null)
                        {
                            pR.Owner = this;
                            pR.Show();
                        }
                        else { pR.BringToFront(); pR.Focus(); }
                    }
                    else
                    {
                        AdminLogin aSL = new AdminLogin();
                        aSL.ULCode(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (Login.IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            aSL.Owner = this;
                            aSL.Show();
                        }
                        else
                        {
                            aSL.BringToFront();
                            aSL.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens HoldModifiedReport behind the key "HMR-Hold Modified Report". Users at level "T"
        /// or "Admin" skip the table.
        /// </summary>
        private void holdModifiedReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                HoldModifiedReport hMR = new HoldModifiedReport();
                if (Login.IsFormAlreadyOpen(typeof(HoldModifiedReport)) == null)
                {
                    hMR.Owner = this;
                    hMR.Show();
                }
                else
                {
                    hMR.BringToFront();
                    hMR.Focus();
                }
            }
            else
            {
                string sqlUP = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(sqlUP, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // The menu key is sent as a parameter, and the row it finds supplies both the
                // Active flag and the menuname used below.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "HMR-Hold Modified Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");

                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Example: with Active "Y" for this user and key, HoldModifiedReport opens;
                    // with "N", ULCode receives "HMR-Hold Modified Report" and AdminLogin is
                    // shown.
                    if (active == "Y")
                    {
                        HoldModifiedReport hMR = new HoldModifiedReport();
                        if (Login.IsFormAlreadyOpen(typeof(HoldModifiedReport)) == null)
                        {
                            hMR.Owner = this;
                            hMR.Show();
                        }
                        else
                        {
                            hMR.BringToFront();
                            hMR.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin aSL = new AdminLogin();
                        // AdminLogin gets this menu's name so that the supervisor step is tied to
                        // the report that was refused.
                        aSL.ULCode(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (Login.IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            aSL.Owner = this;
                            aSL.Show();
                        }
                        else
                        {
                            aSL.BringToFront();
                            aSL.Focus();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Opens KOTModifiedReport behind the key "KMR-KOT Modified Report", with the usual level
        /// bypass for "T" and "Admin".
        /// </summary>
        private void kOTModifiedReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                KOTModifiedReport kMR = new KOTModifiedReport();
                if (Login.IsFormAlreadyOpen(typeof(KOTModifiedReport)) == null)
                {
                    kMR.Owner = this;
                    kMR.Show();
                }
                else
                {
                    kMR.BringToFront();
                    kMR.Focus();
                }
            }
            else
            {
                string sqlUP = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(sqlUP, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "KMR-KOT Modified Report");
                dsUP = new DataSet();
                // As in the other handlers, a failed Fill throws out of the click before any form
                // is built.
                da.Fill(dsUP, "APOS_UserPermission");


                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // A refusal here leaves KOTModifiedReport unopened and moves on to the
                    // AdminLogin step.
                    if (active == "Y")
                    {
                        KOTModifiedReport kMR = new KOTModifiedReport();
                        if (Login.IsFormAlreadyOpen(typeof(KOTModifiedReport)) == null)
                        {
                            kMR.Owner = this;
                            kMR.Show();
                        }
                        else
                        {
                            kMR.BringToFront();
                            kMR.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin aSL = new AdminLogin();
                        aSL.ULCode(uid, userlevel, passtext, menuname);
                        // The order is ULCode, then closeAllActiveForm, then KEYNONE, then showing
                        // or focusing AdminLogin, as in every gated handler here.
                        closeAllActiveForm();
                        KEYNONE();
                        if (Login.IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            aSL.Owner = this;
                            aSL.Show();
                        }
                        else
                        {
                            aSL.BringToFront();
                            aSL.Focus();
                        }
                    }
                }
            }
        }

        private void editBillDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the EditBulkProduct editing form. Users at level "T" or "Admin" go straight in;
        /// everyone else needs an active "EBP-Edit Bulk Product" row.
        /// </summary>
        private void editBulkProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                EditBulkProduct eBP = new EditBulkProduct();

                // IsFormAlreadyOpen is asked about EditBulkProduct, and a null reply means the new
                // instance is owned by Login and shown modeless.
                if (Login.IsFormAlreadyOpen(typeof(EditBulkProduct)) == null)
                {
                    eBP.Owner = this;
                    eBP.Show();
                }
                else
                {
                    eBP.BringToFront();
                    eBP.Focus();
                }
            }
            else
            {
                string sqlUP = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(sqlUP, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // This key is separate from the "EBPM-Edit Bulk Product Menu" key used by the next
                // handler, so the two edit forms are granted separately.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "EBP-Edit Bulk Product");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");


                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Only exactly "Y" opens EditBulkProduct. Any other value, or DBNull read as
                    // an empty string, goes to AdminLogin.
                    if (active == "Y")
                    {
                        EditBulkProduct eBP = new EditBulkProduct();
                        if (Login.IsFormAlreadyOpen(typeof(EditBulkProduct)) == null)
                        {
                            eBP.Owner = this;
                            eBP.Show();
                        }
                        else
                        {
                            eBP.BringToFront();
                            eBP.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin aSL = new AdminLogin();
                        aSL.ULCode(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (Login.IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            aSL.Owner = this;
                            aSL.Show();
                        }
                        else
                        {
                            aSL.BringToFront();
                            aSL.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens EditBulkProductMenu behind the key "EBPM-Edit Bulk Product Menu", with the same
        /// bypass for levels "T" and "Admin".
        /// </summary>
        private void editBulkProductMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                EditBulkProductMenu eBPM = new EditBulkProductMenu();

                if (Login.IsFormAlreadyOpen(typeof(EditBulkProductMenu)) == null)
                {
                    eBPM.Owner = this;
                    eBPM.Show();
                }
                else
                {
                    eBPM.BringToFront();
                    eBPM.Focus();
                }
            }
            else
            {
                string sqlUP = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(sqlUP, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // A user can hold a row for this key and none for "EBP-Edit Bulk Product", or the
                // other way round, and each form follows its own row.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "EBPM-Edit Bulk Product Menu");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");


                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // A non-"Y" value sends the user to AdminLogin, with menuname set to this
                    // row's Menu_Name.
                    if (active == "Y")
                    {
                        EditBulkProductMenu eBPM = new EditBulkProductMenu();
                        if (Login.IsFormAlreadyOpen(typeof(EditBulkProductMenu)) == null)
                        {
                            eBPM.Owner = this;
                            eBPM.Show();
                        }
                        else
                        {
                            eBPM.BringToFront();
                            eBPM.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin aSL = new AdminLogin();
                        aSL.ULCode(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (Login.IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            aSL.Owner = this;
                            aSL.Show();
                        }
                        else
                        {
                            aSL.BringToFront();
                            aSL.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ALLREPORT opens for any user. There is no level test and no read of APOS_UserPermission
        /// in this handler.
        /// </summary>
        private void editAllReportHeaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ALLREPORT aLLREPORT = new ALLREPORT();
            // A null reply from IsFormAlreadyOpen for ALLREPORT leads to the new instance being
            // shown with Login as its owner.
            if (Login.IsFormAlreadyOpen(typeof(ALLREPORT)) == null)
            {
                aLLREPORT.Owner = this;
                aLLREPORT.Show();
            }
            else
            {
                aLLREPORT.BringToFront();
                aLLREPORT.Focus();
            }
        }

        /// <summary>
        /// Opens DailyCancelledBillReport behind the key "DCB-Daily Cancelled Bill". Users at level
        /// "T" or "Admin" skip the lookup.
        /// </summary>
        private void cancelledBillReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                DailyCancelledBillReport dCBR = new DailyCancelledBillReport();
                if (Login.IsFormAlreadyOpen(typeof(DailyCancelledBillReport)) == null)
                {
                    dCBR.Owner = this;
                    dCBR.Show();
                }
                else
                {
                    dCBR.BringToFront();
                    dCBR.Focus();
                }
            }
            else
            {
                string sqlUP = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(sqlUP, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // The key differs from the form's type name, so a search for the class name will
                // not find the permission key.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "DCB-Daily Cancelled Bill");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");

                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Only "Y" opens DailyCancelledBillReport. Any other value is treated as a
                    // refusal.
                    if (active == "Y")
                    {
                        DailyCancelledBillReport dCBR = new DailyCancelledBillReport();
                        if (Login.IsFormAlreadyOpen(typeof(DailyCancelledBillReport)) == null)
                        {
                            dCBR.Owner = this;
                            dCBR.Show();
                        }
                        else
                        {
                            dCBR.BringToFront();
                            dCBR.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin aSL = new AdminLogin();
                        aSL.ULCode(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (Login.IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            aSL.Owner = this;
                            aSL.Show();
                        }
                        else
                        {
                            aSL.BringToFront();
                            aSL.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens BillOperationReport behind the key "BOR-Bill Operation Report", with the usual
        /// bypass for "T" and "Admin".
        /// </summary>
        private void billOperationToolStripMenuItem5_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                BillOperationReport bOR = new BillOperationReport();

                if (Login.IsFormAlreadyOpen(typeof(BillOperationReport)) == null)
                {
                    bOR.Owner = this;
                    bOR.Show();
                }
                else
                {
                    bOR.BringToFront();
                    bOR.Focus();
                }
            }
            else
            {
                string sqlUP = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(sqlUP, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // This key's row decides access for every user whose level is neither "T" nor
                // "Admin".
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "BOR-Bill Operation Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");

                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Example: a user with Active "N" on this key reaches AdminLogin, and ULCode
                    // receives "BOR-Bill Operation Report" as menuname.
                    if (active == "Y")
                    {
                        BillOperationReport bOR = new BillOperationReport();
                        if (Login.IsFormAlreadyOpen(typeof(BillOperationReport)) == null)
                        {
                            bOR.Owner = this;
                            bOR.Show();
                        }
                        else
                        {
                            bOR.BringToFront();
                            bOR.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin aSL = new AdminLogin();
                        aSL.ULCode(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (Login.IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            aSL.Owner = this;
                            aSL.Show();
                        }
                        else
                        {
                            aSL.BringToFront();
                            aSL.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens BillModifiedReport behind the key "BMR-Bill Modified Report". This is the last
        /// gated handler and follows the same flow as the others.
        /// </summary>
        private void billModifiedReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                BillModifiedReport bMR = new BillModifiedReport();

                if (Login.IsFormAlreadyOpen(typeof(BillModifiedReport)) == null)
                {
                    bMR.Owner = this;
                    bMR.Show();
                }
                else
                {
                    bMR.BringToFront();
                    bMR.Focus();
                }
            }
            else
            {
                string sqlUP = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(sqlUP, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // As with every key here, no matching row means the click ends with no form and no
                // supervisor prompt.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "BMR-Bill Modified Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");

                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string active = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Only exactly "Y" opens BillModifiedReport. Any other Active value leads to
                    // the AdminLogin step below.
                    if (active == "Y")
                    {
                        BillModifiedReport bMR = new BillModifiedReport();
                        if (Login.IsFormAlreadyOpen(typeof(BillModifiedReport)) == null)
                        {
                            bMR.Owner = this;
                            bMR.Show();
                        }
                        else
                        {
                            bMR.BringToFront();
                            bMR.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin aSL = new AdminLogin();
                        // The user id, level, passtext and this menu's name are handed to
                        // AdminLogin before it is shown.
                        aSL.ULCode(uid, userlevel, passtext, menuname);
                        // These calls run before AdminLogin is checked for, so the existing-form
                        // test below sees only the forms left open afterwards.
                        closeAllActiveForm();
                        KEYNONE();
                        if (Login.IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            aSL.Owner = this;
                            aSL.Show();
                        }
                        else
                        {
                            aSL.BringToFront();
                            aSL.Focus();
                        }
                    }
                }
            }
        }
    }
}
