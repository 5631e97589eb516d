/*
 * Gates a set of POS forms behind a supervisor check. A caller fills the user context through
 * ULCode or ULSBCode and shows the dialog with the Login form as its MdiParent or Owner; on Load
 * it disables that form's tool strip and main menu and clears its shortcut keys. The LOGIN button
 * reads a stored password from AUTO_Login for the typed id, limited to the company code and to
 * levels T or Admin, decrypts it and compares it with the typed password. On a match it opens the
 * form picked by menuname as an MDI child of Login, passes it context through delegates, calls
 * KEYADD and hides itself. KEYADD re-enables the main form: Admin users get a fixed shortcut set,
 * and other users get each shortcut or toolbar button only when APOS_ActiveFeature marks its
 * module active; closing the dialog also runs KEYADD.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class AdminLogin : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string; readonly still allows that one assignment there. Every query in this form,
        /// including those in KEYADD, runs through this one connection.
        /// </summary>
        readonly SqlConnection con = new SqlConnection();
        /// <summary>
        /// Data-access helper used only in the constructor, to create the connection whose string
        /// is copied into con.
        /// </summary>
        readonly DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Shared adapter and result set: every lookup in button1_Click and each feature query in
        /// KEYADD overwrites da and ds, so neither holds anything useful between calls.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// Context fields set by ULCode before the dialog is used; uid is passed on to several
        /// opened forms and ulevel picks the branch in KEYADD.
        /// </summary>
        public string uid;
        public string ulevel;
        public string ccode;
        public string menuname;
        /// <summary>
        /// Receives the decrypted stored password of the most recent matching AUTO_Login row; it
        /// stays in this field after the check.
        /// </summary>
        public string password;
        /// <summary>
        /// Set to the fixed text "Admin" at the start of each LOGIN click and handed to the opened
        /// forms through delSName or delSNameUID.
        /// </summary>
        public string sname;
        public string getpwd;
        /// <summary>
        /// The Login form that owns this dialog, resolved in AdminLogin_Load; KEYNONE and KEYADD
        /// dereference it, so neither may run before Load.
        /// </summary>
        Login frm;

        /// <summary>
        /// Matches the LevelDATA methods of PurchaseEntry, TransferIssue, Transfer_Receipt and
        /// Transfer_Internal, which get ulevel and uid in that order.
        /// </summary>
        public delegate void delPassLevel(string level, string passuid);
        /// <summary>
        /// Matches the SNMDATA methods of POSBilling, BillModify, SALERETURN and Bill_Refund, which
        /// get only the supervisor name.
        /// </summary>
        public delegate void delSName(string name);
        /// <summary>
        /// Matches the SNMDATA methods of ItemMaster and CustomerProfile, which get the name and
        /// then uid.
        /// </summary>
        public delegate void delSNameUID(string name, string uid);
        /// <summary>
        /// Matches POSBilling.SNMLEVEL, which receives ulevel after the name has been passed.
        /// </summary>
        public delegate void delULEVEL(string lel);

        public AdminLogin()
        {
            // CreateConnection must run first so that dlac.SqlCon exists when its connection
            // string is read on the next line.
            dlac.CreateConnection();
            // Only the connection string is taken over; con is a separate SqlConnection object
            // from dlac.SqlCon.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Scans Application.OpenForms and returns the first form whose runtime type is exactly
        /// FormType; a form of a derived type does not match because GetType is compared by
        /// equality. Returns null when no open form matches, including when no forms are open.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form OpenForm in Application.OpenForms)
            {
                // The loop returns as soon as it finds a match, so with two open forms of the same
                // type only the first in OpenForms order comes back.
                if (OpenForm.GetType() == FormType)
                    return OpenForm;
            }
            return null;
        }

        /// <summary>
        /// Keeps the dialog where StartPosition put it (centre of screen) by discarding system move
        /// commands. For example a WParam of 0xF012 masks to 0xF010 and the message is dropped,
        /// while a value such as 0xF060 masks to itself and goes on to base handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Listen for operating system messages.
            switch (m.Msg)
            {
                // The WM_SYSCOMMAND message is sent to a window when the user
                // selects a command from the Control menu or when the user 
                // selects the Maximize or the Minimize button.
                case 0x0112:
                    // Test the command held in the lower bits of m.WParam.
                    if ((m.WParam.ToInt32() & 0xFFF0) == 0xF010)
                    {
                        // The user tried to move the window.
                        return;
                    }
                    // Any other system command leaves the switch and reaches base.WndProc, so
                    // close and other commands still work.
                    break;
            }
            // Every message except a blocked move must reach the base Form handler, or the window
            // would stop painting and responding.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Stores the caller's context; call it before the LOGIN button is used, because menuname
        /// decides which form opens and ccode is a query parameter. If menuname matches none of the
        /// names tested in button1_Click, a correct login opens nothing.
        /// </summary>
        public void ULCode(string userid, string userlevel, string cmpcode, string mnuname)
        {
            uid = userid;
            ulevel = userlevel;
            ccode = cmpcode;
            menuname = mnuname;
        }

        /// <summary>
        /// Same effect as ULCode for callers that have extra values; it sets the same four fields
        /// and nothing else.
        /// </summary>
        public void ULSBCode(string userid, string userlevel, string cmpcode, string mnuname, string sdt, string fm, ComboBox cmbssn)
        {
            ULCode(userid, userlevel, cmpcode, mnuname);
        }

        /// <summary>
        /// Runs when the dialog is first shown: resolves the owning Login form, locks its menus and
        /// puts the cursor in the user id box.
        /// </summary>
        private void AdminLogin_Load(object sender, EventArgs e)
        {
            // MdiParent is preferred and Owner is the fallback. If the owning form is not a Login
            // the cast throws; if both are null, frm stays null and KEYNONE then throws on first
            // use.
            frm = (Login)(MdiParent ?? Owner);
            // Locks the main form before the user can type, and the lock stays until KEYADD runs
            // on a successful login or on close.
            KEYNONE();
            // txtUserID has the lowest TabIndex of the inputs (1), so focus starts there and Enter
            // then moves on to txtPassword (2).
            txtUserID.Focus();
        }

        /// <summary>
        /// Undoes the main form's access: disables its tool strip and main menu strip and sets
        /// ShortcutKeys to Keys.None on each listed menu item. KEYADD is the matching restore, and
        /// it sets these items again from ulevel and APOS_ActiveFeature.
        /// </summary>
        private void KEYNONE()
        {
            // access control

            frm.toolStrip1.Enabled = false;
            // MainMenuStrip is the Login form's main MenuStrip; disabling it and the tool strip
            // stops mouse access to the commands while the dialog is open.
            frm.MainMenuStrip.Enabled = false;

            // access control

            frm.createPOSToolStripMenuItem.ShortcutKeys = Keys.None;
            // Each shortcut is cleared as well, so that none of these commands can be started from
            // the keyboard while the strips are disabled.
            frm.createSeriesToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createGroupToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createCategoryToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createItemToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.createUOMToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.saleDashboardToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.saleOfNCToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
            frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
            frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
            frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
            frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
            frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;
            frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
            frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
            frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
            frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
            frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
        }

        /// <summary>
        /// Checks the typed supervisor credentials and, when they match, opens the form chosen by
        /// menuname. Each menuname branch runs the same lookup; only the target form and the data
        /// passed to it differ. Because menuname holds one value, at most one branch runs per
        /// click.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Fixed name handed to every opened form; it is not taken from the database row or
            // from the typed id.
            sname = "Admin";
            try
            {
                // The string must match exactly, including its prefix code and case, e.g. "IM-Item
                // Master"; any other text skips this block.
                if (menuname == "IM-Item Master")
                {
                    // A row matches when User_Id equals the typed id either as typed or in its
                    // encrypted form, so both storage styles of the id are accepted. The company
                    // must match ccode and the level must be T or Admin; anyone else gets no row
                    // and is told the id is wrong.
                    string usrpwd = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    // SqlDataAdapter.Fill opens a closed connection itself and closes it again
                    // afterwards, so no explicit Open is needed here.
                    da = new SqlDataAdapter(usrpwd, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    // The same trimmed id is encrypted with Class.EDPassword so that it can match
                    // a User_Id column that holds encrypted values.
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", Class.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    // Results land in a table named AUTO_Login inside a fresh DataSet, which is
                    // why the following lines look the table up by that name.
                    da.Fill(ds, "AUTO_Login");

                    // Zero rows means the id, company or level did not match; only that case
                    // reports "Incorrect User Id".
                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        // Only the first returned row is used if several match. The stored value
                        // is decrypted and kept in the password field for the comparison.
                        password = Class.EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        // Ordinal, case-sensitive comparison of the trimmed typed password with
                        // the decrypted one; for example " abc " matches a stored "abc", but "ABC"
                        // does not.
                        if (txtPassword.Text.Trim().Equals(password))
                        {


                            // A new instance is created each time; nothing here checks for one
                            // already open, although IsFormAlreadyOpen could find it.
                            ItemMaster itemnew = new ItemMaster();
                            // The delegate wraps the new form's SNMDATA and is invoked at once, so
                            // the form has the name and uid before it is shown.
                            delSNameUID del = new delSNameUID(itemnew.SNMDATA);
                            // uid is the value set by ULCode, not the id typed into txtUserID.
                            del.Invoke(sname, uid);
                            // Setting MdiParent to frm makes the new form a child window of the
                            // Login form instead of a free top-level window.
                            itemnew.MdiParent = frm;
                            itemnew.Show();

                            // Restores the main form's menus and shortcuts, which have been locked
                            // since Load; it runs only after the target form is shown.
                            KEYADD();
                            // The dialog is hidden, not closed, so FormClosed and its KEYADD call
                            // do not run at this point.
                            this.Hide();
                        }
                        else
                        {
                            // A wrong password clears only the password box and keeps the typed
                            // id, so the user can retry at once.
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        // Clears the id box and returns focus to it; the password text is left as
                        // typed.
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }



                // Same lookup as the Item Master branch; on success it opens CustomerProfile and
                // passes the name and uid.
                if (menuname == "CP-Customer Profile")
                {
                    string usrpwd = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(usrpwd, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", Class.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");

                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = Class.EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            // Receives sname and uid through delSNameUID before it is attached to
                            // the Login form and shown.
                            CustomerProfile prf = new CustomerProfile();
                            delSNameUID del = new delSNameUID(prf.SNMDATA);
                            del.Invoke(sname, uid);
                            prf.MdiParent = frm;
                            prf.Show();

                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // Same lookup; on success POSBilling is opened and is the only target here that
                // also receives the user level.
                if (menuname == "PB-POS Billing")
                {
                    string usrpwd = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(usrpwd, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", Class.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");

                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = Class.EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            // Two calls happen before Show: SNMDATA gets the name, then SNMLEVEL
                            // gets ulevel.
                            POSBilling pos = new POSBilling();
                            delSName del = new delSName(pos.SNMDATA);
                            del.Invoke(sname);
                            // ulevel is the caller's level from ULCode, not the User_Level of the
                            // supervisor row just matched.
                            delULEVEL delev = new delULEVEL(pos.SNMLEVEL);
                            delev.Invoke(ulevel);
                            pos.MdiParent = frm;
                            pos.Show();

                            KEYADD();

                            this.Hide();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // Same lookup; on success it opens QuotationEstimate and passes no context to it.
                if (menuname == "OB-Order Booking")
                {
                    string usrpwd = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(usrpwd, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", Class.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");

                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = Class.EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            // Opened with no delegate call, so it gets nothing from this dialog
                            // except its MDI parent.
                            QuotationEstimate pos = new QuotationEstimate();
                            pos.MdiParent = frm;
                            pos.Show();

                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // Same lookup; on success it opens BillOperation without passing any values.
                if (menuname == "BO-Bill Operation")
                {
                    string usrpwd = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(usrpwd, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", Class.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");

                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = Class.EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            // Gets only its MdiParent before Show; no name or level is handed
                            // over.
                            BillOperation bill = new BillOperation();
                            bill.MdiParent = frm;
                            bill.Show();

                            KEYADD();

                            this.Hide();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // Same lookup; on success it opens BillModify and passes only the name.
                if (menuname == "BE-Bill Edit")
                {
                    string usrpwd = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(usrpwd, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", Class.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");

                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = Class.EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            // Receives sname through delSName before it is shown.
                            BillModify bill = new BillModify();
                            delSName del = new delSName(bill.SNMDATA);
                            del.Invoke(sname);
                            bill.MdiParent = frm;
                            bill.Show();

                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // Same lookup; on success it opens SALERETURN with the name.
                if (menuname == "SR-Sale Return")
                {
                    string usrpwd = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(usrpwd, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", Class.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");

                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = Class.EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            // Receives sname through delSName, then becomes an MDI child of the
                            // Login form.
                            SALERETURN rtn = new SALERETURN();
                            delSName del = new delSName(rtn.SNMDATA);
                            del.Invoke(sname);
                            rtn.MdiParent = frm;
                            rtn.Show();

                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // Same lookup; on success it opens Bill_Refund with the name.
                if (menuname == "BR-Bill Refund")
                {
                    string usrpwd = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(usrpwd, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", Class.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");

                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = Class.EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            // Receives sname through delSName before it is shown.
                            Bill_Refund bll = new Bill_Refund();
                            delSName del = new delSName(bll.SNMDATA);
                            del.Invoke(sname);
                            bll.MdiParent = frm;
                            bll.Show();

                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // Same lookup; on success it opens BillSplit without passing any values.
                if (menuname == "BSP-Bill Split")
                {
                    string usrpwd = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(usrpwd, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", Class.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");

                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = Class.EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            // Gets only its MdiParent before Show.
                            BillSplit split = new BillSplit();
                            split.MdiParent = frm;
                            split.Show();

                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }



                // Same lookup; on success it opens PurchaseEntry and passes level and user id.
                if (menuname == "PE-Purchase Entry")
                {
                    string usrpwd = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(usrpwd, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", Class.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");

                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = Class.EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            // Gets its context through LevelDATA before Show, with the level first
                            // and the uid second, as delPassLevel orders them.
                            PurchaseEntry pe = new PurchaseEntry();
                            // This argument order, level then uid, is also used for the three
                            // transfer forms below.
                            delPassLevel del = new delPassLevel(pe.LevelDATA);
                            del.Invoke(ulevel, uid);
                            pe.MdiParent = frm;
                            pe.Show();
                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }

                // Same lookup; on success it opens TransferIssue with level and uid.
                if (menuname == "TI-Transfer Issue")
                {
                    string usrpwd = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(usrpwd, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", Class.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");

                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = Class.EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            // LevelDATA receives ulevel and uid before the form is attached and
                            // shown.
                            TransferIssue ti = new TransferIssue();
                            delPassLevel del = new delPassLevel(ti.LevelDATA);
                            del.Invoke(ulevel, uid);
                            ti.MdiParent = frm;
                            ti.Show();
                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }


                // Same lookup; on success it opens Transfer_Receipt with level and uid.
                if (menuname == "TR-Transfer Receipt")
                {
                    string usrpwd = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(usrpwd, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", Class.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");

                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = Class.EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            // LevelDATA receives ulevel and uid before the form is attached and
                            // shown.
                            Transfer_Receipt tr = new Transfer_Receipt();
                            delPassLevel del = new delPassLevel(tr.LevelDATA);
                            del.Invoke(ulevel, uid);
                            tr.MdiParent = frm;
                            tr.Show();
                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }


                // Same lookup; on success it opens Transfer_Internal with level and uid.
                if (menuname == "TIN-Transfer Internal")
                {
                    string usrpwd = "select User_Password from AUTO_Login where (User_Id=@User_Id or User_Id=@EUser_Id) and Company_Code=@Company_Code and (User_Level='T' or User_Level='Admin')";
                    da = new SqlDataAdapter(usrpwd, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUserID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@EUser_Id", Class.EDPassword.Encrypt(txtUserID.Text.Trim()));
                    da.SelectCommand.Parameters.AddWithValue("@Company_Code", ccode);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_Login");

                    if (ds.Tables["AUTO_Login"].Rows.Count > 0)
                    {
                        password = Class.EDPassword.Decrypt(ds.Tables["AUTO_Login"].Rows[0]["User_Password"].ToString());
                        if (txtPassword.Text.Trim().Equals(password))
                        {
                            // LevelDATA receives ulevel and uid before the form is attached and
                            // shown.
                            Transfer_Internal ti = new Transfer_Internal();
                            delPassLevel del = new delPassLevel(ti.LevelDATA);
                            del.Invoke(ulevel, uid);
                            ti.MdiParent = frm;
                            ti.Show();
                            KEYADD();
                            this.Hide();
                        }
                        else
                        {
                            MessageBox.Show("Incorrect Password");
                            txtPassword.Text = "";
                            txtPassword.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Incorrect User Id");
                        txtUserID.Text = "";
                        txtUserID.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                // Database failures, from the lookup or from the feature queries inside KEYADD,
                // show the server's message and change neither text box.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                // Any other exception, such as one thrown while building or showing the target
                // form, is reported as a wrong user id and clears the id box.
                MessageBox.Show("Incorrect User Id");
                txtUserID.Text = "";
                txtUserID.Focus();
            }
            finally
            {
                // Runs after success, failure or an exception; Close on an already closed
                // connection has no effect, so this is harmless after Fill has closed it.
                con.Close();
            }
        }

        /// <summary>
        /// Closes only after the user confirms with OK; Cancel leaves the dialog open and the main
        /// form still locked.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The same OK/Cancel prompt is used by the Escape key and the toolbar close button, so
            // every close path asks first.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Receives keys before the focused control because KeyPreview is set on the form; it
        /// handles only Enter and Escape.
        /// </summary>
        private void AdminLogin_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts as Tab: it moves to the next control in tab order, nested into containers
            // and wrapping round at the end.
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press stops the focused control from also handling Enter as
                // a normal key.
                e.SuppressKeyPress = true;
                // With the tab indexes set here, focus moves from the user id to the password,
                // then to LOGIN and then to CLOSE.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);

            }

            // Escape asks for confirmation and closes on OK, the same as the CLOSE button.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {

                    this.Close();
                }
            }
        }

        /// <summary>
        /// Closing by any route restores the Login form's menus, so cancelling the dialog does not
        /// leave the main form locked.
        /// </summary>
        private void AdminLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            // KEYADD needs frm, which AdminLogin_Load sets; it also runs the feature queries again
            // for non-Admin levels.
            KEYADD();
        }

        /// <summary>
        /// Toolbar close button; behaves the same as the CLOSE button and the Escape key.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Re-enables the Login form's tool strip and main menu, then sets its shortcut keys from
        /// ulevel. "Admin" gets a fixed set with no feature check; any other value, including null,
        /// gets the item, series, group, category and UOM shortcuts unconditionally and all the
        /// others only if APOS_ActiveFeature says their module is active.
        /// </summary>
        public void KEYADD()
        {
            // access control
            frm.toolStrip1.Enabled = true;
            // Tool strip and menu strip are re-enabled for every level; the per-module toolbar
            // buttons below are what differ.
            frm.MainMenuStrip.Enabled = true;

            // Case-sensitive comparison with "Admin"; a level of "admin" or "T" takes the
            // feature-checked branch.
            if (ulevel == "Admin")
            {
                frm.createPOSToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.NumPad0)));
                frm.createSeriesToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.S)));
                frm.createGroupToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                | Keys.G)));
                frm.createCategoryToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                | Keys.C)));
                frm.createItemToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                | Keys.N)));
                frm.createUOMToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                   | Keys.U)));
                frm.saleDashboardToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.NumPad1)));
                frm.saleOfNCToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.NumPad2)));
                frm.goodsOrderToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Alt | Keys.NumPad1)));
                frm.saleReturnToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Alt | Keys.NumPad2)));
                frm.billModifyToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.NumPad3)));
                frm.billOperationToolStripMenuItem4.ShortcutKeys = ((Keys)((Keys.Control | Keys.NumPad4)));
                // For Admin these two stay without shortcuts, and the same result as KEYNONE is
                // set explicitly.
                frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
                frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
                frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.NumPad5)));
                frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.NumPad6)));
                frm.goodsWastageToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.NumPad7)));
                frm.goodsReturnToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.Control | Keys.NumPad8)));
                frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.Alt | Keys.NumPad3)));
                frm.transferInternalToolStripMenuItem3.ShortcutKeys = ((Keys)((Keys.Control | Keys.I)));
                frm.transferReceiptToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.Alt | Keys.R)));
                frm.transferIssueToolStripMenuItem2.ShortcutKeys = ((Keys)((Keys.Alt | Keys.I)));
                frm.createCustomerToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.Control | Keys.NumPad9)));
                frm.reprintBillToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.P)));
                // Keys values are bit flags, so Control | B forms one combination that the menu
                // item reacts to as Ctrl+B.
                frm.printBarCodeToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.B)));
            }
            else
            {
                // These six creation shortcuts are restored for every non-Admin level without any
                // database check.
                frm.createPOSToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                | Keys.NumPad0)));
                frm.createSeriesToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                | Keys.S)));
                frm.createGroupToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                | Keys.G)));
                frm.createCategoryToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                | Keys.C)));
                frm.createItemToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                | Keys.N)));
                frm.createUOMToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                   | Keys.U)));

                // One query per module, each reading the Active flag of the row whose Module_Name
                // equals a fixed text; all use con through a new adapter and overwrite da and ds.
                string usrpwd = "select Active from APOS_ActiveFeature where Module_Name='POS BILLING'";
                da = new SqlDataAdapter(usrpwd, con);
                ds = new DataSet();
                // Filled without a table name, so the result is ds.Tables[0].
                da.Fill(ds);
                // No matching row disables the feature, the same as an inactive one; for example,
                // with no 'POS BILLING' row the sale dashboard gets no shortcut and
                // toolStripSaleGoods is disabled.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only a value whose text is exactly "True" enables the feature; "False", "1",
                    // an empty value or DBNull all leave it disabled. If several rows match, only
                    // the first is read.
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.saleDashboardToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                        | Keys.NumPad1)));
                        // Unlike some modules below, this one also has a toolbar button on the
                        // Login form that follows the same flag.
                        frm.toolStripSaleGoods.Enabled = true;
                    }
                    else
                    {
                        frm.saleDashboardToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripSaleGoods.Enabled = false;
                    }
                }
                else
                {
                    frm.saleDashboardToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripSaleGoods.Enabled = false;
                }

                // 'Sale NC' controls only a shortcut; this module has no toolbar button to toggle.
                string usrpwdnc = "select Active from APOS_ActiveFeature where Module_Name='Sale NC'";
                da = new SqlDataAdapter(usrpwdnc, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.saleOfNCToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                   | Keys.NumPad2)));
                    }
                    else
                    {
                        frm.saleOfNCToolStripMenuItem.ShortcutKeys = Keys.None;

                    }
                }
                else
                {
                    frm.saleOfNCToolStripMenuItem.ShortcutKeys = Keys.None;
                }

                // 'Goods Order' controls both the Alt+NumPad1 shortcut and the toolStripGoodsOrder
                // button.
                string usrpwdord = "select Active from APOS_ActiveFeature where Module_Name='Goods Order'";
                da = new SqlDataAdapter(usrpwdord, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsOrderToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Alt | Keys.NumPad1)));
                        frm.toolStripGoodsOrder.Enabled = true;
                    }
                    else
                    {
                        frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None; frm.toolStripGoodsOrder.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None; frm.toolStripGoodsOrder.Enabled = false;
                }

                // 'Sale Return' controls only the Alt+NumPad2 shortcut.
                string usrpwdsr = "select Active from APOS_ActiveFeature where Module_Name='Sale Return'";
                da = new SqlDataAdapter(usrpwdsr, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.saleReturnToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Alt
                | Keys.NumPad2)));
                    }
                    else
                    {
                        frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;

                    }
                }
                else
                {
                    frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;
                }

                // 'Bill Modification' controls the Ctrl+NumPad3 shortcut and the
                // toolStripBillModify button together.
                string usrpwdbm = "select Active from APOS_ActiveFeature where Module_Name='Bill Modification'";
                da = new SqlDataAdapter(usrpwdbm, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billModifyToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                   | Keys.NumPad3)));
                        frm.toolStripBillModify.Enabled = true;
                    }
                    else
                    {
                        frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None; frm.toolStripBillModify.Enabled = false;

                    }
                }
                else
                {
                    frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None; frm.toolStripBillModify.Enabled = false;
                }

                // 'Bill Operation' controls the Ctrl+NumPad4 shortcut and the toolStripBillOperate
                // button together.
                string usrpwdbo = "select Active from APOS_ActiveFeature where Module_Name='Bill Operation'";
                da = new SqlDataAdapter(usrpwdbo, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.billOperationToolStripMenuItem4.ShortcutKeys = ((Keys)((Keys.Control
                   | Keys.NumPad4)));
                        frm.toolStripBillOperate.Enabled = true;
                    }
                    else
                    {
                        frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
                        frm.toolStripBillOperate.Enabled = false;
                    }
                }
                else
                {
                    frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
                    frm.toolStripBillOperate.Enabled = false;
                }

                // 'Purchase Entry' controls the Ctrl+NumPad5 shortcut and the toolStripGoodsPE
                // button together.
                string usrpwdpe = "select Active from APOS_ActiveFeature where Module_Name='Purchase Entry'";
                da = new SqlDataAdapter(usrpwdpe, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                   | Keys.NumPad5)));
                        frm.toolStripGoodsPE.Enabled = true;
                    }
                    else
                    {
                        frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsPE.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsPE.Enabled = false;
                }

                // 'Purchase Order' controls the Ctrl+NumPad6 shortcut and the toolStripGoodsPO
                // button together.
                string usrpwdpo = "select Active from APOS_ActiveFeature where Module_Name='Purchase Order'";
                da = new SqlDataAdapter(usrpwdpo, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                   | Keys.NumPad6)));
                        frm.toolStripGoodsPO.Enabled = true;
                    }
                    else
                    {
                        frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsPO.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsPO.Enabled = false;
                }

                // 'Wastage' controls the Ctrl+NumPad7 shortcut and the toolStripGoodsWastage
                // button together.
                string usrpwdw = "select Active from APOS_ActiveFeature where Module_Name='Wastage'";
                da = new SqlDataAdapter(usrpwdw, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsWastageToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control
                   | Keys.NumPad7)));
                        frm.toolStripGoodsWastage.Enabled = true;
                    }
                    else
                    {
                        frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsWastage.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsWastage.Enabled = false;
                }

                // The module name here is just 'Return', a different row from 'Sale Return'; it
                // controls only the goods return shortcut, Ctrl+NumPad8.
                string usrpwdgr = "select Active from APOS_ActiveFeature where Module_Name='Return'";
                da = new SqlDataAdapter(usrpwdgr, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsReturnToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.Control
                   | Keys.NumPad8)));
                    }
                    else
                    {
                        frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
                }

                // 'Physical Stock' controls only the Alt+NumPad3 shortcut.
                string usrpwdph = "select Active from APOS_ActiveFeature where Module_Name='Physical Stock'";
                da = new SqlDataAdapter(usrpwdph, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.Alt | Keys.NumPad3)));
                    }
                    else
                    {
                        frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;
                }

                string usrpwdpi = "select Active from APOS_ActiveFeature where Module_Name='Transfer Internal'";
                da = new SqlDataAdapter(usrpwdpi, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.transferInternalToolStripMenuItem3.ShortcutKeys = ((Keys)((Keys.Control | Keys.I)));
                    }
                    else
                    {
                        frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
                }

                // 'Transfer Receipt' controls only the Alt+R shortcut.
                string usrpwdti = "select Active from APOS_ActiveFeature where Module_Name='Transfer Receipt'";
                da = new SqlDataAdapter(usrpwdti, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.transferReceiptToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.Alt | Keys.R)));
                    }
                    else
                    {
                        frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
                }

                string usrpwdtii = "select Active from APOS_ActiveFeature where Module_Name='Transfer Issue'";
                da = new SqlDataAdapter(usrpwdtii, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.transferIssueToolStripMenuItem2.ShortcutKeys = ((Keys)((Keys.Alt | Keys.I)));
                    }
                    else
                    {
                        frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
                }

                // 'Customer Profile' controls only the Ctrl+NumPad9 shortcut on the create
                // customer item.
                string usrpwdcp = "select Active from APOS_ActiveFeature where Module_Name='Customer Profile'";
                da = new SqlDataAdapter(usrpwdcp, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.createCustomerToolStripMenuItem1.ShortcutKeys = ((Keys)((Keys.Control | Keys.NumPad9)));
                    }
                    else
                    {
                        frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
                }

                // 'Reprint Bill' controls only the Ctrl+P shortcut.
                string usrpwdrp = "select Active from APOS_ActiveFeature where Module_Name='Reprint Bill'";
                da = new SqlDataAdapter(usrpwdrp, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.reprintBillToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.P)));
                    }
                    else
                    {
                        frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
                }

                // 'BarCode Printing' controls only the Ctrl+B shortcut. Like the other modules,
                // the spelling and case must match the Module_Name stored in the table.
                string usrpwdbc = "select Active from APOS_ActiveFeature where Module_Name='BarCode Printing'";
                da = new SqlDataAdapter(usrpwdbc, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        frm.printBarCodeToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.B)));
                    }
                    else
                    {
                        frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.None;
                    }
                }
                else
                {
                    frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.None;
                }
            }
        }
    }
}
