/*
 * Shows a combo item's components in a grid, grouped under bold header rows, and lets the cashier
 * tick components and edit whole-number quantities and prices. The ticked set is saved to
 * APOS_OrderBill_Combo_Master. The owning quotation form builds this form with itself, calls
 * QEDATA to pass the combo code, POS, location, session, firm and order details, and then shows
 * it. Load reads those fields, so QEDATA must run first; Load then fills the grid from
 * APOS_Combo_Master, ticks rows saved earlier and prices the combo through COMBOSUM into the
 * shared total field. DONE replaces the saved selection, hands total back to the owner and closes;
 * Escape closes without saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    public partial class COMBOITEMCONFIGURATION : Form
    {
        /// <summary>
        /// Connection used only by Load; the other database methods each open their own connection
        /// from the same connection string.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Insert command that InsertCheckedItemsToDatabase builds once and runs again for each
        /// ticked row, clearing its parameters every time.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// Delete command that InsertCheckedItemsToDatabase runs before its inserts to remove the
        /// selection saved earlier for the same combo and scope.
        /// </summary>
        SqlCommand cmddquery;
        SqlDataAdapter da;
        System.Data.DataSet ds = new System.Data.DataSet();
        System.Data.DataTable dt = new System.Data.DataTable();

        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Owner form that receives the combo rate and gets focus back on DONE and on Escape; only
        /// the constructor that takes the owner sets it.
        /// </summary>
        private QuotationEstimate quotationEstimate;
        private string otitemtype = "N";
        private string getiname = "";
        private string oicode = "";
        private string oiname = "";
        private string ottype = "";
        private string otposcode = "";
        private string otdefloc = "";
        private string otsession = "";
        private string otfirm = "";
        private string iremark = "False";
        private string gtext;
        /// <summary>
        /// Order number and operation from QEDATA. When the order number is not empty and the
        /// operation is "M-Modify" or "C-Cancel", loading and saving work on rows tied to that
        /// transaction number; in every other case they use rows with no transaction number.
        /// </summary>
        private string otorderno = "";
        private string optype = "";
        /// <summary>
        /// Builds only the designer controls; it sets no connection and no owner form, so Load and
        /// saving depend on the other constructor.
        /// </summary>
        public COMBOITEMCONFIGURATION()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the data access layer's connection settings and copies its connection string into
        /// con before building the controls, so con is ready when Load runs.
        /// </summary>
        public COMBOITEMCONFIGURATION(QuotationEstimate ownerForm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.quotationEstimate = ownerForm;
            InitializeComponent();

        }

        /// <summary>
        /// Copies the caller's control texts and values into fields at the time of the call; later
        /// edits on the owner's controls do not reach this form unless QEDATA is called again.
        /// </summary>
        public void QEDATA(TextBox icode, string iname, ComboBox sordertype, ComboBox poscode, string defloc, string session, string firm, TextBox txtOrderNo, ComboBox cmbOOperation, string tstr)
        {
            this.oicode = icode.Text;
            this.oiname = iname;
            this.ottype = sordertype.Text;
            this.otposcode = poscode.Text;
            this.otdefloc = defloc;
            this.otsession = session;
            this.otfirm = firm;
            this.otorderno = txtOrderNo.Text.Trim();
            this.optype = cmbOOperation.Text.Trim();
            this.gtext = tstr;
        }
        /// <summary>
        /// One component line of a combo as read from APOS_Combo_Master; Load groups these by
        /// ComboItemGroup and copies them into grid rows, and after that the grid cells are the
        /// only working copy.
        /// </summary>
        public class Item
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public string UOM { get; set; }
            public int Quantity { get; set; }
            /// <summary>
            /// Filled by Convert.ToInt32 from Price_Breakup; if that column holds a fraction, the
            /// value is rounded to a whole number here.
            /// </summary>
            public int Price { get; set; }
            public string TaxCode { get; set; }
            public string ProCess { get; set; }
            public string ProWeightType { get; set; }
            public string ProItemGroup { get; set; }
            public string ProItemCategory { get; set; }
        }
        /// <summary>
        /// Running combo price from the last COMBOSUM call; btnSave_Click passes it to the owner
        /// and every inserted row stores it as TCombo_Rate.
        /// </summary>
        decimal total = 0;
        /// <summary>
        /// Builds the grid and the starting selection. It needs Owner to be set, because the first
        /// step disables it; an exception at any step is shown in a message box and the rest of the
        /// load is skipped.
        /// </summary>
        private void COMBOITEMCONFIGURATION_Load(object sender, EventArgs e)
        {
            try
            {
                // Keeps the owner form from taking input while this one is open; btnSave_Click and
                // the Escape key handler enable it again before closing.
                this.Owner.Enabled = false;
                lblComboCode.Text = "Combo Code : " + oicode;
                lblComboName.Text = "Combo Name : " + oiname;
                // Loads every combo line whose effective date is on or before today for this POS,
                // location and firm; the ORDER BY makes rows of one group arrive together.
                string query = "SELECT ComboItemGroup, Item_Code,Item_Description,UOM,Quantity,Price_Breakup,CTaxCode,Cess,WeightType,CItemGroup,CItemCategory FROM APOS_Combo_Master where Effective_Date<=@Effective_Date and POS_Code=@POS_Code and Location=@Location and Firm=@Firm ORDER BY ComboItemGroup";
                var items = new Dictionary<string, List<Item>>();
                SqlCommand cmd = new SqlCommand(query, con);
                cmd.Parameters.AddWithValue("@Effective_Date", DateTime.Now.Date);
                cmd.Parameters.AddWithValue("@POS_Code", otposcode);
                cmd.Parameters.AddWithValue("@Location", otdefloc);
                cmd.Parameters.AddWithValue("@Firm", otfirm);
                // Closed in the finally block whether the read succeeds or fails.
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // A NULL Quantity or Price_Breakup makes Convert.ToInt32 throw below, which
                    // ends the load with the error shown.
                    string group = rdr["ComboItemGroup"].ToString();
                    var item = new Item
                    {
                        Code = rdr["Item_Code"].ToString(),
                        Name = rdr["Item_Description"].ToString(),
                        UOM = rdr["UOM"].ToString(),
                        Quantity = Convert.ToInt32(rdr["Quantity"]),
                        Price = Convert.ToInt32(rdr["Price_Breakup"]),
                        TaxCode = rdr["CTaxCode"].ToString(),
                        ProCess = rdr["Cess"].ToString(),
                        ProWeightType = rdr["WeightType"].ToString(),
                        ProItemGroup = rdr["CItemGroup"].ToString(),
                        ProItemCategory = rdr["CItemCategory"].ToString()
                    };

                    // Gathers the rows into a list per group key, so each group gets exactly one
                    // header row in the grid.
                    if (!items.ContainsKey(group))
                    {
                        items[group] = new List<Item>();
                    }
                    items[group].Add(item);
                }

                // Starts from an empty grid with no column set, so the column order below is
                // fixed: index 0 is Choose, 1 is the group, 5 is Quantity and 6 is Price_Breakup.
                // The handlers refer to those indexes directly.
                dgvCONFIGCOMBO.Columns.Clear();
                dgvCONFIGCOMBO.Rows.Clear();
                dgvCONFIGCOMBO.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                dgvCONFIGCOMBO.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgvCONFIGCOMBO.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                // With no new-row placeholder, every row in the grid is either a group header or a
                // combo line.
                dgvCONFIGCOMBO.AllowUserToAddRows = false;

                // Tick column that marks which components go into the combo; COMBOSUM and the
                // insert read it by its name "Choose" and by index 0.
                DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
                chk.Name = "Choose";
                chk.HeaderText = "";
                dgvCONFIGCOMBO.Columns.Add(chk);
                dgvCONFIGCOMBO.Columns.Add("ComboItemGroup", "Group");
                dgvCONFIGCOMBO.Columns.Add("Item_Code", "Code");
                dgvCONFIGCOMBO.Columns.Add("Item_Description", "Particular");
                dgvCONFIGCOMBO.Columns.Add("UOM", "UOM");
                dgvCONFIGCOMBO.Columns.Add("Quantity", "Qty.");
                dgvCONFIGCOMBO.Columns.Add("Price_Breakup", "Price");
                dgvCONFIGCOMBO.Columns.Add("CTaxCode", "GST(%)");
                dgvCONFIGCOMBO.Columns.Add("Cess", "Cess");
                dgvCONFIGCOMBO.Columns.Add("WeightType", "Weight Type");
                dgvCONFIGCOMBO.Columns.Add("CItemGroup", "Pro. Group");
                dgvCONFIGCOMBO.Columns.Add("CItemCategory", "Pro. Category");


                // Fixed widths, because AutoSizeColumnsMode is None above; long descriptions wrap
                // inside their cell and rows grow in height.
                dgvCONFIGCOMBO.Columns["Choose"].Width = 60;
                dgvCONFIGCOMBO.Columns["ComboItemGroup"].Width = 120;
                dgvCONFIGCOMBO.Columns["Item_Code"].Width = 75;
                dgvCONFIGCOMBO.Columns["Item_Description"].Width = 225;
                dgvCONFIGCOMBO.Columns["UOM"].Width = 60;
                dgvCONFIGCOMBO.Columns["Quantity"].Width = 70;
                dgvCONFIGCOMBO.Columns["Price_Breakup"].Width = 70;
                dgvCONFIGCOMBO.Columns["CTaxCode"].Width = 70;
                dgvCONFIGCOMBO.Columns["Cess"].Width = 60;
                dgvCONFIGCOMBO.Columns["WeightType"].Width = 90;
                dgvCONFIGCOMBO.Columns["CItemGroup"].Width = 120;
                dgvCONFIGCOMBO.Columns["CItemCategory"].Width = 120;

                foreach (var group in items)
                {
                    // A header row holds false in the tick cell and the group name in cell 1.
                    // Being ReadOnly with a non-empty cell 1 is how the painting, click,
                    // value-changed and save code tells a header apart from a line.
                    int groupRowIndex = dgvCONFIGCOMBO.Rows.Add(new object[] { false, group.Key });
                    DataGridViewRow groupRow = dgvCONFIGCOMBO.Rows[groupRowIndex];
                    groupRow.DefaultCellStyle.BackColor = Color.LightGray; // Differentiate the group row
                    groupRow.DefaultCellStyle.Font = new Font(dgvCONFIGCOMBO.Font, FontStyle.Bold);
                    groupRow.ReadOnly = true;
                    groupRow.Cells[0].ReadOnly = true;
                    foreach (var item in group.Value)
                    {
                        // Line rows leave cell 1 as an empty string; InsertCheckedItemsToDatabase
                        // gets their group from the header above them. Each row starts unticked
                        // until the checking step below.
                        dgvCONFIGCOMBO.Rows.Add(new object[] { false, "", item.Code, item.Name, item.UOM,
                            item.Quantity,item.Price,item.TaxCode,item.ProCess,item.ProWeightType, item.ProItemGroup,item.ProItemCategory});
                    }
                }
                // Picks the query that matches the one the save step deletes and inserts with:
                // rows for a transaction when modifying or cancelling an existing order, otherwise
                // rows with no transaction number.
                if (!string.IsNullOrEmpty(otorderno))
                {
                    if (optype.Equals("M-Modify") || optype.Equals("C-Cancel"))
                    {
                        CheckExistingItemsFromDatabaseTransaction();
                    }
                    else
                    {
                        CheckExistingItemsFromDatabase();
                    }
                }
                else
                {
                    CheckExistingItemsFromDatabase();
                }

                // Sets the price label and total from the ticks chosen by the checking step.
                COMBOSUM();

                dgvCONFIGCOMBO.EditingControlShowing += dgvCONFIGCOMBO_EditingControlShowing;
                dgvCONFIGCOMBO.CellValidating += dgvCONFIGCOMBO_CellValidating;
                dgvCONFIGCOMBO.CellValueChanged += dgvCONFIGCOMBO_CellValueChanged;
                dgvCONFIGCOMBO.CurrentCellDirtyStateChanged += dgvCONFIGCOMBO_CurrentCellDirtyStateChanged;
                dgvCONFIGCOMBO.CellPainting += dgvCONFIGCOMBO_CellPainting;
                dgvCONFIGCOMBO.CellContentClick += dgvCONFIGCOMBO_CellContentClick;
            }
            catch (SqlException sqe)
            {
                MessageBox.Show(sqe.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Ticks the line rows saved earlier as draft rows (no transaction number) for this combo,
        /// machine, POS, location, session and firm. If no such row exists, every line row is
        /// ticked, so a combo opened for the first time starts fully selected. For example, saved
        /// codes {A, C} on lines A, B and C tick only A and C.
        /// </summary>
        private void CheckExistingItemsFromDatabase()
        {
            HashSet<string> existingItems = new HashSet<string>();
            bool checkedone=false;
            using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
            {
                con.Open();
                string query = "SELECT TItem_Code FROM APOS_OrderBill_Combo_Master where isNULL(TransactionNo,'')='' and TCombo_Code=@TCombo_Code and MachineName=@MachineName and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@TCombo_Code", oicode);
                    cmd.Parameters.AddWithValue("@MachineName", System.Environment.MachineName);
                    cmd.Parameters.AddWithValue("@POS_Code", otposcode);
                    cmd.Parameters.AddWithValue("@Location", otdefloc);
                    cmd.Parameters.AddWithValue("@Session", otsession);
                    cmd.Parameters.AddWithValue("@Firm", otfirm);

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Any row found, even one with a NULL item code, switches the grid
                            // from tick-all to tick-matching.
                            checkedone = true;
                            if(reader["TItem_Code"]!=DBNull.Value)
                            {
                                existingItems.Add(reader["TItem_Code"].ToString());
                            }
                        }
                    }
                }
            }

            foreach (DataGridViewRow row in dgvCONFIGCOMBO.Rows)
            {
                // ReadOnly skips group headers, so only combo lines are ticked.
                if (!row.IsNewRow && !row.ReadOnly)
                {
                    string itemCode = row.Cells["Item_Code"].Value?.ToString();
                    if(checkedone==false)
                    { 
                        row.Cells[0].Value = true;
                    }
                    else if (!string.IsNullOrEmpty(itemCode) && existingItems.Contains(itemCode))
                    {
                        row.Cells[0].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Does the same as CheckExistingItemsFromDatabase, but matches saved rows by the current
        /// order's transaction number instead of rows with none. If the order has no saved rows for
        /// this combo, every line is ticked.
        /// </summary>
        private void CheckExistingItemsFromDatabaseTransaction()
        {
            HashSet<string> existingItems = new HashSet<string>();
            bool checkedone = false;
            using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
            {
                con.Open();
                string query = "SELECT TItem_Code FROM APOS_OrderBill_Combo_Master where TransactionNo=@TransactionNo and TCombo_Code=@TCombo_Code and MachineName=@MachineName and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@TransactionNo", otorderno);
                    cmd.Parameters.AddWithValue("@TCombo_Code", oicode);
                    cmd.Parameters.AddWithValue("@MachineName", System.Environment.MachineName);
                    cmd.Parameters.AddWithValue("@POS_Code", otposcode);
                    cmd.Parameters.AddWithValue("@Location", otdefloc);
                    cmd.Parameters.AddWithValue("@Session", otsession);
                    cmd.Parameters.AddWithValue("@Firm", otfirm);

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            checkedone = true;
                            if (reader["TItem_Code"] != DBNull.Value)
                            {
                                existingItems.Add(reader["TItem_Code"].ToString());
                            }
                        }
                    }
                }
            }

            foreach (DataGridViewRow row in dgvCONFIGCOMBO.Rows)
            {
                if (!row.IsNewRow && !row.ReadOnly)
                {
                    string itemCode = row.Cells["Item_Code"].Value?.ToString();
                    if (checkedone == false)
                    {
                        row.Cells[0].Value = true;
                    }
                    else if (!string.IsNullOrEmpty(itemCode) && existingItems.Contains(itemCode))
                    {
                        row.Cells[0].Value = true;
                    }
                }
            }
        }
        /// <summary>
        /// Hooks the editing text box only when the cell being edited is Quantity (5) or
        /// Price_Breakup (6). The handler is removed first because the grid can reuse the same text
        /// box, and adding it again would attach it more than once.
        /// </summary>
        private void dgvCONFIGCOMBO_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgvCONFIGCOMBO.CurrentCell.ColumnIndex == 5 || dgvCONFIGCOMBO.CurrentCell.ColumnIndex == 6 )
            {
                if (e.Control is TextBox tb)
                {
                    tb.KeyPress -= OnlyNumbers_KeyPress;
                    tb.KeyPress += OnlyNumbers_KeyPress;
                }
            }
        }

        /// <summary>
        /// Lets through only digits and control keys such as Backspace, so a minus sign or decimal
        /// point cannot be typed into quantity or price; pasted text still reaches CellValidating.
        /// </summary>
        private void OnlyNumbers_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
   
        /// <summary>
        /// Keeps the user in a Quantity or Price cell until its text is a non-empty value that
        /// int.TryParse accepts; setting Cancel stops focus from leaving the cell.
        /// </summary>
        private void dgvCONFIGCOMBO_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 5 && !dgvCONFIGCOMBO.Rows[e.RowIndex].ReadOnly)
            {
                if (string.IsNullOrWhiteSpace(e.FormattedValue.ToString()))
                {
                    e.Cancel = true;
                }
                else if (!int.TryParse(e.FormattedValue.ToString(), out int qty))
                {
                    e.Cancel = true;
                }
                else
                {
                    COMBOSUM();
                }
            }
            if (e.ColumnIndex == 6 && !dgvCONFIGCOMBO.Rows[e.RowIndex].ReadOnly)
            {
                if (string.IsNullOrWhiteSpace(e.FormattedValue.ToString()))
                {
                    e.Cancel = true;
                    return;
                }
                if (!int.TryParse(e.FormattedValue.ToString(), out int qty))
                {
                    e.Cancel = true;
                    return;
                }
                COMBOSUM();
            }
        }

        /// <summary>
        /// Commits a checkbox change right away rather than when the cell loses focus, so
        /// CellValueChanged, and with it COMBOSUM, runs as soon as a box is clicked.
        /// </summary>
        private void dgvCONFIGCOMBO_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvCONFIGCOMBO.CurrentCell is DataGridViewCheckBoxCell && dgvCONFIGCOMBO.IsCurrentCellDirty)
            {
                dgvCONFIGCOMBO.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// For group header rows, paints only the background of the tick cell, so headers show no
        /// checkbox at all.
        /// </summary>
        private void dgvCONFIGCOMBO_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                DataGridViewRow row = dgvCONFIGCOMBO.Rows[e.RowIndex];

                if (row.ReadOnly && !String.IsNullOrWhiteSpace(Convert.ToString(row.Cells[1].Value)))
                {
                    e.Handled = true; // stop default painting

                    // Paint manually without check mark
                    e.PaintBackground(e.CellBounds, true);
                }
            }
        }

        /// <summary>
        /// Undoes any edit started by clicking a header's tick cell, so a header can never become
        /// ticked and can never be counted or saved as a line.
        /// </summary>
        private void dgvCONFIGCOMBO_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                DataGridViewRow row = dgvCONFIGCOMBO.Rows[e.RowIndex];
                if (row.ReadOnly && !String.IsNullOrWhiteSpace(Convert.ToString(row.Cells[1].Value)))
                {
                    dgvCONFIGCOMBO.CancelEdit(); // Prevent checkbox toggle
                }
            }
        }

        /// <summary>
        /// Clears the selection so no row shows as highlighted when binding finishes.
        /// </summary>
        private void dgvCONFIGCOMBO_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvCONFIGCOMBO.ClearSelection();
        }

        /// <summary>
        /// Handles only the Choose, Quantity and Price_Breakup columns.
        /// </summary>
        private void dgvCONFIGCOMBO_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Choose, quantity and price changes recompute here, once the new value is committed.
            if (e.ColumnIndex != 0 && e.ColumnIndex != 5 && e.ColumnIndex != 6)
                return;

            // Both checks below are needed: header rows are ReadOnly and hold their group name in
            // cell 1.
            var row = dgvCONFIGCOMBO.Rows[e.RowIndex];

            // Skip readonly header rows
            if (row.ReadOnly || !String.IsNullOrWhiteSpace(Convert.ToString(row.Cells[1].Value)))
                return;

            COMBOSUM();
        }

        private void COMBOSUM()
        {
            try
            {
                total = 0;
                foreach (DataGridViewRow row in dgvCONFIGCOMBO.Rows)
                {
                    if (row.IsNewRow || row.ReadOnly) continue;

                    if(row.Cells["Choose"].Value != null && Convert.ToBoolean(row.Cells["Choose"].Value))
                    {
                        var qtyCell = row.Cells["Quantity"];
                        var rateCell = row.Cells["Price_Breakup"];
                        if (qtyCell.Value != null && rateCell.Value != null &&
                           int.TryParse(qtyCell.Value.ToString(), out int qty) &&
                           decimal.TryParse(rateCell.Value.ToString(), out decimal rate))
                        {
                            // Quantity is an int and price a decimal, so the product and the sum
                            // are decimals.
                            total += (qty * rate);
                        }
                    }
                }
                lblComboPrice.Text = "Combo Price : " + total.ToString();
            }
            catch(Exception)
            { }
        }
        /// <summary>
        /// Saves first, then passes the current total to the owner and re-enables it before
        /// closing. If saving fails, the error is shown and these steps still run.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            InsertCheckedItemsToDatabase();
            quotationEstimate.PassCOMBOITEMRATE(total.ToString());
            this.Owner.Enabled = true;
            quotationEstimate.txtMRP.Focus();
            Close();
        }

        /// <summary>
        /// Replaces the saved selection for this combo and scope: one delete, then one insert per
        /// ticked line row. If nothing is ticked, the scope is left empty, so the next time the
        /// form opens every line is ticked again.
        /// </summary>
        private void InsertCheckedItemsToDatabase()
        {
            try
            {
                using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
                {
                    con.Open();

                    string query = "";
                    // The delete filter follows the same branch as Load's checking step, so only
                    // the rows that step read are replaced.
                    if (!string.IsNullOrEmpty(otorderno))
                    {
                        if (optype.Equals("M-Modify") || optype.Equals("C-Cancel"))
                        {
                            query = "delete from APOS_OrderBill_Combo_Master where TransactionNo=@TransactionNo and TCombo_Code=@TCombo_Code and MachineName=@MachineName and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";

                        }
                        else
                        {
                            query = "delete from APOS_OrderBill_Combo_Master where isNULL(TransactionNo,'')='' and TCombo_Code=@TCombo_Code and MachineName=@MachineName and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";

                        }
                    }
                    else
                    {
                        query = "delete from APOS_OrderBill_Combo_Master where isNULL(TransactionNo,'')='' and TCombo_Code=@TCombo_Code and MachineName=@MachineName and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";

                    }
                    cmddquery = new SqlCommand(query, con);
                    cmddquery.Parameters.Clear();
                    // The same parameter set is supplied to each delete variant, including the
                    // transaction number that only the modify/cancel query uses.
                    cmddquery.Parameters.AddWithValue("@TransactionNo", otorderno);
                    cmddquery.Parameters.AddWithValue("@TCombo_Code", oicode);
                    cmddquery.Parameters.AddWithValue("@MachineName", System.Environment.MachineName);
                    cmddquery.Parameters.AddWithValue("@POS_Code", otposcode);
                    cmddquery.Parameters.AddWithValue("@Location", otdefloc);
                    cmddquery.Parameters.AddWithValue("@Session", otsession);
                    cmddquery.Parameters.AddWithValue("@Firm", otfirm);
                    cmddquery.ExecuteNonQuery();

                    // The modify/cancel insert writes the order number into TransactionNo; the
                    // other two leave that column out, and the draft queries select rows whose
                    // TransactionNo is NULL or empty.
                    if (!string.IsNullOrEmpty(otorderno))
                    {
                        if (optype.Equals("M-Modify") || optype.Equals("C-Cancel"))
                        {
                            query = @"INSERT INTO APOS_OrderBill_Combo_Master 
            (TransactionNo,TransactionType,TCombo_Code, TCombo_Description, TCombo_Rate, TComboItemGroup, TItem_Code, TItem_Description,TUOM,TQuantity,TPrice_Breakup,TCTaxCode,TCess,TWeightType,TCItemGroup,TCItemCategory,TStatus,MachineName,POS_Code,Location,Session,Firm)
            VALUES (@TransactionNo,@TransactionType,@TCombo_Code, @TCombo_Description, @TCombo_Rate, @TComboItemGroup, @TItem_Code, @TItem_Description,@TUOM,@TQuantity,@TPrice_Breakup,@TCTaxCode,@TCess,@TWeightType,@TCItemGroup,@TCItemCategory,@TStatus,@MachineName,@POS_Code,@Location,@Session,@Firm)";

                        }
                        else
                        {
                            query = @"INSERT INTO APOS_OrderBill_Combo_Master 
            (TransactionType,TCombo_Code, TCombo_Description, TCombo_Rate, TComboItemGroup, TItem_Code, TItem_Description,TUOM,TQuantity,TPrice_Breakup,TCTaxCode,TCess,TWeightType,TCItemGroup,TCItemCategory,TStatus,MachineName,POS_Code,Location,Session,Firm)
            VALUES (@TransactionType,@TCombo_Code, @TCombo_Description, @TCombo_Rate, @TComboItemGroup, @TItem_Code, @TItem_Description,@TUOM,@TQuantity,@TPrice_Breakup,@TCTaxCode,@TCess,@TWeightType,@TCItemGroup,@TCItemCategory,@TStatus,@MachineName,@POS_Code,@Location,@Session,@Firm)";

                        }
                    }
                    else
                    {
                        query = @"INSERT INTO APOS_OrderBill_Combo_Master 
            (TransactionType,TCombo_Code, TCombo_Description, TCombo_Rate, TComboItemGroup, TItem_Code, TItem_Description,TUOM,TQuantity,TPrice_Breakup,TCTaxCode,TCess,TWeightType,TCItemGroup,TCItemCategory,TStatus,MachineName,POS_Code,Location,Session,Firm)
            VALUES (@TransactionType,@TCombo_Code, @TCombo_Description, @TCombo_Rate, @TComboItemGroup, @TItem_Code, @TItem_Description,@TUOM,@TQuantity,@TPrice_Breakup,@TCTaxCode,@TCess,@TWeightType,@TCItemGroup,@TCItemCategory,@TStatus,@MachineName,@POS_Code,@Location,@Session,@Firm)";

                    }
                    cmd = new SqlCommand(query, con);

                    // Group of the most recent header row seen; header rows come before their
                    // lines, so each line takes the group shown above it.
                    string cGroup = null;
                    foreach (DataGridViewRow row in dgvCONFIGCOMBO.Rows)
                    {
                        if (row.IsNewRow) continue;

                        // A header row only updates cGroup; it is never inserted.
                        if (row.ReadOnly && row.Cells[1].Value != null)
                        {
                            cGroup = row.Cells[1].Value.ToString();
                            continue;
                        }

                        if (row.Cells[0].Value != null && Convert.ToBoolean(row.Cells[0].Value))
                        {
                            // An unparsable or missing quantity or price is stored as 0 instead of
                            // stopping the save.
                            int qty = int.TryParse(row.Cells["Quantity"].Value?.ToString(), out int q) ? q : 0;
                            decimal rate = decimal.TryParse(row.Cells["Price_Breakup"].Value?.ToString(), out decimal r) ? r : 0;


                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@TransactionNo", otorderno);
                            cmd.Parameters.AddWithValue("@TransactionType", ottype);
                            cmd.Parameters.AddWithValue("@TCombo_Code", oicode);
                            cmd.Parameters.AddWithValue("@TCombo_Description", oiname);
                            // The same combo total goes on every inserted line.
                            cmd.Parameters.AddWithValue("@TCombo_Rate", total);
                            cmd.Parameters.AddWithValue("@TComboItemGroup", cGroup ?? "");
                            cmd.Parameters.AddWithValue("@TItem_Code", row.Cells["Item_Code"].Value?.ToString());
                            cmd.Parameters.AddWithValue("@TItem_Description", row.Cells["Item_Description"].Value?.ToString());
                            cmd.Parameters.AddWithValue("@TUOM", row.Cells["UOM"].Value?.ToString());
                            cmd.Parameters.AddWithValue("@TQuantity", qty);
                            cmd.Parameters.AddWithValue("@TPrice_Breakup", rate);
                            cmd.Parameters.AddWithValue("@TCTaxCode", row.Cells["CTaxCode"].Value?.ToString());
                            cmd.Parameters.AddWithValue("@TCess", row.Cells["Cess"].Value?.ToString());
                            cmd.Parameters.AddWithValue("@TWeightType", row.Cells["WeightType"].Value?.ToString());
                            cmd.Parameters.AddWithValue("@TCItemGroup", row.Cells["CItemGroup"].Value?.ToString());
                            cmd.Parameters.AddWithValue("@TCItemCategory", row.Cells["CItemCategory"].Value?.ToString());
                            cmd.Parameters.AddWithValue("@TStatus", "Active");
                            cmd.Parameters.AddWithValue("@MachineName", System.Environment.MachineName);
                            cmd.Parameters.AddWithValue("@POS_Code", otposcode);
                            cmd.Parameters.AddWithValue("@Location", otdefloc);
                            cmd.Parameters.AddWithValue("@Session", otsession);
                            cmd.Parameters.AddWithValue("@Firm", otfirm);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    con.Close();
                }
            }
            catch (SqlException sqe)
            {
                MessageBox.Show(sqe.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Form-level Escape handler; KeyPreview lets the form see the key even while the grid has
        /// focus. It closes without saving, re-enables the owner and clears the owner's code box so
        /// another item can be entered.
        /// </summary>
        private void COMBOITEMCONFIGURATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Owner.Enabled = true;
                quotationEstimate.txtCode.Text = "";
                quotationEstimate.txtCode.Focus();
                Close();
            }
        }
    }
}
