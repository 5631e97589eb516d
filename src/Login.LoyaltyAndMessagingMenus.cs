/*
 * Handles the Login form's menu entries for loyalty cards, points, gifts, states and SMS or email
 * messages. Each handler opens one child form owned by Login. Except for the state entry, every
 * handler lets a userlevel of "T" or "Admin" straight through. For any other user it reads the
 * APOS_UserPermission row for the logged-in uid and a fixed menu label: Active "Y" opens the form,
 * any other value hands the login details to an AdminLogin form and shows it, and no row opens
 * nothing. The handlers share the form's da, dsUP, menuname and con fields and overwrite them on
 * each click.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using System.Management;

using System.Runtime.CompilerServices;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        /// <summary>
        /// Opens UPDATECARD. For users who are neither "T" nor "Admin", it is gated by the
        /// permission row labelled "UCC-Update Customer Card". That label must equal the Menu_Name
        /// stored in APOS_UserPermission, because the query matches it with =.
        /// </summary>
        private void updateCustomeCardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // C# string == is ordinal and case-sensitive, so a userlevel of "admin" or "t" skips
            // this shortcut and goes through the permission lookup below.
            if (userlevel == "T" || userlevel == "Admin")
            {
                UPDATECARD UDC = new UPDATECARD();

                // A null result from IsFormAlreadyOpen is taken to mean no UPDATECARD is open, so
                // the new instance is made owned by Login and shown.
                if (IsFormAlreadyOpen(typeof(UPDATECARD)) == null)
                {
                    // Owner is set before Show, so Windows Forms keeps the child above Login and
                    // minimizes or closes it together with Login.
                    UDC.Owner = this;
                    UDC.Show();
                }
                else
                {
                    UDC.BringToFront();
                    UDC.Focus();
                }
            }
            else
            {
                // The parameters keep uid and the menu label out of the SQL text. Only the Active
                // flag and the stored label are read back.
                string sqlusrpermi = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                // da and dsUP are form fields, so this replaces whatever adapter and dataset the
                // previous handler left there.
                da = new SqlDataAdapter(sqlusrpermi, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "UCC-Update Customer Card");

                dsUP = new DataSet();
                // Fill opens con when it is closed and returns it to its earlier state afterwards.
                // The rows land in a table named APOS_UserPermission, which the next lines index
                // by that name.
                da.Fill(dsUP, "APOS_UserPermission");

                // With zero rows there is no else branch, so a user with no entry for this label
                // sees no form and no prompt.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    // Only row 0 is read, so any further rows for the same uid and label are
                    // ignored. A DBNull Active turns into an empty string through ToString and
                    // therefore counts as not active.
                    string act = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    // menuname is written on the form before the branch, because the AdminLogin
                    // path below passes it on.
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Only the exact value "Y" grants access. For example, uid 5 with a row of
                    // Active "N" and Menu_Name "UCC-Update Customer Card" takes the else branch
                    // with menuname set to that label, while "y" or "" would do the same.
                    if (act == "Y")
                    {
                        UPDATECARD UDC = new UPDATECARD();

                        if (IsFormAlreadyOpen(typeof(UPDATECARD)) == null)
                        {
                            UDC.Owner = this;
                            UDC.Show();
                        }
                        else
                        {
                            UDC.BringToFront();
                            UDC.Focus();
                        }
                    }
                    else
                    {
                        // The AdminLogin instance is created first so that its ULCode method can
                        // be bound to a delPassData4 delegate and receive the login details before
                        // the form is shown.
                        AdminLogin adsup = new AdminLogin();

                        delPassData4 delpass = new delPassData4(adsup.ULCode);
                        // The four arguments are the form's current uid, userlevel, passtext and
                        // the menuname just read. They are handed over before any other form is
                        // closed.
                        delpass(uid, userlevel, passtext, menuname);

                        // closeAllActiveForm and KEYNONE both run before the IsFormAlreadyOpen
                        // test below, so that test sees only the forms left after closing.
                        closeAllActiveForm();
                        KEYNONE();

                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            adsup.Owner = this;
                            adsup.Show();
                        }
                        else
                        {
                            adsup.BringToFront();
                            adsup.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens CUSTOMERLEVELMASTER. For users who are neither "T" nor "Admin", the permission
        /// label is "CT-Card Type". Apart from the form type and label, the flow is the same as the
        /// card update entry.
        /// </summary>
        private void cardTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                CUSTOMERLEVELMASTER cslm = new CUSTOMERLEVELMASTER();

                if (IsFormAlreadyOpen(typeof(CUSTOMERLEVELMASTER)) == null)
                {
                    cslm.Owner = this;
                    cslm.Show();
                }
                else
                {
                    cslm.BringToFront();
                    cslm.Focus();
                }
            }
            else
            {
                // Same permission query as the other handlers. Only the bound menu label differs.
                string sqlusrpermi = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(sqlusrpermi, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "CT-Card Type");

                dsUP = new DataSet();
                // Fill replaces dsUP, so a table left from an earlier click cannot be read here by
                // mistake.
                da.Fill(dsUP, "APOS_UserPermission");

                // No permission row for "CT-Card Type" ends the click with nothing shown.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string act = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Any Active value other than "Y", including one with extra spaces such as "Y
                    // ", sends the user to AdminLogin.
                    if (act == "Y")
                    {
                        CUSTOMERLEVELMASTER cslm = new CUSTOMERLEVELMASTER();

                        if (IsFormAlreadyOpen(typeof(CUSTOMERLEVELMASTER)) == null)
                        {
                            cslm.Owner = this;
                            cslm.Show();
                        }
                        else
                        {
                            cslm.BringToFront();
                            cslm.Focus();
                        }
                    }
                    else
                    {
                        // The denied path matches the card update entry: data goes to ULCode, the
                        // other forms close, then AdminLogin is shown.
                        AdminLogin adsup = new AdminLogin();

                        delPassData4 delpass = new delPassData4(adsup.ULCode);
                        // menuname here holds "CT-Card Type" as stored in the permission row, not
                        // a value from an earlier handler.
                        delpass(uid, userlevel, passtext, menuname);

                        closeAllActiveForm();
                        KEYNONE();

                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            adsup.Owner = this;
                            adsup.Show();
                        }
                        else
                        {
                            adsup.BringToFront();
                            adsup.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens ADDVALUE after passing it a name through its SNMDATA method. This is the only
        /// handler here wrapped in try/catch/finally. It also uses a wider delegate when it sends
        /// the user to AdminLogin.
        /// </summary>
        private void addValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (userlevel == "T" || userlevel == "Admin")
                {
                    ADDVALUE advalue = new ADDVALUE();
                    // For "T" or "Admin" users the name handed over is cperson, taken from the
                    // form's state. No database read happens on this path.
                    delSName delSNMadvalue = new delSName(advalue.SNMDATA);
                    delSNMadvalue(cperson);

                    // The name is set through SNMDATA before Show, so it is in place when ADDVALUE
                    // first displays.
                    if (IsFormAlreadyOpen(typeof(ADDVALUE)) == null)
                    {
                        advalue.Owner = this;
                        advalue.Show();
                    }
                    else
                    {
                        advalue.BringToFront();
                        advalue.Focus();
                    }
                }
                else
                {
                    // The permission label for this entry is "AV-Add Value".
                    string sqlusrpermi = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                    da = new SqlDataAdapter(sqlusrpermi, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                    da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "AV-Add Value");

                    dsUP = new DataSet();
                    da.Fill(dsUP, "APOS_UserPermission");

                    // As elsewhere, this test and the Active check below decide between opening
                    // ADDVALUE, prompting through AdminLogin and doing nothing.
                    if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                    {
                        string act = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                        menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                        if (act == "Y")
                        {
                            // After access is granted, a second query reads UserName for uid from
                            // AUTO_DefineUserPassword. On this path ADDVALUE receives that name
                            // instead of cperson.
                            string sqlUser = "select UserName from AUTO_DefineUserPassword where UserId=@UserId";

                            // This query reuses the shared da field, replacing the permission
                            // adapter that is no longer needed.
                            da = new SqlDataAdapter(sqlUser, con);
                            da.SelectCommand.Parameters.AddWithValue("@UserId", uid);

                            dsUNM = new DataSet();
                            da.Fill(dsUNM, "AUTO_DefineUserPassword");

                            // If uid has no row in AUTO_DefineUserPassword, ADDVALUE is not
                            // opened, even though the permission row is active.
                            if (dsUNM.Tables["AUTO_DefineUserPassword"].Rows.Count > 0)
                            {
                                // sname is a form field, so the looked-up name stays on Login
                                // after this handler returns. Only the first matching row is used.
                                sname = dsUNM.Tables["AUTO_DefineUserPassword"].Rows[0]["UserName"].ToString();

                                ADDVALUE advaalue = new ADDVALUE();

                                delSName delSNMad = new delSName(advaalue.SNMDATA);
                                // The name reaches the new instance through the delSName delegate
                                // before the open test, in the same way the "T" and "Admin" path
                                // does with cperson.
                                delSNMad(sname);

                                if (IsFormAlreadyOpen(typeof(ADDVALUE)) == null)
                                {
                                    advaalue.Owner = this;
                                    advaalue.Show();
                                }
                                else
                                {
                                    advaalue.BringToFront();
                                    advaalue.Focus();
                                }
                            }
                        }
                        else
                        {
                            // As in the other menu handlers, a permission row that is not active asks
                            // for the supervisor login, and no row at all opens nothing.
                            AdminLogin adsup = new AdminLogin();

                            // This path binds to ULSBCode through delPassSB. That call takes date,
                            // firm and cmbSession on top of the four login fields the other
                            // handlers send through ULCode.
                            delPassSB delpass = new delPassSB(adsup.ULSBCode);
                            delpass(uid, userlevel, passtext, menuname, date, firm, cmbSession);

                            // The order matches the other handlers: details are handed over first,
                            // then other forms are closed, then AdminLogin is shown or focused.
                            closeAllActiveForm();
                            KEYNONE();

                            if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                            {
                                adsup.Owner = this;
                                adsup.Show();
                            }
                            else
                            {
                                adsup.BringToFront();
                                adsup.Focus();
                            }
                        }
                    }
                }
            }

            catch (SqlException se)
            {
                se.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // The finally block runs after every path, including a thrown query, and closes
                // the shared con. The other handlers here have no such block and leave the
                // connection state to Fill.
                con.Close();
            }
        }

        /// <summary>
        /// Opens DISCOUNTAP. For users who are neither "T" nor "Admin", it is gated by the
        /// permission label "PC-Points Calculation".
        /// </summary>
        private void pointsCalculationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                DISCOUNTAP DISC = new DISCOUNTAP();

                if (IsFormAlreadyOpen(typeof(DISCOUNTAP)) == null)
                {
                    DISC.Owner = this;
                    DISC.Show();
                }
                else
                {
                    DISC.BringToFront();
                    DISC.Focus();
                }
            }
            else
            {
                // This lookup runs outside any try block, so a failing query propagates out of the
                // click handler.
                string sqlusrpermi = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(sqlusrpermi, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "PC-Points Calculation");

                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");

                // No row for "PC-Points Calculation" leaves the click without effect.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string act = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // "Y" opens DISCOUNTAP. Any other value routes the user to AdminLogin with
                    // menuname set to the stored label.
                    if (act == "Y")
                    {
                        DISCOUNTAP DISC = new DISCOUNTAP();

                        if (IsFormAlreadyOpen(typeof(DISCOUNTAP)) == null)
                        {
                            DISC.Owner = this;
                            DISC.Show();
                        }
                        else
                        {
                            DISC.BringToFront();
                            DISC.Focus();
                        }
                    }
                    else
                    {
                        // As in the card entries, the denied user's details go to
                        // AdminLogin.ULCode before any form is closed or shown.
                        AdminLogin adsup = new AdminLogin();

                        delPassData4 delpass = new delPassData4(adsup.ULCode);
                        delpass(uid, userlevel, passtext, menuname);

                        closeAllActiveForm();
                        KEYNONE();

                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            adsup.Owner = this;
                            adsup.Show();
                        }
                        else
                        {
                            adsup.BringToFront();
                            adsup.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens ASSIGNGIFT. For users who are neither "T" nor "Admin", the permission label is
        /// "ASG-Assign Gift".
        /// </summary>
        private void assignGiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                ASSIGNGIFT assgift = new ASSIGNGIFT();

                if (IsFormAlreadyOpen(typeof(ASSIGNGIFT)) == null)
                {
                    assgift.Owner = this;
                    assgift.Show();
                }
                else
                {
                    assgift.BringToFront();
                    assgift.Focus();
                }
            }
            else
            {
                // The query returns the stored Menu_Name as well as Active, so menuname carries
                // the database's spelling of the label into the AdminLogin path.
                string sqlusrpermi = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(sqlusrpermi, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "ASG-Assign Gift");

                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");

                // Missing permission row: no form and no prompt.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string act = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Access needs Active to equal "Y" exactly. For example, a row with Active "N"
                    // gives menuname "ASG-Assign Gift" and opens AdminLogin instead.
                    if (act == "Y")
                    {
                        ASSIGNGIFT assgift = new ASSIGNGIFT();

                        if (IsFormAlreadyOpen(typeof(ASSIGNGIFT)) == null)
                        {
                            assgift.Owner = this;
                            assgift.Show();
                        }
                        else
                        {
                            assgift.BringToFront();
                            assgift.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin adsup = new AdminLogin();

                        // ULCode receives uid, userlevel, passtext and menuname in that order. The
                        // delegate's parameter order must stay in step with ULCode's signature.
                        delPassData4 delpass = new delPassData4(adsup.ULCode);
                        delpass(uid, userlevel, passtext, menuname);

                        closeAllActiveForm();
                        KEYNONE();

                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            adsup.Owner = this;
                            adsup.Show();
                        }
                        else
                        {
                            adsup.BringToFront();
                            adsup.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens USEPOINTDISCOUNT. For users who are neither "T" nor "Admin", the permission label
        /// is "PAD-Point As Discount".
        /// </summary>
        private void pointAsDiscountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                USEPOINTDISCOUNT usepointdiscount = new USEPOINTDISCOUNT();

                if (IsFormAlreadyOpen(typeof(USEPOINTDISCOUNT)) == null)
                {
                    usepointdiscount.Owner = this;
                    usepointdiscount.Show();
                }
                else
                {
                    usepointdiscount.BringToFront();
                    usepointdiscount.Focus();
                }
            }
            else
            {
                string sqlusrpermi = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(sqlusrpermi, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Renaming this label here without changing the stored rows would make every
                // non-"T", non-"Admin" user find no row, so the entry would silently do nothing
                // for them.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "PAD-Point As Discount");

                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");

                // A zero row count ends the handler with nothing shown.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string act = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // "Y" opens USEPOINTDISCOUNT. Any other Active value leads to AdminLogin.
                    if (act == "Y")
                    {
                        USEPOINTDISCOUNT usepointdiscount = new USEPOINTDISCOUNT();

                        if (IsFormAlreadyOpen(typeof(USEPOINTDISCOUNT)) == null)
                        {
                            usepointdiscount.Owner = this;
                            usepointdiscount.Show();
                        }
                        else
                        {
                            usepointdiscount.BringToFront();
                            usepointdiscount.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin adsup = new AdminLogin();

                        delPassData4 delpass = new delPassData4(adsup.ULCode);
                        delpass(uid, userlevel, passtext, menuname);

                        // Other forms are closed and KEYNONE runs before AdminLogin's open test,
                        // as in every denied path in this class.
                        closeAllActiveForm();
                        KEYNONE();

                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            adsup.Owner = this;
                            adsup.Show();
                        }
                        else
                        {
                            adsup.BringToFront();
                            adsup.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens ADDSTATE without any userlevel test or permission query, so whoever can click this
        /// menu entry gets the form.
        /// </summary>
        private void aDDSTATEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ADDSTATE addstate = new ADDSTATE();

            // The same null test on IsFormAlreadyOpen decides whether the new instance is given
            // Login as Owner and shown.
            if (IsFormAlreadyOpen(typeof(ADDSTATE)) == null)
            {
                addstate.Owner = this;
                addstate.Show();
            }
            else
            {
                addstate.BringToFront();
                addstate.Focus();
            }
        }

        /// <summary>
        /// Opens SETSMSEMAIL. For users who are neither "T" nor "Admin", the permission label is
        /// "SSE-Set SMS/Email". The slash is part of the label and must match the stored Menu_Name.
        /// </summary>
        private void setSMSEMAILMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                SETSMSEMAIL ssemsg = new SETSMSEMAIL();

                if (IsFormAlreadyOpen(typeof(SETSMSEMAIL)) == null)
                {
                    ssemsg.Owner = this;
                    ssemsg.Show();
                }
                else
                {
                    ssemsg.BringToFront();
                    ssemsg.Focus();
                }
            }
            else
            {
                // Same permission query. Only the label bound to @Menu_Name differs.
                string sqlusrpermi = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(sqlusrpermi, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "SSE-Set SMS/Email");

                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");

                // No row for "SSE-Set SMS/Email" means nothing opens.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string act = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Only "Y" opens SETSMSEMAIL. Every other Active value routes the user to
                    // AdminLogin.
                    if (act == "Y")
                    {
                        SETSMSEMAIL ssemsg = new SETSMSEMAIL();

                        if (IsFormAlreadyOpen(typeof(SETSMSEMAIL)) == null)
                        {
                            ssemsg.Owner = this;
                            ssemsg.Show();
                        }
                        else
                        {
                            ssemsg.BringToFront();
                            ssemsg.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin adsup = new AdminLogin();

                        // The AdminLogin hand-off uses ULCode with the four login fields, not the
                        // wider ULSBCode call used by the add value entry.
                        delPassData4 delpass = new delPassData4(adsup.ULCode);
                        delpass(uid, userlevel, passtext, menuname);

                        closeAllActiveForm();
                        KEYNONE();

                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            adsup.Owner = this;
                            adsup.Show();
                        }
                        else
                        {
                            adsup.BringToFront();
                            adsup.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens SENDCUSTOMERMAIL. For users who are neither "T" nor "Admin", the permission label
        /// is "SE-Send Email".
        /// </summary>
        private void sendEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                SENDCUSTOMERMAIL senemail = new SENDCUSTOMERMAIL();

                if (IsFormAlreadyOpen(typeof(SENDCUSTOMERMAIL)) == null)
                {
                    senemail.Owner = this;
                    senemail.Show();
                }
                else
                {
                    senemail.BringToFront();
                    senemail.Focus();
                }
            }
            else
            {
                // This lookup sets menuname. That value stays on the form after the click and is
                // overwritten by the next permission lookup in any handler.
                string sqlusrpermi = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(sqlusrpermi, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "SE-Send Email");

                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");

                // Without a permission row the click ends here.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string act = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // Active "Y" opens SENDCUSTOMERMAIL. Otherwise the user is sent to AdminLogin
                    // with menuname "SE-Send Email" as stored.
                    if (act == "Y")
                    {
                        SENDCUSTOMERMAIL senemail = new SENDCUSTOMERMAIL();

                        if (IsFormAlreadyOpen(typeof(SENDCUSTOMERMAIL)) == null)
                        {
                            senemail.Owner = this;
                            senemail.Show();
                        }
                        else
                        {
                            senemail.BringToFront();
                            senemail.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin adsup = new AdminLogin();

                        // Details go to AdminLogin before closeAllActiveForm, matching the other
                        // denied paths.
                        delPassData4 delpass = new delPassData4(adsup.ULCode);
                        delpass(uid, userlevel, passtext, menuname);

                        closeAllActiveForm();
                        KEYNONE();

                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            adsup.Owner = this;
                            adsup.Show();
                        }
                        else
                        {
                            adsup.BringToFront();
                            adsup.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens SENDCUSTOMERMESSAGE. For users who are neither "T" nor "Admin", the permission
        /// label is "SM-Send Message".
        /// </summary>
        private void sendSMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                SENDCUSTOMERMESSAGE sms = new SENDCUSTOMERMESSAGE();

                if (IsFormAlreadyOpen(typeof(SENDCUSTOMERMESSAGE)) == null)
                {
                    sms.Owner = this;
                    sms.Show();
                }
                else
                {
                    sms.BringToFront();
                    sms.Focus();
                }
            }
            else
            {
                // This is the last of eight handlers here that run this query. The only part that
                // varies is the label bound below.
                string sqlusrpermi = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";

                da = new SqlDataAdapter(sqlusrpermi, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "SM-Send Message");

                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");

                // A missing row for "SM-Send Message" ends the click with no form shown.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string act = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();

                    // "Y" opens SENDCUSTOMERMESSAGE. Any other value, including an empty one read
                    // from a null column, goes to AdminLogin.
                    if (act == "Y")
                    {
                        SENDCUSTOMERMESSAGE sms = new SENDCUSTOMERMESSAGE();

                        if (IsFormAlreadyOpen(typeof(SENDCUSTOMERMESSAGE)) == null)
                        {
                            sms.Owner = this;
                            sms.Show();
                        }
                        else
                        {
                            sms.BringToFront();
                            sms.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin adsup = new AdminLogin();

                        // ULCode receives the current login fields and menuname before the other
                        // forms are closed and AdminLogin is shown or focused.
                        delPassData4 delpass = new delPassData4(adsup.ULCode);
                        delpass(uid, userlevel, passtext, menuname);

                        closeAllActiveForm();
                        KEYNONE();

                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            adsup.Owner = this;
                            adsup.Show();
                        }
                        else
                        {
                            adsup.BringToFront();
                            adsup.Focus();
                        }
                    }
                }
            }
        }
    }
}
