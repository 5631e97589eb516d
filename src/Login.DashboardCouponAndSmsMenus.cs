/*
 * Handles a group of main-menu clicks on the Login form that open report, coupon, SMS, printer and
 * dashboard windows, plus two key handlers for the txtCMPDETAIL box and a timer tick. Most menu
 * handlers share one gate: a userlevel of exactly "T" or "Admin" opens the window at once, and
 * anyone else is looked up in APOS_UserPermission by uid and a fixed Menu_Name key, where only an
 * Active value of "Y" opens it. A row with any other Active value hands uid, userlevel, passtext
 * and the stored menu name to an AdminLogin form, calls closeAllActiveForm and KEYNONE, and shows
 * AdminLogin instead. With no matching row, nothing opens. The gated handlers all overwrite the
 * shared da, dsUP and menuname fields. The sale dashboard also parses a session and firm out of
 * the form's caption first, and a few items open with no check at all.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.XPath;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        /// <summary>
        /// Opens GroupSale for "T" or "Admin" users, while others need an active "GSR-Group Sale
        /// Report" permission row.
        /// </summary>
        private void groupSaleReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The level test uses C# string equality, which is ordinal and case-sensitive, so a
            // level stored as "admin" or "Admin " falls through to the database lookup instead of
            // the direct path.
            if ((this.userlevel == "T" || this.userlevel == "Admin"))
            {
                // A new GroupSale is constructed on every click, before IsFormAlreadyOpen is
                // asked, so its constructor runs whatever the check returns.
                GroupSale f1 = new GroupSale();
                // IsFormAlreadyOpen is passed the type, not this instance. A null result leads to
                // the fresh instance being owned and shown, and the early return then skips the
                // BringToFront and Focus calls below.
                if ((IsFormAlreadyOpen(typeof(GroupSale)) == null))
                {
                    // In Windows Forms an owned form stays in front of its owner and is minimised
                    // and closed along with it, so every window opened here is tied to this Login
                    // form.
                    f1.Owner = this;
                    f1.Show();
                    return;
                }
                f1.BringToFront();
                f1.Focus();
            }
            else
            {
                // The lookup is parameterised, so uid and the menu key travel as values and are
                // never spliced into the SQL text.
                string b = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                // da is a shared field, and every gated handler replaces it with a new adapter on
                // the same connection, con.
                this.da = new System.Data.SqlClient.SqlDataAdapter(b, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@User_Id", this.uid);
                // This literal must match the Menu_Name stored in APOS_UserPermission. If it stops
                // matching, the lookup returns no rows and the click silently does nothing for
                // non-admin users.
                this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "GSR-Group Sale Report");
                // A fresh DataSet per click keeps rows from an earlier handler's lookup from being
                // read as this menu's permission.
                this.dsUP = new System.Data.DataSet();
                // SqlDataAdapter.Fill opens con if it is closed and closes it again afterwards,
                // and leaves an already open connection open.
                this.da.Fill(dsUP, "APOS_UserPermission");
                // With zero rows the method simply ends, showing neither the report nor AdminLogin
                // and giving no message.
                if ((this.dsUP.Tables["APOS_UserPermission"].Rows.Count > 0))
                {
                    // Only the first row is read. If the table holds duplicate rows for the same
                    // user and key, the Active values after the first are ignored.
                    string c = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    // menuname keeps the Menu_Name text from the row, and that is the value later
                    // handed to AdminLogin.
                    this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Active must equal "Y" exactly. For example "y", "N", "Y " or a database NULL
                    // all send the user to the AdminLogin branch.
                    if ((c == "Y"))
                    {
                        GroupSale f1 = new GroupSale();
                        if ((IsFormAlreadyOpen(typeof(GroupSale)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                    else
                    {
                        AdminLogin f1 = new AdminLogin();
                        // The delegate is bound to this AdminLogin's ULCode and invoked
                        // immediately, which amounts to a direct call. Because it runs before
                        // Show, the values are in place before the form's Load event fires.
                        Login.delPassData4 a = new Login.delPassData4(f1.ULCode);
                        // ULCode receives its four values in this order: user id, level, passtext,
                        // then the menu name read from the permission row.
                        a.Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
                        // closeAllActiveForm and KEYNONE run only after the data is handed over
                        // and before AdminLogin is shown, and this order is the same in every
                        // gated handler here.
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if ((IsFormAlreadyOpen(typeof(AdminLogin)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Same gate as the group sale item, keyed on "CSR-Category Sale Report". The direct path
        /// and the permitted path create and show CategorySale identically.
        /// </summary>
        private void categorySaleReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if ((this.userlevel == "T" || this.userlevel == "Admin"))
            {
                CategorySale f2 = new CategorySale();
                if ((IsFormAlreadyOpen(typeof(CategorySale)) == null))
                {
                    f2.Owner = this;
                    f2.Show();
                    return;
                }
                f2.BringToFront();
                f2.Focus();
               
            }
            else
            {
                string b = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                this.da = new System.Data.SqlClient.SqlDataAdapter(b, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@User_Id", this.uid);
                // Worked case: a user whose row for this key has Active "Y" gets CategorySale. The
                // same user with Active "N" gets AdminLogin, with menuname set to "CSR-Category
                // Sale Report".
                this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "CSR-Category Sale Report");
                this.dsUP = new System.Data.DataSet();
                this.da.Fill(dsUP, "APOS_UserPermission");
                if ((this.dsUP.Tables["APOS_UserPermission"].Rows.Count > 0))
                {
                    string c = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    if ((c == "Y"))
                    {
                        CategorySale f2 = new CategorySale();
                        if ((IsFormAlreadyOpen(typeof(CategorySale)) == null))
                        {
                            f2.Owner = this;
                            f2.Show();
                            return;
                        }
                        f2.BringToFront();
                        f2.Focus();
                      
                    }
                    else
                    {
                        // This branch is reached only when a row exists but Active is not "Y". A
                        // missing row never reaches AdminLogin.
                        AdminLogin f1 = new AdminLogin();
                        Login.delPassData4 a = new Login.delPassData4(f1.ULCode);
                        a.Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if ((IsFormAlreadyOpen(typeof(AdminLogin)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Day-end info skips both the level test and the permission lookup, so it opens for any
        /// user who can click the item.
        /// </summary>
        private void dayEndInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DAYENDINFO f1 = new DAYENDINFO();
            // delPassLevel takes the level first and the user id second. It is invoked before Show
            // so that LevelDATA has both values when the form loads.
            Login.delPassLevel a = new Login.delPassLevel(f1.LevelDATA);
            a.Invoke(this.userlevel, this.uid);
            if ((IsFormAlreadyOpen(typeof(DAYENDINFO)) == null))
            {
                f1.Owner = this;
                f1.Show();
                return;
            }
            f1.BringToFront();
            f1.Focus();
        }

        /// <summary>
        /// Item image bulk edit has no level or permission gate, so any user reaching this menu
        /// item gets the window.
        /// </summary>
        private void itemImageBulkEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ItemImageBulkEdit f1 = new ItemImageBulkEdit();
            if ((IsFormAlreadyOpen(typeof(ItemImageBulkEdit)) == null))
            {
                f1.Owner = this;
                f1.Show();
                return;
            }
            f1.BringToFront();
            f1.Focus();
        }

        /// <summary>
        /// WhatsApp initialisation is likewise ungated and follows the same open-once pattern as
        /// the other windows.
        /// </summary>
        private void initializeWhatsAppToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WhatsAppIntialization f1 = new WhatsAppIntialization();
            if ((IsFormAlreadyOpen(typeof(WhatsAppIntialization)) == null))
            {
                f1.Owner = this;
                f1.Show();
                return;
            }
            f1.BringToFront();
            f1.Focus();
        }

        /// <summary>
        /// Opens BARCODEPRINTFORM behind the gate keyed on "BPF-Barcode Print Report".
        /// </summary>
        private void barcodePrintReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.userlevel == "T" || this.userlevel == "Admin"))
            {
                BARCODEPRINTFORM f1 = new BARCODEPRINTFORM();
                if ((IsFormAlreadyOpen(typeof(BARCODEPRINTFORM)) == null))
                {
                    f1.Owner = this;
                    f1.Show();
                    return;
                }
                f1.BringToFront();
                f1.Focus();
            }
            else
            {
                // The SQL text is identical in every gated handler, and only the @Menu_Name value
                // distinguishes one menu's permission from another's.
                string b = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                this.da = new System.Data.SqlClient.SqlDataAdapter(b, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@User_Id", this.uid);
                this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "BPF-Barcode Print Report");
                this.dsUP = new System.Data.DataSet();
                this.da.Fill(dsUP, "APOS_UserPermission");
                if ((this.dsUP.Tables["APOS_UserPermission"].Rows.Count > 0))
                {
                    string c = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    if ((c == "Y"))
                    {
                        BARCODEPRINTFORM f1 = new BARCODEPRINTFORM();
                        if ((IsFormAlreadyOpen(typeof(BARCODEPRINTFORM)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                    else
                    {
                        AdminLogin f1 = new AdminLogin();
                        Login.delPassData4 a = new Login.delPassData4(f1.ULCode);
                        a.Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if ((IsFormAlreadyOpen(typeof(AdminLogin)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens ConfigureSmsAPI behind the gate keyed on "CSA-Configure Sms API".
        /// </summary>
        private void configureSmsAPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.userlevel == "T" || this.userlevel == "Admin"))
            {
                ConfigureSmsAPI f2 = new ConfigureSmsAPI();
                if ((IsFormAlreadyOpen(typeof(ConfigureSmsAPI)) == null))
                {
                    f2.Owner = this;
                    f2.Show();
                    return;
                }
                f2.BringToFront();
                f2.Focus();
            }
            else
            {
                string b = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                this.da = new System.Data.SqlClient.SqlDataAdapter(b, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@User_Id", this.uid);
                this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "CSA-Configure Sms API");
                this.dsUP = new System.Data.DataSet();
                // The table name passed to Fill is the same one read back on the following lines,
                // and reading a different name would find no table in dsUP.
                this.da.Fill(dsUP, "APOS_UserPermission");
                if ((this.dsUP.Tables["APOS_UserPermission"].Rows.Count > 0))
                {
                    string c = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    if ((c == "Y"))
                    {
                        ConfigureSmsAPI f2 = new ConfigureSmsAPI();
                        if ((IsFormAlreadyOpen(typeof(ConfigureSmsAPI)) == null))
                        {
                            f2.Owner = this;
                            f2.Show();
                            return;
                        }
                        f2.BringToFront();
                        f2.Focus();
                    }
                    else
                    {
                        AdminLogin f1 = new AdminLogin();
                        Login.delPassData4 a = new Login.delPassData4(f1.ULCode);
                        // uid, userlevel and passtext come from fields of this Login form and are
                        // passed unchanged. Only menuname is refreshed by the lookup just above.
                        a.Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if ((IsFormAlreadyOpen(typeof(AdminLogin)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Opens ReportPrinterSetup, but the permission key is "LPS-Local Printer Setup", so the
        /// table row must use that wording rather than the form's name.
        /// </summary>
        private void reportPrinterSetupToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if ((this.userlevel == "T" || this.userlevel == "Admin"))
            {
                ReportPrinterSetup f2 = new ReportPrinterSetup();
                if ((IsFormAlreadyOpen(typeof(ReportPrinterSetup)) == null))
                {
                    f2.Owner = this;
                    f2.Show();
                    return;
                }
                f2.BringToFront();
                f2.Focus();
            }
            else
            {
                string b = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                this.da = new System.Data.SqlClient.SqlDataAdapter(b, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@User_Id", this.uid);
                this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "LPS-Local Printer Setup");
                this.dsUP = new System.Data.DataSet();
                this.da.Fill(dsUP, "APOS_UserPermission");
                if ((this.dsUP.Tables["APOS_UserPermission"].Rows.Count > 0))
                {
                    string c = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    if ((c == "Y"))
                    {
                        ReportPrinterSetup f2 = new ReportPrinterSetup();
                        if ((IsFormAlreadyOpen(typeof(ReportPrinterSetup)) == null))
                        {
                            f2.Owner = this;
                            f2.Show();
                            return;
                        }
                        f2.BringToFront();
                        f2.Focus();
                    }
                    else
                    {
                        AdminLogin f1 = new AdminLogin();
                        Login.delPassData4 a = new Login.delPassData4(f1.ULCode);
                        a.Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if ((IsFormAlreadyOpen(typeof(AdminLogin)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Opens the sale dashboard after pulling a session and a firm name out of this form's
        /// caption. Unlike the other gated items, it sends context values into the dashboard and
        /// reads the user's name for non-admin users.
        /// </summary>
        private void saleDashboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Match the tokens containing `(-)`
            System.Text.RegularExpressions.Regex r1 = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
            // IndexOf("--") + 1 starts the search at the second dash. If the caption has no "--",
            // IndexOf gives -1 and the search covers the whole caption. Example: for a caption
            // ending "--5-6" the substring is "-5-6" and the match is "5-6".
            System.Text.RegularExpressions.Match match2 = r1.Match(this.Text.Substring(this.Text.IndexOf("--") + 1));
            // session takes the whole match, such as "5-6", not the separate number groups, and it
            // is empty when nothing matches.
            this.session = match2.Value;

            // The lazy (.*?) stops at the first "-@-" after "->", so a firm name that itself
            // contains "-@-" would be cut at that point.
            string strRegex = @"->(.*?)-@-";
            System.Text.RegularExpressions.Match m1 = System.Text.RegularExpressions.Regex.Match(this.Text, strRegex);
            // Example: a caption containing "-> Main Store -@-" gives group 1 " Main Store ",
            // which Trim turns into "Main Store".
            this.firm = m1.Groups[1].Value.Trim();

            System.Text.RegularExpressions.Regex r2 = new System.Text.RegularExpressions.Regex(@"(\d+)[/](\d+)[/](\d+)");
            System.Text.RegularExpressions.Match match = r2.Match(this.Text);
            // SDRUNNINGDATE runs with the parsed session and firm before any permission test, so
            // it executes even when the click ends in AdminLogin or in nothing.
            SDRUNNINGDATE(this.session, this.firm);

            // Admins pass cperson as the person field. The non-admin path below looks up the
            // user's name instead.
            if ((this.userlevel == "T" || this.userlevel == "Admin"))
            {
                SaleDashBoard f2 = new SaleDashBoard();
                Login.delPASSDETAIL a = new Login.delPASSDETAIL(f2.DATA);
                // DATA receives six values in this order: uid, person, firm, cmbSession, userlevel
                // and date. It is invoked before Show so the dashboard has them when it loads.
                a.Invoke(this.uid, this.cperson, this.firm, this.cmbSession, this.userlevel, this.date);
                if ((IsFormAlreadyOpen(typeof(SaleDashBoard)) == null))
                {
                    f2.Owner = this;
                    f2.Show();
                    return;
                }
                f2.BringToFront();
                f2.Focus();
            }
            else
            {
                string c = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                this.da = new System.Data.SqlClient.SqlDataAdapter(c, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@User_Id", this.uid);
                // Non-admin access to the dashboard is governed by the "PB-POS Billing" permission
                // row, so granting or revoking that row affects this menu item.
                this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "PB-POS Billing");
                this.dsUP = new System.Data.DataSet();
                this.da.Fill(dsUP, "APOS_UserPermission");
                if ((this.dsUP.Tables["APOS_UserPermission"].Rows.Count > 0))
                {
                    string d = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    if ((d == "Y"))
                    {
                        // A permitted user needs a second lookup, which fetches the UserName for
                        // uid from AUTO_DefineUserPassword to stand in for cperson.
                        string e1 = "select UserName from AUTO_DefineUserPassword where UserId=@UserId";
                        this.da = new System.Data.SqlClient.SqlDataAdapter(e1, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@UserId", this.uid);
                        // dsUNM is a separate shared DataSet, so this lookup does not disturb the
                        // permission rows still held in dsUP.
                        this.dsUNM = new System.Data.DataSet();
                        this.da.Fill(dsUNM, "AUTO_DefineUserPassword");
                        // If the user has no row in AUTO_DefineUserPassword, nothing opens even
                        // though the permission was active.
                        if ((this.dsUNM.Tables["AUTO_DefineUserPassword"].Rows.Count > 0))
                        {
                            // Only the first matching row's UserName is used, and it is stored in
                            // the shared sname field.
                            this.sname = this.dsUNM.Tables["AUTO_DefineUserPassword"].Rows[0]["UserName"].ToString();
                            SaleDashBoard f2 = new SaleDashBoard();
                            Login.delPASSDETAIL a = new Login.delPASSDETAIL(f2.DATA);
                            a.Invoke(this.uid, this.sname, this.firm, this.cmbSession, this.userlevel, this.date);
                            if ((IsFormAlreadyOpen(typeof(SaleDashBoard)) == null))
                            {
                                f2.Owner = this;
                                f2.Show();
                                return;
                            }
                            f2.BringToFront();
                            f2.Focus();
                        }
                    }
                    else
                    {
                        // Denied users reach AdminLogin through ULSBCode, not ULCode, which
                        // carries the dashboard context as well as the usual four values.
                        AdminLogin f1 = new AdminLogin();
                        Login.delPassSB a = new Login.delPassSB(f1.ULSBCode);
                        // Seven values in this order: uid, userlevel, passtext, menuname, date,
                        // firm and cmbSession.
                        a.Invoke(this.uid, this.userlevel, this.passtext, this.menuname, this.date, this.firm, this.cmbSession);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if ((IsFormAlreadyOpen(typeof(AdminLogin)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Item note creation has no level or permission gate.
        /// </summary>
        private void createItemNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ITEMREMARKMASTER f1 = new ITEMREMARKMASTER();
            if ((IsFormAlreadyOpen(typeof(ITEMREMARKMASTER)) == null))
            {
                f1.Owner = this;
                f1.Show();
                return;
            }
            f1.BringToFront();
            f1.Focus();
        }

        /// <summary>
        /// Marking every KeyPress as handled stops the TextBox from inserting any typed character,
        /// Backspace included, so the box cannot be typed into.
        /// </summary>
        private void txtCMPDETAIL_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Opens OrderTypeWiseItemSale behind the gate keyed on "OTISR-Order Type Item Sale
        /// Report".
        /// </summary>
        private void orderTypeItemSaleReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.userlevel == "T" || this.userlevel == "Admin"))
            {
                OrderTypeWiseItemSale f1 = new OrderTypeWiseItemSale();
                if ((IsFormAlreadyOpen(typeof(OrderTypeWiseItemSale)) == null))
                {
                    f1.Owner = this;
                    f1.Show();
                    return;
                }
                f1.BringToFront();
                f1.Focus();
            }
            else
            {
                string b = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                this.da = new System.Data.SqlClient.SqlDataAdapter(b, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@User_Id", this.uid);
                // The key's prefix and its descriptive text form one string, and the whole string
                // must match the stored Menu_Name.
                this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "OTISR-Order Type Item Sale Report");
                this.dsUP = new System.Data.DataSet();
                this.da.Fill(dsUP, "APOS_UserPermission");
                if ((this.dsUP.Tables["APOS_UserPermission"].Rows.Count > 0))
                {
                    string c = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    if ((c == "Y"))
                    {
                        OrderTypeWiseItemSale f1 = new OrderTypeWiseItemSale();
                        if ((IsFormAlreadyOpen(typeof(OrderTypeWiseItemSale)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                    else
                    {
                        AdminLogin f1 = new AdminLogin();
                        Login.delPassData4 a = new Login.delPassData4(f1.ULCode);
                        a.Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if ((IsFormAlreadyOpen(typeof(AdminLogin)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// A Tick handler with this signature belongs to the Windows Forms timer, which raises it
        /// on the UI thread. Each tick reruns COMPANYTRANSACTIONDATA, and a slow run holds up menu
        /// clicks until it returns.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            COMPANYTRANSACTIONDATA();
        }

        /// <summary>
        /// Opens TableWiseBill behind the gate keyed on "TWB-Table Wise Bill Report".
        /// </summary>
        private void tableBillReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.userlevel == "T" || this.userlevel == "Admin"))
            {
                TableWiseBill f1 = new TableWiseBill();
                if ((IsFormAlreadyOpen(typeof(TableWiseBill)) == null))
                {
                    f1.Owner = this;
                    f1.Show();
                    return;
                }
                f1.BringToFront();
                f1.Focus();
            }
            else
            {
                string b = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                this.da = new System.Data.SqlClient.SqlDataAdapter(b, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@User_Id", this.uid);
                this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "TWB-Table Wise Bill Report");
                this.dsUP = new System.Data.DataSet();
                // As in every gated handler, this assignment replaces dsUP and da, so no earlier
                // lookup result survives the click.
                this.da.Fill(dsUP, "APOS_UserPermission");
                if ((this.dsUP.Tables["APOS_UserPermission"].Rows.Count > 0))
                {
                    string c = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    if ((c == "Y"))
                    {
                        TableWiseBill f1 = new TableWiseBill();
                        if ((IsFormAlreadyOpen(typeof(TableWiseBill)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                    else
                    {
                        AdminLogin f1 = new AdminLogin();
                        Login.delPassData4 a = new Login.delPassData4(f1.ULCode);
                        a.Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if ((IsFormAlreadyOpen(typeof(AdminLogin)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Delete raises no KeyPress event, so this key-down check is the one that catches it. Back
        /// is caught here as well as by the KeyPress handler.
        /// </summary>
        private void txtCMPDETAIL_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens COUPONAP behind the gate keyed on "CR-Coupon Range".
        /// </summary>
        private void couponRangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.userlevel == "T" || this.userlevel == "Admin"))
            {
                COUPONAP f1 = new COUPONAP();
                if ((IsFormAlreadyOpen(typeof(COUPONAP)) == null))
                {
                    f1.Owner = this;
                    f1.Show();
                    return;
                }
                f1.BringToFront();
                f1.Focus();
            }
            else
            {
                string b = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                this.da = new System.Data.SqlClient.SqlDataAdapter(b, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@User_Id", this.uid);
                // "CR-Coupon Range" shares its prefix with the "CR-Coupon Report" key used further
                // down. Only the full strings tell the two permission rows apart, so neither may
                // be shortened to "CR".
                this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "CR-Coupon Range");
                this.dsUP = new System.Data.DataSet();
                this.da.Fill(dsUP, "APOS_UserPermission");
                if ((this.dsUP.Tables["APOS_UserPermission"].Rows.Count > 0))
                {
                    string c = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    if ((c == "Y"))
                    {
                        COUPONAP f1 = new COUPONAP();
                        if ((IsFormAlreadyOpen(typeof(COUPONAP)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                    else
                    {
                        AdminLogin f1 = new AdminLogin();
                        Login.delPassData4 a = new Login.delPassData4(f1.ULCode);
                        a.Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if ((IsFormAlreadyOpen(typeof(AdminLogin)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens COUPONENTRY behind the gate keyed on "CE-Coupon Entry".
        /// </summary>
        private void couponEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.userlevel == "T" || this.userlevel == "Admin"))
            {
                COUPONENTRY f1 = new COUPONENTRY();
                if ((IsFormAlreadyOpen(typeof(COUPONENTRY)) == null))
                {
                    f1.Owner = this;
                    f1.Show();
                    return;
                }
                f1.BringToFront();
                f1.Focus();
            }
            else
            {
                string b = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                this.da = new System.Data.SqlClient.SqlDataAdapter(b, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@User_Id", this.uid);
                this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "CE-Coupon Entry");
                this.dsUP = new System.Data.DataSet();
                this.da.Fill(dsUP, "APOS_UserPermission");
                if ((this.dsUP.Tables["APOS_UserPermission"].Rows.Count > 0))
                {
                    string c = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    // menuname is overwritten on every gated click that finds a row, so it always
                    // reflects the most recent lookup, whichever menu it came from.
                    this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    if ((c == "Y"))
                    {
                        COUPONENTRY f1 = new COUPONENTRY();
                        if ((IsFormAlreadyOpen(typeof(COUPONENTRY)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                    else
                    {
                        AdminLogin f1 = new AdminLogin();
                        Login.delPassData4 a = new Login.delPassData4(f1.ULCode);
                        a.Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if ((IsFormAlreadyOpen(typeof(AdminLogin)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens ConfigureSmsText behind the gate keyed on "CST-Configure Sms Text".
        /// </summary>
        private void configureSmsTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.userlevel == "T" || this.userlevel == "Admin"))
            {
                ConfigureSmsText f1 = new ConfigureSmsText();
                if ((IsFormAlreadyOpen(typeof(ConfigureSmsText)) == null))
                {
                    f1.Owner = this;
                    f1.Show();
                    return;
                }
                f1.BringToFront();
                f1.Focus();
            }
            else
            {
                string b = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                this.da = new System.Data.SqlClient.SqlDataAdapter(b, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@User_Id", this.uid);
                this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "CST-Configure Sms Text");
                this.dsUP = new System.Data.DataSet();
                this.da.Fill(dsUP, "APOS_UserPermission");
                if ((this.dsUP.Tables["APOS_UserPermission"].Rows.Count > 0))
                {
                    string c = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // A user can hold an active row for this key and not for "CSA-Configure Sms
                    // API", because each SMS item is checked against its own row.
                    if ((c == "Y"))
                    {
                        ConfigureSmsText f1 = new ConfigureSmsText();
                        if ((IsFormAlreadyOpen(typeof(ConfigureSmsText)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                    else
                    {
                        AdminLogin f1 = new AdminLogin();
                        Login.delPassData4 a = new Login.delPassData4(f1.ULCode);
                        a.Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if ((IsFormAlreadyOpen(typeof(AdminLogin)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// The pre-transaction type master opens for any user, with no level or permission check.
        /// </summary>
        private void preTransactionTypeMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PreTransactionType f1 = new PreTransactionType();
            if ((IsFormAlreadyOpen(typeof(PreTransactionType)) == null))
            {
                f1.Owner = this;
                f1.Show();
                return;
            }
            f1.BringToFront();
            f1.Focus();
        }

        /// <summary>
        /// Opens COUPONDETAIL behind the gate keyed on "CR-Coupon Report".
        /// </summary>
        private void couponReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.userlevel == "T" || this.userlevel == "Admin"))
            {
                COUPONDETAIL f1 = new COUPONDETAIL();
                if ((IsFormAlreadyOpen(typeof(COUPONDETAIL)) == null))
                {
                    f1.Owner = this;
                    f1.Show();
                    return;
                }
                f1.BringToFront();
                f1.Focus();
            }
            else
            {
                string b = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                this.da = new System.Data.SqlClient.SqlDataAdapter(b, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@User_Id", this.uid);
                this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "CR-Coupon Report");
                this.dsUP = new System.Data.DataSet();
                this.da.Fill(dsUP, "APOS_UserPermission");
                if ((this.dsUP.Tables["APOS_UserPermission"].Rows.Count > 0))
                {
                    string c = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    if ((c == "Y"))
                    {
                        COUPONDETAIL f1 = new COUPONDETAIL();
                        if ((IsFormAlreadyOpen(typeof(COUPONDETAIL)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                    else
                    {
                        AdminLogin f1 = new AdminLogin();
                        Login.delPassData4 a = new Login.delPassData4(f1.ULCode);
                        a.Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if ((IsFormAlreadyOpen(typeof(AdminLogin)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens EMPSALARY behind the gate keyed on "ESR-Employee Sale Report", the exact text the
        /// permission table must hold for this item.
        /// </summary>
        private void employeeSalaryReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.userlevel == "T" || this.userlevel == "Admin"))
            {
                EMPSALARY f1 = new EMPSALARY();
                if ((IsFormAlreadyOpen(typeof(EMPSALARY)) == null))
                {
                    f1.Owner = this;
                    f1.Show();
                    return;
                }
                f1.BringToFront();
                f1.Focus();
            }
            else
            {
                string b = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                this.da = new System.Data.SqlClient.SqlDataAdapter(b, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@User_Id", this.uid);
                // The lookup matches the key as written, so the table row must use "ESR-Employee
                // Sale Report" exactly for this menu item to be granted.
                this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "ESR-Employee Sale Report");
                this.dsUP = new System.Data.DataSet();
                this.da.Fill(dsUP, "APOS_UserPermission");
                if ((this.dsUP.Tables["APOS_UserPermission"].Rows.Count > 0))
                {
                    string c = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    if ((c == "Y"))
                    {
                        EMPSALARY f1 = new EMPSALARY();
                        if ((IsFormAlreadyOpen(typeof(EMPSALARY)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                    else
                    {
                        AdminLogin f1 = new AdminLogin();
                        Login.delPassData4 a = new Login.delPassData4(f1.ULCode);
                        // As in the other gated handlers, AdminLogin receives the stored menu
                        // name, so it can tell which of these menu items led to it.
                        a.Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if ((IsFormAlreadyOpen(typeof(AdminLogin)) == null))
                        {
                            f1.Owner = this;
                            f1.Show();
                            return;
                        }
                        f1.BringToFront();
                        f1.Focus();
                    }
                }
            }
        }

    }
}
