/*
 * Lets the user switch the firm and session shown in the owning Login window. On load it reads the
 * current firm and session from the owner's title text and looks up that pair's Running_Date in
 * AUTO_Session. It then fills the grid with every Firm/Session row and selects the last one.
 * Pressing Enter on a row rewrites the owner's title from that row, the running date read at load
 * and the user level, calls the owner's RELOGINCURRDATE and closes. KEYADD is separate: it sets
 * the owner's menu shortcuts and toolbar buttons from the user level and from per-module flags in
 * APOS_ActiveFeature, and it depends on frm, which Load assigns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using POS.Class;
 

namespace POS
{
    /// <summary>
    /// A borderless picker driven from the keyboard. KeyPreview is on, so CHOOSE_FIRM_KeyDown sees
    /// each key before the grid does.
    /// </summary>
    public class CHOOSEFIRM : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from DataLAccess's connection string.
        /// Each Fill below opens and closes it as needed.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The adapter, table and set are shared by every query in the form and are reassigned for
        /// each query.
        /// </summary>
        SqlDataAdapter da; 
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Running_Date of the firm and session parsed from the owner's title at load. It keeps its
        /// previous value, null on first use, when no row matches, and is concatenated into the
        /// title on Enter.
        /// </summary>
        string date;
        /// <summary>
        /// Set only through SLVLDATA. "Admin" and "T" both give the Admin role in the title, but
        /// only "Admin" gets the full shortcut set in KEYADD.
        /// </summary>
        string userlevel;
        string session;
        string firm; 
        /// <summary>
        /// The Owner cast to Login in Load. The Enter handler and KEYADD both dereference it, so
        /// Load must have run before either.
        /// </summary>
        Login frm; 
        /// <summary>
        /// Prefix for the rewritten owner title, read from the SELVARA section of the ini file
        /// during Load.
        /// </summary>
        string alogintext = "";

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvFirm;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;

        public CHOOSEFIRM()
        {
            // CreateConnection has to run first so that dlac.SqlCon exists to supply the
            // connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the user level. If it is never called, userlevel stays null: the title role
        /// becomes Operator and KEYADD takes the feature-flag branch.
        /// </summary>
        public void SLVLDATA(string ulvl)
        { 
            userlevel = ulvl;
        
        } 
        private void CHOOSE_FIRM_Load(object sender, EventArgs e)
        {
            try
            {
                // A non-Login owner throws InvalidCastException, which the generic catch shows. A
                // missing owner leaves frm null and fails on the next line.
                frm = (Login)Owner;
                // The owner's menu and toolbar are disabled while the picker is open. Nothing in
                // this form turns them back on.
                frm.MainMenuStrip.Enabled = false;
                frm.toolStrip1.Enabled = false;
                string ss = Owner.Text;
                // Example: for a title ending "->Shop A-@-Running Date ->D T--7-8---Admin",
                // IndexOf finds the "--" before 7, and +1 skips only its first dash, leaving
                // "-7-8---Admin".
                string result = ss.Substring(ss.IndexOf("--") + 1);
               

                // Takes the first digits-dash-digits run, "7-8" in the example. Matching stops
                // there, so the "---" and the role after it are never reached.
                Regex r = new Regex(@"(\d+)[-](\d+)");
  
                // return matched values 
                Match m = r.Match(result);
                session = m.Value;

                // A lazy capture between the first "->" and the next "-@-", which is the firm
                // segment written by dgvFirm_KeyDown. The Trim removes the space placed after
                // "->", giving "Shop A".
                string p = "->(.*?)-@-";
                Match d = Regex.Match(ss, p);
                firm = d.Groups[1].Value.Trim();
                IniFile MyIni = new IniFile("C:\\JALNOREX\\SELVARA.ini");
                alogintext = MyIni.IniReadValue("SELVARA", "ALOGINTEXT");

                // Parameterized lookup of the running date for the parsed firm and session pair.
                string query = "select Running_Date from AUTO_Session where Session=@Session" +
                    " and Firm=@Firm";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Session");


                // Only the first matching row's date is kept. With no rows, date is left
                // unchanged.
                if (ds.Tables["AUTO_Session"].Rows.Count > 0)
                {

                    date = ds.Tables["AUTO_Session"].Rows[0]["Running_Date"].ToString();

                }



                // Lists every firm/session pair unfiltered and without ORDER BY, so the "last row"
                // selected below is whichever row the server returns last.
                string q = "select Firm,Session from AUTO_SESSION";
                da = new SqlDataAdapter(q, con);
                dt = new DataTable();
                da.Fill(dt);
                // Binds the designer columns to the table's columns by DataPropertyName, so their
                // width and read-only settings apply to the loaded data.
                dgvFirm.Columns[0].Name = "Firm";
                dgvFirm.Columns[0].DataPropertyName = "Firm";
                dgvFirm.Columns[1].Name = "Session";
                dgvFirm.Columns[1].DataPropertyName = "Session";

                dgvFirm.DataSource = dt;
                if ( dgvFirm.Rows.Count > 0)
                {

                    // AllowUserToAddRows is false, so the last index is a real data row. For
                    // example, 3 rows give index 2.
                    int lastrow = dgvFirm.Rows.Count - 1;
                    dgvFirm.Rows[lastrow].Selected = true;
                    dgvFirm.CurrentCell = dgvFirm.Rows[lastrow].Cells[0];
                    if ( dgvFirm.Rows.Count > 1)
                    { 
                        // With more than one row, the grid scrolls down by one row from its
                        // current first visible row.
                        dgvFirm.FirstDisplayedScrollingRowIndex = dgvFirm.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
            }
            catch (SqlException s)
            {
                // Load errors are only shown in a message box, and the form stays open with
                // whatever loaded before the failure.
                MessageBox.Show(s.Message.ToString());

            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message.ToString());
            }
            finally
            {
                // Runs even after an error. The adapters have already closed the connection they
                // opened, so this is only a final close.
                con.Close();


            }
        }

 

        private void CHOOSE_FIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without touching the owner's title, so the current firm and session
            // stay as they were.
            if (e.KeyCode == Keys.Escape)
            {

                Close();

            }
            // F7 repeats the selection Load makes: last row selected and current, and the grid
            // scrolled by one row when there is more than one.
            if (e.KeyCode == Keys.F7)
            {
                if ( dgvFirm.Rows.Count > 0)
                {

                    int lastrow = dgvFirm.Rows.Count - 1;
                    dgvFirm.Rows[lastrow].Selected = true;
                    dgvFirm.CurrentCell = dgvFirm.Rows[lastrow].Cells[0];
                    if ( dgvFirm.Rows.Count > 1)
                    {
                        dgvFirm.FirstDisplayedScrollingRowIndex = dgvFirm.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
            }
            // e.Handled is never set, so after these helpers run the arrow key still reaches the
            // grid's own handling.
            if (e.KeyCode == Keys.Up)
            {

                moveUp();

            }
            if (e.KeyCode == Keys.Down)
            {

                moveDown();



            }
        }

        /// <summary>
        /// Does nothing on an empty grid, when no row is selected, or when the row owning the first
        /// selected cell is the top row. Otherwise it clears the selection and reselects that same
        /// row with its first cell current. Any exception is discarded.
        /// </summary>
        private void moveUp()
        {
            try
            {
                if ( dgvFirm.RowCount > 0 && dgvFirm.SelectedRows.Count > 0)
                {
                    DataGridViewRowCollection drc = dgvFirm.Rows;
                    int intRowsCount = drc.Count;
                    // The row is taken from the first selected cell rather than from SelectedRows,
                    // so a single selected cell is enough to find it.
                    int intFirstSelectedRowIndex = dgvFirm.SelectedCells[0].OwningRow.Index;

                    if (intFirstSelectedRowIndex == 0)
                    {
                        return;
                    }
                    else
                    {
                        DataGridViewRowCollection dgr = dgvFirm.Rows;

                        dgvFirm.ClearSelection();
                        dgvFirm.Rows[intFirstSelectedRowIndex].Selected = true;
                        dgvFirm.CurrentCell = dgvFirm.Rows[intFirstSelectedRowIndex].Cells[0];

                    }





                }
            }
            catch (Exception error)
            {
                // The exception is turned into a string and dropped, so failures here are silent.
                error.ToString();
            }
        }

        /// <summary>
        /// Mirrors moveUp at the bottom edge. With 5 rows, a selection at index 4 returns at once;
        /// any other index is cleared and reselected in place. Exceptions are discarded.
        /// </summary>
        private void moveDown()
        {


            try
            {
                if ( dgvFirm.RowCount > 0 && dgvFirm.SelectedRows.Count > 0)
                {

                    int intRowsCount =  dgvFirm.Rows.Count;
                    int intFirstSelectedRowIndex = dgvFirm.SelectedCells[0].OwningRow.Index;

                    if (intFirstSelectedRowIndex == intRowsCount - 1)
                    {
                        return;
                    }
                    else
                    {
                        DataGridViewRowCollection dgr = dgvFirm.Rows;

                        dgvFirm.ClearSelection();
                        dgvFirm.Rows[intFirstSelectedRowIndex].Selected = true;
                        dgvFirm.CurrentCell = dgvFirm.Rows[intFirstSelectedRowIndex].Cells[0];


                    }





                }
            }
            catch (Exception error)
            {
                error.ToString();
            }



        }

        private void CHOOSE_FIRM_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Only Enter acts here; every other key falls through to the grid's default handling.
        /// </summary>
        private void dgvFirm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Firm and session are read from the row that owns the first selected cell, so
                    // one selected cell is enough.
                    if ( dgvFirm.SelectedCells.Count > 0)
                    {

                        // Example: alogintext "POS", row "Shop A"/"7-8", userlevel "T" gives "POS
                        // -> Shop A-@-Running Date ->D 10:15:30 AM--7-8---Admin". Here D is the
                        // date read at load, not one looked up for the chosen row. The layout
                        // matches what Load parses, so reopening the picker recovers "Shop A" and
                        // "7-8".
                        Owner.Text = alogintext + " -> " +  dgvFirm.SelectedCells[0].OwningRow.Cells[0].Value.ToString() + "-@-Running Date ->" + date + " " + (DateTime.Now.ToString("hh:mm:ss tt")) + "--" + dgvFirm.SelectedCells[0].OwningRow.Cells[1].Value.ToString() + "---" + (userlevel == "Admin" ? "Admin" : (userlevel == "T" ? "Admin" : "Operator"));
                        // Runs after the owner's title has been rewritten and before this form
                        // closes.
                        frm.RELOGINCURRDATE();
                        Close();
                    }


                }
            }

            catch (Exception err)
            {
                // A null cell value makes ToString throw. The exception is swallowed here and the
                // picker stays open.
                err.ToString();
            }
        }

        /// <summary>
        /// Sets the owner's menu shortcuts by role. "Admin" gets every shortcut without querying
        /// the database. Any other level gets the six creation shortcuts, plus one database lookup
        /// per module that decides that module's shortcut and, where there is one, its toolbar
        /// button. frm must already be set by Load.
        /// </summary>
        public void KEYADD()
        {
            if (userlevel == "Admin")
            {

                frm.createPOSToolStripMenuItem.ShortcutKeys = Keys.NumPad0 | Keys.Control;
                frm.createSeriesToolStripMenuItem.ShortcutKeys = Keys.S | Keys.Control;
                frm.createGroupToolStripMenuItem.ShortcutKeys = Keys.G | Keys.Control;
                frm.createCategoryToolStripMenuItem.ShortcutKeys = Keys.C | Keys.Control;
                frm.createItemToolStripMenuItem.ShortcutKeys = Keys.N | Keys.Control;
                frm.createUOMToolStripMenuItem.ShortcutKeys = Keys.U | Keys.Control;
                frm.saleDashboardToolStripMenuItem.ShortcutKeys = Keys.NumPad1 | Keys.Control;
                frm.saleOfNCToolStripMenuItem.ShortcutKeys = Keys.NumPad2 | Keys.Control;
                frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad1 | Keys.Alt;
                frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.NumPad2 | Keys.Alt;
                frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.NumPad3 | Keys.Control;
                frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.NumPad4 | Keys.Control;
                // The Admin branch clears the refund and split shortcuts and changes no toolbar
                // buttons. The other branch leaves all of these untouched.
                frm.billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
                frm.billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
                frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.NumPad5 | Keys.Control;
                frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad6 | Keys.Control;
                frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.NumPad7 | Keys.Control;
                frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.NumPad8 | Keys.Control;
                frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.NumPad3 | Keys.Alt;
                frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.I | Keys.Control;
                frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.R | Keys.Alt;
                frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.I | Keys.Alt;
                frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.NumPad9 | Keys.Control;
                frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.P | Keys.Control;
                frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.B | Keys.Control;

            }
            else
            {

                // These six creation shortcuts are set for every non-admin level, with no feature
                // check.
                frm.createPOSToolStripMenuItem.ShortcutKeys = Keys.NumPad0 | Keys.Control;
                frm.createSeriesToolStripMenuItem.ShortcutKeys = Keys.S | Keys.Control;
                frm.createGroupToolStripMenuItem.ShortcutKeys = Keys.G | Keys.Control;
                frm.createCategoryToolStripMenuItem.ShortcutKeys = Keys.C | Keys.Control;
                frm.createItemToolStripMenuItem.ShortcutKeys = Keys.N | Keys.Control;
                frm.createUOMToolStripMenuItem.ShortcutKeys = Keys.U | Keys.Control;


                // Each block below follows the same pattern. Only the first row's Active value is
                // read; a bit column's true converts to "True". "True" assigns the shortcut and
                // enables the toolbar button if the module has one. Any other value, or no row at
                // all, removes the shortcut and disables the button.
                string query = "select Active from APOS_ActiveFeature where Module_Name='POS BILLING'";
                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                // Fill with no table name puts the result in Tables[0]. Unlike Load, KEYADD has no
                // try/catch, so a SQL error reaches its caller.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.saleDashboardToolStripMenuItem.ShortcutKeys = Keys.NumPad1 | Keys.Control;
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

                // Sale NC has only a shortcut here; no toolbar button is tied to it.
                string q1 = "select Active from APOS_ActiveFeature where Module_Name='Sale NC'";
                da = new SqlDataAdapter(q1, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.saleOfNCToolStripMenuItem.ShortcutKeys = Keys.NumPad2 | Keys.Control;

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

                // Goods Order gates both Alt+NumPad1 and the toolStripGoodsOrder button.
                string q2 = "select Active from APOS_ActiveFeature where Module_Name='Goods Order'";
                da = new SqlDataAdapter(q2, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad1 | Keys.Alt;

                        frm.toolStripGoodsOrder.Enabled = true;
                    }
                    else
                    {
                        frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripGoodsOrder.Enabled = false;
                    }
                }
                else
                {
                    frm.goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripGoodsOrder.Enabled = false;
                }

                // Sale Return, like Sale NC, controls a shortcut only.
                string q3 = "select Active from APOS_ActiveFeature where Module_Name='Sale Return'";
                da = new SqlDataAdapter(q3, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.saleReturnToolStripMenuItem.ShortcutKeys = Keys.NumPad2 | Keys.Alt;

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


                // Bill Modification gates Ctrl+NumPad3 and the toolStripBillModify button.
                string q4 = "select Active from APOS_ActiveFeature where Module_Name='Bill Modification'";
                da = new SqlDataAdapter(q4, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.NumPad3 | Keys.Control;
                        frm.toolStripBillModify.Enabled = true;
                    }
                    else
                    {
                        frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
                        frm.toolStripBillModify.Enabled = false;
                    }
                }
                else
                {
                    frm.billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
                    frm.toolStripBillModify.Enabled = false;
                }

                // Bill Operation gates Ctrl+NumPad4 and the toolStripBillOperate button.
                string q5 = "select Active from APOS_ActiveFeature where Module_Name='Bill Operation'";
                da = new SqlDataAdapter(q5, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.billOperationToolStripMenuItem4.ShortcutKeys = Keys.NumPad4 | Keys.Control;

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

                // Purchase Entry gates Ctrl+NumPad5 and the toolStripGoodsPE button.
                string q6 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Entry'";
                da = new SqlDataAdapter(q6, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.NumPad5 | Keys.Control;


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


                // Purchase Order gates Ctrl+NumPad6 and the toolStripGoodsPO button.
                string q7 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Order'";
                da = new SqlDataAdapter(q7, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad6 | Keys.Control;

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

                // Wastage gates Ctrl+NumPad7 and the toolStripGoodsWastage button.
                string q8 = "select Active from APOS_ActiveFeature where Module_Name='Wastage'";
                da = new SqlDataAdapter(q8, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.goodsWastageToolStripMenuItem.ShortcutKeys = Keys.NumPad7 | Keys.Control;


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

                // The module name 'Return' drives the goods return shortcut, Ctrl+NumPad8, and is
                // a separate row from 'Sale Return'.
                string q9 = "select Active from APOS_ActiveFeature where Module_Name='Return'";
                da = new SqlDataAdapter(q9, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.NumPad8 | Keys.Control;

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


                // Physical Stock and the three transfer modules below control shortcuts only.
                string q10 = "select Active from APOS_ActiveFeature where Module_Name='Physical Stock'";
                da = new SqlDataAdapter(q10, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.NumPad3 | Keys.Alt;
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

                string q11 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Internal'";
                da = new SqlDataAdapter(q11, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.transferInternalToolStripMenuItem3.ShortcutKeys = Keys.I | Keys.Control;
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

                string q12 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Receipt'";
                da = new SqlDataAdapter(q12, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.R | Keys.Alt;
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

                string q13 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Issue'";
                da = new SqlDataAdapter(q13, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.transferIssueToolStripMenuItem2.ShortcutKeys = Keys.I | Keys.Alt;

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

                // Customer Profile controls the customer creation shortcut, Ctrl+NumPad9.
                string q14 = "select Active from APOS_ActiveFeature where Module_Name='Customer Profile'";
                da = new SqlDataAdapter(q14, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.createCustomerToolStripMenuItem1.ShortcutKeys = Keys.NumPad9 | Keys.Control;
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

                // Reprint Bill controls Ctrl+P and BarCode Printing controls Ctrl+B; neither has a
                // toolbar button here.
                string q15 = "select Active from APOS_ActiveFeature where Module_Name='Reprint Bill'";
                da = new SqlDataAdapter(q15, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.reprintBillToolStripMenuItem.ShortcutKeys = Keys.P | Keys.Control;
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

                string q16 = "select Active from APOS_ActiveFeature where Module_Name='BarCode Printing'";
                da = new SqlDataAdapter(q16, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("True"))
                    {


                        frm.printBarCodeToolStripMenuItem.ShortcutKeys = Keys.B | Keys.Control;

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

        /// <summary>
        /// Releases the designer component container when disposing, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a borderless, centred form holding a read-only two-column grid with hidden
        /// headers. KeyPreview routes keys to the form handler first. AllowUserToAddRows is off, so
        /// the new-row placeholder never counts in Rows.Count.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHOOSEFIRM));
            this.dgvFirm = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFirm)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFirm
            // 
            this.dgvFirm.AllowUserToAddRows = false;
            this.dgvFirm.BackgroundColor = SystemColors.ButtonHighlight;
            this.dgvFirm.BorderStyle = BorderStyle.None;
            this.dgvFirm.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFirm.ColumnHeadersVisible = false;
            this.dgvFirm.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dgvFirm.EnableHeadersVisualStyles = false;
            this.dgvFirm.Location = new Point(2, 12);
            this.dgvFirm.Name = "dgvFirm";
            this.dgvFirm.Size = new Size(572, 238);
            this.dgvFirm.TabIndex = 0;
            this.dgvFirm.KeyDown += new KeyEventHandler(this.dgvFirm_KeyDown);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Firm";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 400;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Session";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // CHOOSEFIRM
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(575, 262);
            this.Controls.Add(this.dgvFirm);
            this.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CHOOSEFIRM";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CHOOSE FIRM";
            this.FormClosed += new FormClosedEventHandler(this.CHOOSE_FIRM_FormClosed);
            this.Load += new EventHandler(this.CHOOSE_FIRM_Load);
            this.KeyDown += new KeyEventHandler(this.CHOOSE_FIRM_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFirm)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
