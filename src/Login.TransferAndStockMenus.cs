/*
 * Menu click handlers on the main form that open transfer, stock, purchase, sale and master-data
 * windows, most of them behind a per-user permission gate. A user whose userlevel is exactly "T"
 * or "Admin" skips the gate. Any other user gets a lookup of APOS_UserPermission by uid and a
 * fixed menu label, run through the shared adapter da into dsUP. An Active value of "Y" opens the
 * window, no row does nothing, and any other value leads to the supervisor prompt. For that
 * prompt, the stored label goes into menuname, then uid, userlevel, passtext and menuname are
 * handed to a new AdminLogin through ULCode, closeAllActiveForm and KEYNONE run, and the
 * AdminLogin is shown. Windows are shown modeless and owned by this form once IsFormAlreadyOpen
 * returns null for their type.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
  public partial class Login : Form, IMessageFilter
  {
    /// <summary>
    /// Opens the sale/purchase consolidated window. The userlevel test is an exact, case-sensitive
    /// string match, so only "T" and "Admin" skip the permission table; a level such as "admin" or
    /// "ADMIN" goes through the lookup in the else branch.
    /// </summary>
    private void salePurchaseConsolidatedToolStripMenuItem1_Click(object sender, System.EventArgs e) {
      if (this.userlevel == "T" || this.userlevel == "Admin") {
        SalePurchaseConsolidate form = new SalePurchaseConsolidate();
        // The check is made on the type rather than on the instance just created, and the new
        // instance is owned and shown only when IsFormAlreadyOpen returns null.
        if (Login.IsFormAlreadyOpen(typeof (SalePurchaseConsolidate)) == null) {
          // Setting Owner before Show keeps the window above this form, and WinForms minimises and
          // closes it together with this form.
          form.Owner = (Form) this;
          form.Show();
        } else {
          form.BringToFront();
          form.Focus();
        }
      } else {
        // The query is parameterised on both the user id and the menu label, and a row comes back
        // only when the stored Menu_Name matches the whole label text.
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
        // da and dsUP are fields shared by every handler in this class. Each call replaces them,
        // so they only hold the most recent lookup. Fill opens con itself when it is closed and
        // closes it again afterwards.
        this.da = new SqlDataAdapter(selectCommandText, this.con);
        this.da.SelectCommand.Parameters.AddWithValue("@User_Id", (object) this.uid);
        this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", (object) "SPCR-Sale Purchase Consolidate Report");
        this.dsUP = new DataSet();
        this.da.Fill(this.dsUP, "APOS_UserPermission");
        // When the user has no row for this label, the click ends silently: no window opens and no
        // supervisor prompt appears.
        if (this.dsUP.Tables["APOS_UserPermission"].Rows.Count <= 0)
          return;
        // Active is compared as text, so only an exact upper-case "Y" grants access. "N", "y" or
        // any other text falls through to the prompt branch.
        string s = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
        // menuname takes the label as it is stored in the row, not the literal passed in, and this
        // stored value is what the prompt receives below.
        this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
        if (s == "Y") {
          SalePurchaseConsolidate form = new SalePurchaseConsolidate();
          if (Login.IsFormAlreadyOpen(typeof (SalePurchaseConsolidate)) == null) {
            form.Owner = (Form) this;
            form.Show();
          } else {
            form.BringToFront();
            form.Focus();
          }
        } else {
          // ULCode hands uid, userlevel, passtext and menuname to the new AdminLogin first, so the
          // prompt already holds the caller's context. closeAllActiveForm and KEYNONE then run,
          // and the prompt is shown only after that.
          AdminLogin adminsuperlogin = new AdminLogin();
          new Login.delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
          this.closeAllActiveForm();
          this.KEYNONE();
          if (Login.IsFormAlreadyOpen(typeof (AdminLogin)) == null) {
            adminsuperlogin.Owner = (Form) this;
            adminsuperlogin.Show();
          } else {
            adminsuperlogin.BringToFront();
            adminsuperlogin.Focus();
          }
        }
      }
    }

    /// <summary>
    /// Only sets the reminder panel's Visible flag, so the panel and its contents stay in place and
    /// can be made visible again.
    /// </summary>
    private void pbCLOSE_Click(object sender, EventArgs e) => this.pnlReminder.Visible = false;

    /// <summary>
    /// Same gate as the consolidated report, keyed on "PSR-Purchase Supplier Report". Worked case:
    /// a user with level "Cashier" and an Active of "Y" gets PurchaseSupplier; with "N", that user
    /// gets the AdminLogin prompt carrying this label in menuname.
    /// </summary>
    private void purchaseSupplierWiseToolStripMenuItem1_Click(object sender, System.EventArgs e) {
      if (this.userlevel == "T" || this.userlevel == "Admin") {
        PurchaseSupplier form = new PurchaseSupplier();
        if (Login.IsFormAlreadyOpen(typeof (PurchaseSupplier)) == null) {
          form.Owner = (Form) this;
          form.Show();
        } else {
          form.BringToFront();
          form.Focus();
        }
      } else {
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
        // The permission is read again on every click, so a change to the user's row takes effect
        // on the next click without restarting the form.
        this.da = new SqlDataAdapter(selectCommandText, this.con);
        this.da.SelectCommand.Parameters.AddWithValue("@User_Id", (object) this.uid);
        this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", (object) "PSR-Purchase Supplier Report");
        this.dsUP = new DataSet();
        this.da.Fill(this.dsUP, "APOS_UserPermission");
        // A missing row ends the click before menuname is touched, so menuname keeps whatever
        // label an earlier handler stored.
        if (this.dsUP.Tables["APOS_UserPermission"].Rows.Count <= 0)
          return;
        string s = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
        this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
        if (s == "Y") {
          PurchaseSupplier form = new PurchaseSupplier();
          if (Login.IsFormAlreadyOpen(typeof (PurchaseSupplier)) == null) {
            form.Owner = (Form) this;
            form.Show();
          } else {
            form.BringToFront();
            form.Focus();
          }
        } else {
          // The prompt is built fresh on each denied click, and the context handed to it comes
          // from this form's fields at the moment of the click.
          AdminLogin adminsuperlogin = new AdminLogin();
          new Login.delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
          this.closeAllActiveForm();
          this.KEYNONE();
          if (Login.IsFormAlreadyOpen(typeof (AdminLogin)) == null) {
            adminsuperlogin.Owner = (Form) this;
            adminsuperlogin.Show();
          } else {
            adminsuperlogin.BringToFront();
            adminsuperlogin.Focus();
          }
        }
      }
    }

    /// <summary>
    /// Opens the order type sale report. Bypass users open it directly; others need an Active "Y"
    /// row under "OTS-Order Type Sale Report".
    /// </summary>
    private void orderTypeSaleReportToolStripMenuItem_Click(object sender, System.EventArgs e) {
      if (this.userlevel == "T" || this.userlevel == "Admin") {
        ORDERTYPESALE form = new ORDERTYPESALE();
        if (Login.IsFormAlreadyOpen(typeof (ORDERTYPESALE)) == null) {
          form.Owner = (Form) this;
          form.Show();
        } else {
          form.BringToFront();
          form.Focus();
        }
      } else {
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
        this.da = new SqlDataAdapter(selectCommandText, this.con);
        this.da.SelectCommand.Parameters.AddWithValue("@User_Id", (object) this.uid);
        this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", (object) "OTS-Order Type Sale Report");
        this.dsUP = new DataSet();
        // No exception from Fill is caught here. If the database call fails, the handler exits
        // before any window or prompt is shown, and the exception travels up to the menu click.
        this.da.Fill(this.dsUP, "APOS_UserPermission");
        if (this.dsUP.Tables["APOS_UserPermission"].Rows.Count <= 0)
          return;
        string s = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
        this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
        if (s == "Y") {
          ORDERTYPESALE form = new ORDERTYPESALE();
          if (Login.IsFormAlreadyOpen(typeof (ORDERTYPESALE)) == null) {
            form.Owner = (Form) this;
            form.Show();
          } else {
            form.BringToFront();
            form.Focus();
          }
        } else {
          // Denied users of the order type sale report go to the same supervisor prompt, with
          // menuname holding the stored OTS label.
          AdminLogin adminsuperlogin = new AdminLogin();
          new Login.delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
          this.closeAllActiveForm();
          this.KEYNONE();
          if (Login.IsFormAlreadyOpen(typeof (AdminLogin)) == null) {
            adminsuperlogin.Owner = (Form) this;
            adminsuperlogin.Show();
          } else {
            adminsuperlogin.BringToFront();
            adminsuperlogin.Focus();
          }
        }
      }
    }

    /// <summary>
    /// Opens the order type master with the standard gate. The label below is the only thing that
    /// sets this permission apart from the others.
    /// </summary>
    private void orderTypeMasterToolStripMenuItem_Click(object sender, System.EventArgs e) {
      if (this.userlevel == "T" || this.userlevel == "Admin") {
        ORDERTYPEMASTER form = new ORDERTYPEMASTER();
        if (Login.IsFormAlreadyOpen(typeof (ORDERTYPEMASTER)) == null) {
          form.Owner = (Form) this;
          form.Show();
        } else {
          form.BringToFront();
          form.Focus();
        }
      } else {
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
        this.da = new SqlDataAdapter(selectCommandText, this.con);
        this.da.SelectCommand.Parameters.AddWithValue("@User_Id", (object) this.uid);
        // "OTM-Order Type Master" must match the stored Menu_Name in full, so a row saved under a
        // different wording gives the silent no-row outcome.
        this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", (object) "OTM-Order Type Master");
        this.dsUP = new DataSet();
        this.da.Fill(this.dsUP, "APOS_UserPermission");
        if (this.dsUP.Tables["APOS_UserPermission"].Rows.Count <= 0)
          return;
        string s = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
        this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
        if (s == "Y") {
          ORDERTYPEMASTER form = new ORDERTYPEMASTER();
          if (Login.IsFormAlreadyOpen(typeof (ORDERTYPEMASTER)) == null) {
            form.Owner = (Form) this;
            form.Show();
          } else {
            form.BringToFront();
            form.Focus();
          }
        } else {
          AdminLogin adminsuperlogin = new AdminLogin();
          new Login.delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
          this.closeAllActiveForm();
          this.KEYNONE();
          if (Login.IsFormAlreadyOpen(typeof (AdminLogin)) == null) {
            adminsuperlogin.Owner = (Form) this;
            adminsuperlogin.Show();
          } else {
            adminsuperlogin.BringToFront();
            adminsuperlogin.Focus();
          }
        }
      }
    }

    /// <summary>
    /// Opens the bill type master. The flow matches the other master screens: bypass level, then
    /// permission row, then either the window or the supervisor prompt.
    /// </summary>
    private void billTypeMasterToolStripMenuItem_Click(object sender, System.EventArgs e) {
      if (this.userlevel == "T" || this.userlevel == "Admin") {
        BILLTYPEMASTER form = new BILLTYPEMASTER();
        if (Login.IsFormAlreadyOpen(typeof (BILLTYPEMASTER)) == null) {
          form.Owner = (Form) this;
          form.Show();
        } else {
          form.BringToFront();
          form.Focus();
        }
      } else {
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
        this.da = new SqlDataAdapter(selectCommandText, this.con);
        this.da.SelectCommand.Parameters.AddWithValue("@User_Id", (object) this.uid);
        this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", (object) "BTM-Bill Type Master");
        this.dsUP = new DataSet();
        this.da.Fill(this.dsUP, "APOS_UserPermission");
        // A user with no "BTM-Bill Type Master" row sees nothing happen on click.
        if (this.dsUP.Tables["APOS_UserPermission"].Rows.Count <= 0)
          return;
        string s = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
        this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
        if (s == "Y") {
          BILLTYPEMASTER form = new BILLTYPEMASTER();
          if (Login.IsFormAlreadyOpen(typeof (BILLTYPEMASTER)) == null) {
            form.Owner = (Form) this;
            form.Show();
          } else {
            form.BringToFront();
            form.Focus();
          }
        } else {
          AdminLogin adminsuperlogin = new AdminLogin();
          new Login.delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
          this.closeAllActiveForm();
          this.KEYNONE();
          if (Login.IsFormAlreadyOpen(typeof (AdminLogin)) == null) {
            adminsuperlogin.Owner = (Form) this;
            adminsuperlogin.Show();
          } else {
            adminsuperlogin.BringToFront();
            adminsuperlogin.Focus();
          }
        }
      }
    }

    /// <summary>
    /// Unlike the report handlers, this one passes userlevel and uid to the new PurchaseDemand
    /// through delPassLevel and LevelDATA before showing it. It does so on both the bypass path and
    /// the permitted path, under the label "PO-Purchase Order".
    /// </summary>
    private void goodPurchaseDemandToolStripMenuItem_Click(object sender, System.EventArgs e) {
      if (this.userlevel == "T" || this.userlevel == "Admin") {
        PurchaseDemand form = new PurchaseDemand();
        // LevelDATA runs before Show, so the values are in place before the window's Load event,
        // which WinForms raises on the first Show.
        new Login.delPassLevel(form.LevelDATA).Invoke(this.userlevel, this.uid);
        if (Login.IsFormAlreadyOpen(typeof (PurchaseDemand)) == null) {
          form.Owner = (Form) this;
          form.Show();
        } else {
          form.BringToFront();
          form.Focus();
        }
      } else {
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
        this.da = new SqlDataAdapter(selectCommandText, this.con);
        this.da.SelectCommand.Parameters.AddWithValue("@User_Id", (object) this.uid);
        // The permission label for this purchase demand window is the purchase order entry.
        this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", (object) "PO-Purchase Order");
        this.dsUP = new DataSet();
        this.da.Fill(this.dsUP, "APOS_UserPermission");
        if (this.dsUP.Tables["APOS_UserPermission"].Rows.Count <= 0)
          return;
        string s = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
        this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
        if (s == "Y") {
          PurchaseDemand form = new PurchaseDemand();
          // On the permitted path the form gets the caller's own userlevel, not the Active flag,
          // so it sees the same kind of level as on the bypass path.
          new Login.delPassLevel(form.LevelDATA).Invoke(this.userlevel, this.uid);
          if (Login.IsFormAlreadyOpen(typeof (PurchaseDemand)) == null) {
            form.Owner = (Form) this;
            form.Show();
          } else {
            form.BringToFront();
            form.Focus();
          }
        } else {
          AdminLogin adminsuperlogin = new AdminLogin();
          new Login.delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
          this.closeAllActiveForm();
          this.KEYNONE();
          if (Login.IsFormAlreadyOpen(typeof (AdminLogin)) == null) {
            adminsuperlogin.Owner = (Form) this;
            adminsuperlogin.Show();
          } else {
            adminsuperlogin.BringToFront();
            adminsuperlogin.Focus();
          }
        }
      }
    }

    /// <summary>
    /// Opens the transfer issue report with the standard gate, keyed on "TIR-Transfer Issue
    /// Report".
    /// </summary>
    private void transferIssueReportToolStripMenuItem_Click(object sender, System.EventArgs e) {
      if (this.userlevel == "T" || this.userlevel == "Admin") {
        TRANSFERISSUEREPORT form = new TRANSFERISSUEREPORT();
        if (Login.IsFormAlreadyOpen(typeof (TRANSFERISSUEREPORT)) == null) {
          form.Owner = (Form) this;
          form.Show();
        } else {
          form.BringToFront();
          form.Focus();
        }
      } else {
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
        this.da = new SqlDataAdapter(selectCommandText, this.con);
        this.da.SelectCommand.Parameters.AddWithValue("@User_Id", (object) this.uid);
        this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", (object) "TIR-Transfer Issue Report");
        this.dsUP = new DataSet();
        this.da.Fill(this.dsUP, "APOS_UserPermission");
        if (this.dsUP.Tables["APOS_UserPermission"].Rows.Count <= 0)
          return;
        string s = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
        this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
        if (s == "Y") {
          // A permitted non-bypass user gets the same window as a bypass user, with no extra data
          // passed in.
          TRANSFERISSUEREPORT form = new TRANSFERISSUEREPORT();
          if (Login.IsFormAlreadyOpen(typeof (TRANSFERISSUEREPORT)) == null) {
            form.Owner = (Form) this;
            form.Show();
          } else {
            form.BringToFront();
            form.Focus();
          }
        } else {
          AdminLogin adminsuperlogin = new AdminLogin();
          new Login.delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
          this.closeAllActiveForm();
          this.KEYNONE();
          if (Login.IsFormAlreadyOpen(typeof (AdminLogin)) == null) {
            adminsuperlogin.Owner = (Form) this;
            adminsuperlogin.Show();
          } else {
            adminsuperlogin.BringToFront();
            adminsuperlogin.Focus();
          }
        }
      }
    }

    /// <summary>
    /// Opens the transfer receipt report. Its label starts with "TRR", as does the transaction
    /// register label further down, but the lookup matches the full text, so the two remain
    /// separate permissions.
    /// </summary>
    private void transferReceiptReportToolStripMenuItem_Click(object sender, System.EventArgs e) {
      if (this.userlevel == "T" || this.userlevel == "Admin") {
        TRANSFERRECEIPTREPORT form = new TRANSFERRECEIPTREPORT();
        if (Login.IsFormAlreadyOpen(typeof (TRANSFERRECEIPTREPORT)) == null) {
          form.Owner = (Form) this;
          form.Show();
        } else {
          form.BringToFront();
          form.Focus();
        }
      } else {
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
        this.da = new SqlDataAdapter(selectCommandText, this.con);
        this.da.SelectCommand.Parameters.AddWithValue("@User_Id", (object) this.uid);
        this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", (object) "TRR-Transfer Receipt Report");
        this.dsUP = new DataSet();
        this.da.Fill(this.dsUP, "APOS_UserPermission");
        if (this.dsUP.Tables["APOS_UserPermission"].Rows.Count <= 0)
          return;
        string s = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
        this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
        if (s == "Y") {
          TRANSFERRECEIPTREPORT form = new TRANSFERRECEIPTREPORT();
          if (Login.IsFormAlreadyOpen(typeof (TRANSFERRECEIPTREPORT)) == null) {
            form.Owner = (Form) this;
            form.Show();
          } else {
            form.BringToFront();
            form.Focus();
          }
        } else {
          AdminLogin adminsuperlogin = new AdminLogin();
          new Login.delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
          this.closeAllActiveForm();
          this.KEYNONE();
          if (Login.IsFormAlreadyOpen(typeof (AdminLogin)) == null) {
            adminsuperlogin.Owner = (Form) this;
            adminsuperlogin.Show();
          } else {
            adminsuperlogin.BringToFront();
            adminsuperlogin.Focus();
          }
        }
      }
    }

    /// <summary>
    /// Opens the NC sale window, which takes a name and a level before it is shown. What it
    /// receives differs by path: the bypass path sends cperson and the userlevel, while the
    /// permitted path looks up the user name and sends the permission flag as the level.
    /// </summary>
    private void saleOfNCToolStripMenuItem_Click(object sender, System.EventArgs e) {
      if (this.userlevel == "T" || this.userlevel == "Admin") {
        SALENC form = new SALENC();
        // Bypass worked case: with userlevel "Admin", SNMDATA gets cperson and SNMLEVEL gets
        // "Admin".
        new Login.delSName(form.SNMDATA).Invoke(this.cperson);
        new Login.delULEVEL(form.SNMLEVEL).Invoke(this.userlevel);
        if (Login.IsFormAlreadyOpen(typeof (SALENC)) == null) {
          form.Owner = (Form) this;
          form.Show();
        } else {
          form.BringToFront();
          form.Focus();
        }
      } else {
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
        this.da = new SqlDataAdapter(selectCommandText, this.con);
        this.da.SelectCommand.Parameters.AddWithValue("@User_Id", (object) this.uid);
        this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", (object) "SNC-SALE NC");
        this.dsUP = new DataSet();
        this.da.Fill(this.dsUP, "APOS_UserPermission");
        if (this.dsUP.Tables["APOS_UserPermission"].Rows.Count <= 0)
          return;
        string s = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
        this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
        // By this point the first lookup has already returned "Y" for "SNC-SALE NC".
        if (s == "Y") {
          // uleve is filled from a second read of the same permission row, this time with the
          // label written directly into the SQL, and ends up holding that row's Active text. If
          // that read finds no row, uleve keeps its starting value.
          string uleve = "";
          string selectCommandText1 = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name='SNC-SALE NC'";
          this.da = new SqlDataAdapter(selectCommandText1, this.con);
          this.da.SelectCommand.Parameters.AddWithValue("@User_Id", (object) this.uid);
          this.ds = new DataSet();
          // This Fill is wrapped in an explicit Open and Close of con, unlike the other lookups
          // here, which leave opening the connection to Fill.
          this.con.Open();
          this.da.Fill(this.ds, "APOS_UserPermission");
          this.con.Close();
          // ds is a fresh DataSet holding a single table, so Tables[0] on the next line is the
          // same APOS_UserPermission table tested here.
          if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
            uleve = this.ds.Tables[0].Rows[0]["Active"].ToString();
          // The display name comes from AUTO_DefineUserPassword for the same uid and is kept in
          // the shared sname field.
          string selectCommandText2 = "select UserName from AUTO_DefineUserPassword where UserId=@UserId";
          this.da = new SqlDataAdapter(selectCommandText2, this.con);
          this.da.SelectCommand.Parameters.AddWithValue("@UserId", (object) this.uid);
          this.dsUNM = new DataSet();
          this.da.Fill(this.dsUNM, "AUTO_DefineUserPassword");
          // If the user has no row in this table, SALENC is not opened and nothing is shown, even
          // though the permission was "Y".
          if (this.dsUNM.Tables["AUTO_DefineUserPassword"].Rows.Count > 0) {
            this.sname = this.dsUNM.Tables["AUTO_DefineUserPassword"].Rows[0]["UserName"].ToString();
            SALENC form = new SALENC();
            new Login.delSName(form.SNMDATA).Invoke(this.sname);
            // Permitted worked case: Active "Y" and UserName looked up for uid give SNMLEVEL the
            // text "Y" and SNMDATA that user name, whereas the bypass path passes "T" or "Admin"
            // and cperson. Code in SALENC therefore sees different level values depending on how
            // the user got in.
            new Login.delULEVEL(form.SNMLEVEL).Invoke(uleve);
            if (Login.IsFormAlreadyOpen(typeof (SALENC)) == null) {
              form.Owner = (Form) this;
              form.Show();
            } else {
              form.BringToFront();
              form.Focus();
            }
          }
        } else {
          // The denied path for the NC sale window is identical to the other handlers, so SALENC
          // receives no name or level there.
          AdminLogin adminsuperlogin = new AdminLogin();
          new Login.delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
          this.closeAllActiveForm();
          this.KEYNONE();
          if (Login.IsFormAlreadyOpen(typeof (AdminLogin)) == null) {
            adminsuperlogin.Owner = (Form) this;
            adminsuperlogin.Show();
          } else {
            adminsuperlogin.BringToFront();
            adminsuperlogin.Focus();
          }
        }
      }
    }

    /// <summary>
    /// Opens the local database detail window with no userlevel or permission check, so it opens
    /// for any level.
    /// </summary>
    private void sETLOCALDBToolStripMenuItem_Click(object sender, System.EventArgs e) {
      LOCALDBDETAIL form = new LOCALDBDETAIL();
      if (Login.IsFormAlreadyOpen(typeof (LOCALDBDETAIL)) == null) {
        form.Owner = (Form) this;
        form.Show();
      } else {
        form.BringToFront();
        form.Focus();
      }
    }

    /// <summary>
    /// The create/alter query window is also ungated: any userlevel reaches it, and only the
    /// open-instance check applies.
    /// </summary>
    private void createAlterQueryToolStripMenuItem_Click(object sender, System.EventArgs e) {
      CREATEALTERQUERY form = new CREATEALTERQUERY();
      if (Login.IsFormAlreadyOpen(typeof (CREATEALTERQUERY)) == null) {
        form.Owner = (Form) this;
        form.Show();
      } else {
        form.BringToFront();
        form.Focus();
      }
    }

    /// <summary>
    /// Opens item-wise purchase entry. Its permission is stored under "IWPER-Item Wise Purchase
    /// Report", so access is granted or refused through that report label.
    /// </summary>
    private void itemWisePurchaseEntryToolStripMenuItem_Click(object sender, System.EventArgs e) {
      if (this.userlevel == "T" || this.userlevel == "Admin") {
        ItemWisePurchaseEntry form = new ItemWisePurchaseEntry();
        if (Login.IsFormAlreadyOpen(typeof (ItemWisePurchaseEntry)) == null) {
          form.Owner = (Form) this;
          form.Show();
        } else {
          form.BringToFront();
          form.Focus();
        }
      } else {
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
        this.da = new SqlDataAdapter(selectCommandText, this.con);
        this.da.SelectCommand.Parameters.AddWithValue("@User_Id", (object) this.uid);
        this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", (object) "IWPER-Item Wise Purchase Report");
        this.dsUP = new DataSet();
        this.da.Fill(this.dsUP, "APOS_UserPermission");
        if (this.dsUP.Tables["APOS_UserPermission"].Rows.Count <= 0)
          return;
        string s = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
        this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
        if (s == "Y") {
          ItemWisePurchaseEntry form = new ItemWisePurchaseEntry();
          if (Login.IsFormAlreadyOpen(typeof (ItemWisePurchaseEntry)) == null) {
            form.Owner = (Form) this;
            form.Show();
          } else {
            form.BringToFront();
            form.Focus();
          }
        } else {
          AdminLogin adminsuperlogin = new AdminLogin();
          new Login.delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
          this.closeAllActiveForm();
          this.KEYNONE();
          if (Login.IsFormAlreadyOpen(typeof (AdminLogin)) == null) {
            adminsuperlogin.Owner = (Form) this;
            adminsuperlogin.Show();
          } else {
            adminsuperlogin.BringToFront();
            adminsuperlogin.Focus();
          }
        }
      }
    }

    /// <summary>
    /// Opens the transaction checklist with the standard gate. Bypass users need no row at all in
    /// APOS_UserPermission.
    /// </summary>
    private void transactionCheckListToolStripMenuItem1_Click(object sender, System.EventArgs e) {
      if (this.userlevel == "T" || this.userlevel == "Admin") {
        TransactionChecklist form = new TransactionChecklist();
        if (Login.IsFormAlreadyOpen(typeof (TransactionChecklist)) == null) {
          form.Owner = (Form) this;
          form.Show();
        } else {
          form.BringToFront();
          form.Focus();
        }
      } else {
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
        this.da = new SqlDataAdapter(selectCommandText, this.con);
        this.da.SelectCommand.Parameters.AddWithValue("@User_Id", (object) this.uid);
        // The checklist is keyed on "TCR-Transaction Checklist Report"; any Active other than "Y"
        // sends the user to the supervisor prompt.
        this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", (object) "TCR-Transaction Checklist Report");
        this.dsUP = new DataSet();
        this.da.Fill(this.dsUP, "APOS_UserPermission");
        if (this.dsUP.Tables["APOS_UserPermission"].Rows.Count <= 0)
          return;
        string s = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
        this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
        if (s == "Y") {
          TransactionChecklist form = new TransactionChecklist();
          if (Login.IsFormAlreadyOpen(typeof (TransactionChecklist)) == null) {
            form.Owner = (Form) this;
            form.Show();
          } else {
            form.BringToFront();
            form.Focus();
          }
        } else {
          AdminLogin adminsuperlogin = new AdminLogin();
          new Login.delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
          this.closeAllActiveForm();
          this.KEYNONE();
          if (Login.IsFormAlreadyOpen(typeof (AdminLogin)) == null) {
            adminsuperlogin.Owner = (Form) this;
            adminsuperlogin.Show();
          } else {
            adminsuperlogin.BringToFront();
            adminsuperlogin.Focus();
          }
        }
      }
    }

    /// <summary>
    /// Opens the transaction register. Its "TRR" prefix matches the transfer receipt report's, but
    /// the two full labels differ, so granting one does not grant the other.
    /// </summary>
    private void transactionRegisterToolStripMenuItem1_Click(object sender, System.EventArgs e) {
      if (this.userlevel == "T" || this.userlevel == "Admin") {
        TransactionRegister form = new TransactionRegister();
        if (Login.IsFormAlreadyOpen(typeof (TransactionRegister)) == null) {
          form.Owner = (Form) this;
          form.Show();
        } else {
          form.BringToFront();
          form.Focus();
        }
      } else {
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
        this.da = new SqlDataAdapter(selectCommandText, this.con);
        this.da.SelectCommand.Parameters.AddWithValue("@User_Id", (object) this.uid);
        // The full label decides the match, and Menu_Name stored from the row is what reaches the
        // prompt if access is refused.
        this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", (object) "TRR-Transaction Register Report");
        this.dsUP = new DataSet();
        this.da.Fill(this.dsUP, "APOS_UserPermission");
        if (this.dsUP.Tables["APOS_UserPermission"].Rows.Count <= 0)
          return;
        string s = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
        this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
        if (s == "Y") {
          TransactionRegister form = new TransactionRegister();
          if (Login.IsFormAlreadyOpen(typeof (TransactionRegister)) == null) {
            form.Owner = (Form) this;
            form.Show();
          } else {
            form.BringToFront();
            form.Focus();
          }
        } else {
          AdminLogin adminsuperlogin = new AdminLogin();
          new Login.delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
          this.closeAllActiveForm();
          this.KEYNONE();
          if (Login.IsFormAlreadyOpen(typeof (AdminLogin)) == null) {
            adminsuperlogin.Owner = (Form) this;
            adminsuperlogin.Show();
          } else {
            adminsuperlogin.BringToFront();
            adminsuperlogin.Focus();
          }
        }
      }
    }

    /// <summary>
    /// Opens the report of items below reorder level, under the standard gate keyed on "BRR-Below
    /// Reorder Report".
    /// </summary>
    private void itemQOHBelowReorderLevelToolStripMenuItem1_Click(object sender, System.EventArgs e) {
      if (this.userlevel == "T" || this.userlevel == "Admin") {
        BelowReorder form = new BelowReorder();
        if (Login.IsFormAlreadyOpen(typeof (BelowReorder)) == null) {
          form.Owner = (Form) this;
          form.Show();
        } else {
          form.BringToFront();
          form.Focus();
        }
      } else {
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
        this.da = new SqlDataAdapter(selectCommandText, this.con);
        this.da.SelectCommand.Parameters.AddWithValue("@User_Id", (object) this.uid);
        // No row for this label ends the click silently, the same way as for the other reports.
        this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", (object) "BRR-Below Reorder Report");
        this.dsUP = new DataSet();
        this.da.Fill(this.dsUP, "APOS_UserPermission");
        if (this.dsUP.Tables["APOS_UserPermission"].Rows.Count <= 0)
          return;
        string s = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
        this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
        if (s == "Y") {
          BelowReorder form = new BelowReorder();
          if (Login.IsFormAlreadyOpen(typeof (BelowReorder)) == null) {
            form.Owner = (Form) this;
            form.Show();
          } else {
            form.BringToFront();
            form.Focus();
          }
        } else {
          AdminLogin adminsuperlogin = new AdminLogin();
          new Login.delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
          this.closeAllActiveForm();
          this.KEYNONE();
          if (Login.IsFormAlreadyOpen(typeof (AdminLogin)) == null) {
            adminsuperlogin.Owner = (Form) this;
            adminsuperlogin.Show();
          } else {
            adminsuperlogin.BringToFront();
            adminsuperlogin.Focus();
          }
        }
      }
    }

    /// <summary>
    /// Opens the stock status with item sale report, with the same flow as the other stock reports
    /// and keyed on "SWSR-Stock With Sale Report".
    /// </summary>
    private void stockStatusWithItemSaleToolStripMenuItem1_Click(object sender, System.EventArgs e) {
      if (this.userlevel == "T" || this.userlevel == "Admin") {
        StockWithSale form = new StockWithSale();
        if (Login.IsFormAlreadyOpen(typeof (StockWithSale)) == null) {
          form.Owner = (Form) this;
          form.Show();
        } else {
          form.BringToFront();
          form.Focus();
        }
      } else {
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
        this.da = new SqlDataAdapter(selectCommandText, this.con);
        this.da.SelectCommand.Parameters.AddWithValue("@User_Id", (object) this.uid);
        this.da.SelectCommand.Parameters.AddWithValue("@Menu_Name", (object) "SWSR-Stock With Sale Report");
        this.dsUP = new DataSet();
        this.da.Fill(this.dsUP, "APOS_UserPermission");
        if (this.dsUP.Tables["APOS_UserPermission"].Rows.Count <= 0)
          return;
        string s = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
        this.menuname = this.dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
        if (s == "Y") {
          StockWithSale form = new StockWithSale();
          if (Login.IsFormAlreadyOpen(typeof (StockWithSale)) == null) {
            form.Owner = (Form) this;
            form.Show();
          } else {
            form.BringToFront();
            form.Focus();
          }
        } else {
          // Refused users reach the supervisor prompt with the SWSR label in menuname, after
          // closeAllActiveForm and KEYNONE have run.
          AdminLogin adminsuperlogin = new AdminLogin();
          new Login.delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.passtext, this.menuname);
          this.closeAllActiveForm();
          this.KEYNONE();
          if (Login.IsFormAlreadyOpen(typeof (AdminLogin)) == null) {
            adminsuperlogin.Owner = (Form) this;
            adminsuperlogin.Show();
          } else {
            adminsuperlogin.BringToFront();
            adminsuperlogin.Focus();
          }
        }
      }
    }
  }
}
