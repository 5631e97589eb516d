/*
 * Edits the order-type rate lines stored in APOS_OTRate for one item, POS code and firm, in a
 * borderless window placed at the lower right of the rightmost screen. The caller must run ODDATA
 * before the form loads, because the load handler and BINDPTRATE read the item code, UOM, POS code
 * and firm it stores. Loading fills the four combo boxes from the database and then fills the grid
 * through BINDPTRATE. btnADD_Click writes the editor values into the grid as a new or replaced
 * line, and dgvOTRATE_CellClick copies a line back into the editor. Deleting a saved line changes
 * the database at once, but added or edited lines reach it only when OK sends every grid row to
 * SP_OTRATE_MASTER; OK and Escape both call the owner's PassPTRATE, re-enable the Owner and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace POS
{
    /// <summary>
    /// Grid columns are read by index throughout: 0 delete icon, 1 hidden OT_Id, 2 order/item type,
    /// 3 order type, 4 type, 5 rate, 6 UOM, 7 purchase tax, 8 purchase cost.
    /// </summary>
    public class PLATFORMITEMRATE : Form
    {
        /// <summary>
        /// Replaced in each constructor by a connection built from the connection string that dlac
        /// creates.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataSet dsOTINFO;
        DataLAccess dlac = new DataLAccess();
        ItemMaster ownerForm;
        ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Item context copied from the owner's controls by ODDATA; every query and save filters or
        /// tags rows with these values.
        /// </summary>
        private string oticode, otuom,otposcode,otfirm;
        private bool chkSelfDepreciation;
        /// <summary>
        /// Index of the unbound grid row that btnADD_Click has just appended.
        /// </summary>
        private int row;
        /// <summary>
        /// OT_Id of the stored line being deleted.
        /// </summary>
        private int id;
        /// <summary>
        /// Index of the grid line whose order/item type and order type match the editor; -1 means
        /// no match, so btnADD_Click appends instead of overwriting.
        /// </summary>
        int rowindex = -1;

        private IContainer components = null;
        private Label label1;
        private TextBox txtRATE;
        private ComboBox cmbORDERTYPE;
        private Label label2;
        private Label label3;
        private DataGridView dgvOTRATE;
        private Button btnOK;
        private Button btnADD;
        private Label label4;
        private Label lbltype;
        private ComboBox cmbORDERITEMTYPE;
        private Label label5;
        private Label label24;
        private ComboBox cmbPurcTax;
        private Label label8;
        private TextBox txtPCost;
        private Label label48;
        private TextBox txtLPCost;
        private ComboBox cmbUOM;
        private Label label14;
        private DataGridViewImageColumn Column4;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column7;

        public PLATFORMITEMRATE()
        {
        dlac.CreateConnection();
        con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only this constructor sets ownerForm, which btnOK_Click and the Escape key call
        /// PassPTRATE on.
        /// </summary>
        public PLATFORMITEMRATE(ItemMaster ownerForm)
        {
            this.ownerForm = ownerForm;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad, so the window is already positioned when the Load handlers
            // run.
            this.PlaceLowerRight();
            base.OnLoad(e);
        }
        /// <summary>
        /// Picks the screen whose working area reaches furthest right and aligns the form's
        /// bottom-right corner with that area's bottom-right corner.
        /// </summary>
        private void PlaceLowerRight()
        {
            //Determine "rightmost" screen
            Screen rightmost = Screen.AllScreens[0];
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.Right > rightmost.WorkingArea.Right)
                    rightmost = screen;
            }

            this.Left = rightmost.WorkingArea.Right - this.Width;
            this.Top = rightmost.WorkingArea.Bottom - this.Height;
        }
        /// <summary>
        /// Copies the owner's current values rather than keeping the controls, so later edits on
        /// the owner form do not reach this form.
        /// </summary>
        public void ODDATA(string frmname, TextBox icode, TextBox iname, ComboBox cmbUOM, CheckBox chkSD,ComboBox pcode,string fm)
        {
            oticode = icode.Text;
            label3.Text = "Item Code : " + oticode;
            label4.Text = "Item Name :" + iname.Text;
            otuom = cmbUOM.Text.Trim();
            chkSelfDepreciation = chkSD.Checked;
            otposcode = pcode.Text;
            otfirm = fm;
        }
        private void PLATFORMITEMRATE_Load(object sender, EventArgs e)
        {
            try
            {
                // The UOM list can be changed only when the owner's checkbox was ticked.
                cmbUOM.Enabled = chkSelfDepreciation == true? true: false;

                string sql = "select Order_Type from AUTO_ORDERTYPE where IsOnItem=@IsOnItem";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@IsOnItem", 1);
                ds = new DataSet();
                da.Fill(ds, "AUTO_ORDERTYPE");

                if (ds.Tables["AUTO_ORDERTYPE"].Rows.Count > 0)
                {
                    // Setting DataSource raises TextChanged on this box, so
                    // cmbORDERITEMTYPE_TextChanged queries the database during load as well.
                    cmbORDERITEMTYPE.DataSource = ds.Tables["AUTO_ORDERTYPE"];
                    cmbORDERITEMTYPE.DisplayMember = "Order_Type";
                    // Left blank so the user must pick an order/item type.
                    cmbORDERITEMTYPE.SelectedIndex = -1;
                }

                string sql1 = "select Order_Type from AUTO_ORDERTYPE where IsOnItem=@IsOnItem and Type=@Type order by Order_Id";
                da = new SqlDataAdapter(sql1, con);
                da.SelectCommand.Parameters.AddWithValue("@IsOnItem", 1);
                da.SelectCommand.Parameters.AddWithValue("@Type", "ORDER");
                ds = new DataSet();
                da.Fill(ds, "AUTO_ORDERTYPE");

                if (ds.Tables["AUTO_ORDERTYPE"].Rows.Count > 0)
                {
                    cmbORDERTYPE.DataSource = ds.Tables["AUTO_ORDERTYPE"];
                    cmbORDERTYPE.DisplayMember = "Order_Type";
                    // Defaults to the first ORDER-type row by Order_Id.
                    cmbORDERTYPE.SelectedIndex = 0;
                }

                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMUOM");
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbUOM.DataSource = ds.Tables[0];
                    cmbUOM.DisplayMember = "UOM_Code";
                    cmbUOM.SelectedIndex = -1;
                }
                // Restores the owner's UOM after binding; this runs even when the UOM list came
                // back empty.
                cmbUOM.Text = otuom;
               

                // Only tax structures with the active status are offered.
                string sql3 = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                da = new SqlDataAdapter(sql3, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Tax_Structure");

                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    cmbPurcTax.DataSource = ds.Tables["APOS_Tax_Structure"];
                    cmbPurcTax.DisplayMember = "Tax_Structure_Code";
                    cmbPurcTax.SelectedIndex = -1;
                }

                BINDPTRATE();

                cmbORDERTYPE.Focus();
            }
            catch (SqlException sqlError)
            {
                MessageBox.Show(sqlError.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                con.Close();
            }
        }
        void BINDPTRATE()
        {
            try
            {
                // Cleared first so that when the item has no stored lines the grid stays unbound
                // and btnADD_Click adds rows directly.
                dgvOTRATE.DataSource = null;
                string sql = "select OT_Id,OIT_Type,OT_Type,OI_Type,OT_UOM,OT_Rate,OT_PurGST,OT_PurCost from APOS_OTRate where OT_ICode=@OT_ICode and OT_POSCode=@OT_POSCode and OT_Firm=@OT_Firm order by OT_Id";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@OT_ICode", oticode);
                da.SelectCommand.Parameters.AddWithValue("@OT_POSCode", otposcode);
                da.SelectCommand.Parameters.AddWithValue("@OT_Firm", otfirm);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Columns come from the designer; binding by DataPropertyName lets the SQL
                    // column order (UOM before rate) differ from the grid order (rate before UOM).
                    dgvOTRATE.AutoGenerateColumns = false;
                    dgvOTRATE.Columns[1].Name = "OT_Id";
                    dgvOTRATE.Columns[1].DataPropertyName = "OT_Id";
                    dgvOTRATE.Columns[2].Name = "OIT_Type";
                    dgvOTRATE.Columns[2].DataPropertyName = "OIT_Type";
                    dgvOTRATE.Columns[3].Name = "OT_Type";
                    dgvOTRATE.Columns[3].DataPropertyName = "OT_Type";
                    dgvOTRATE.Columns[4].Name = "OI_Type";
                    dgvOTRATE.Columns[4].DataPropertyName = "OI_Type";
                    dgvOTRATE.Columns[5].Name = "OT_Rate";
                    dgvOTRATE.Columns[5].DataPropertyName = "OT_Rate";
                    dgvOTRATE.Columns[6].Name = "OT_UOM";
                    dgvOTRATE.Columns[6].DataPropertyName = "OT_UOM";
                    dgvOTRATE.Columns[7].Name = "OT_PurGST";
                    dgvOTRATE.Columns[7].DataPropertyName = "OT_PurGST";
                    dgvOTRATE.Columns[8].Name = "OT_PurCost";
                    dgvOTRATE.Columns[8].DataPropertyName = "OT_PurCost";
                    dgvOTRATE.DataSource = dt;
                    dgvOTRATE.ClearSelection();
                }
            }
            catch (SqlException sqlError)
            {
                MessageBox.Show(sqlError.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                con.Close();
            }
        }
        private void dgvOTRATE_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvOTRATE.ClearSelection();
        }
        private void cmbORDERTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(cmbORDERTYPE);
        }
        private void cmbORDERITEMTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(cmbORDERITEMTYPE);
        }
        /// <summary>
        /// Runs on every text change, including each keystroke and the reset in btnADD_Click; an
        /// unknown or empty value makes the type "ORDER".
        /// </summary>
        private void cmbORDERITEMTYPE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string sql = "select Type from AUTO_ORDERTYPE where Order_Type=@Order_Type";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Order_Type", cmbORDERITEMTYPE.Text.Trim());
                dsOTINFO = new DataSet();
                da.Fill(dsOTINFO, "AUTO_ORDERTYPE");

                if (dsOTINFO.Tables["AUTO_ORDERTYPE"].Rows.Count > 0)
                {
                    // The hidden lbltype holds the type that btnADD_Click stores in column 4 and
                    // OI_Type.
                    lbltype.Text = dsOTINFO.Tables["AUTO_ORDERTYPE"].Rows[0]["Type"].ToString();
                }
                else
                {
                    lbltype.Text = "ORDER";
                }
            }
            catch (SqlException sqlError)
            {
                MessageBox.Show(sqlError.Message);
                return;
            }
            finally
            {
                con.Close();
            }
        }
        private void btnADD_Click(object sender, EventArgs e)
        {
            // Each failed check shows a tooltip on the field, focuses it and returns before the
            // grid is touched; the KeyPress handlers hide these tooltips.
            if (string.IsNullOrEmpty(cmbORDERITEMTYPE.Text.Trim()))
            {
                toolTip.ToolTipTitle = "Empty";
                toolTip.Show("Order/Item Type Shouldn't Empty", cmbORDERITEMTYPE);
                cmbORDERITEMTYPE.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cmbORDERTYPE.Text.Trim()))
            {
                toolTip.ToolTipTitle = "Empty";
                toolTip.Show("Order Type Shouldn't Empty", cmbORDERTYPE);
                cmbORDERTYPE.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtRATE.Text.Trim()))
            {
                toolTip.ToolTipTitle = "Empty";
                toolTip.Show("Rate Shouldn't Empty", txtRATE);
                txtRATE.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cmbUOM.Text.Trim()))
            {
                toolTip.ToolTipTitle = "Empty";
                toolTip.Show("UOM Shouldn't Empty", cmbUOM);
                cmbUOM.Focus();
                return;
            }
            decimal parsedValue;
            // Rate must parse as a decimal, so a lone "." is refused here.
            if (!decimal.TryParse(txtRATE.Text.Trim(), out parsedValue))
            {
                toolTip.ToolTipTitle = "Invalid";
                toolTip.Show("Rate Should Be A Number", txtRATE);
                txtRATE.Focus();
                return;
            }
            // Purchase cost is optional; only non-empty text has to parse.
            if (txtPCost.Text.Trim().Length > 0 && !decimal.TryParse(txtPCost.Text.Trim(), out parsedValue))
            {
                toolTip.ToolTipTitle = "Invalid";
                toolTip.Show("Pur. Cost Should Be A Number", txtPCost);
                txtPCost.Focus();
                return;
            }

            rowindex = -1;
            // A line is keyed by order/item type plus order type; if several match, the last one
            // wins.
            foreach (DataGridViewRow row in dgvOTRATE.Rows)
            {
                if (row.Cells[2].FormattedValue.ToString().Equals(cmbORDERITEMTYPE.Text.Trim()) && row.Cells[3].FormattedValue.ToString().Equals(cmbORDERTYPE.Text.Trim()))
                {
                    rowindex = row.Index;
                }
            }
            if (rowindex == -1)
            {
                // The grid is unbound when BINDPTRATE found no stored lines, so rows go in
                // directly; otherwise they must go into the bound DataTable.
                if (dgvOTRATE.DataSource == null)
                {
                    dgvOTRATE.Rows.Add();
                    row = dgvOTRATE.Rows.Count - 1;
                    dgvOTRATE[2, row].Value = cmbORDERITEMTYPE.Text.Trim();
                    dgvOTRATE[3, row].Value = cmbORDERTYPE.Text.Trim();
                    dgvOTRATE[4, row].Value = lbltype.Text;
                    dgvOTRATE[5, row].Value = txtRATE.Text.Trim();
                    dgvOTRATE[6, row].Value = cmbUOM.Text.Trim();
                    // An empty purchase tax is stored as "NT", the same default btnOK_Click
                    // applies.
                    dgvOTRATE[7, row].Value = string.IsNullOrEmpty(cmbPurcTax.Text.Trim()) ? "NT" : cmbPurcTax.Text.Trim();
                    // Empty cost becomes 0.00; for example, "12.5" is stored as 12.5 and "" as
                    // 0.00.
                    dgvOTRATE[8, row].Value = Convert.ToInt32(txtPCost.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtPCost.Text.Trim()) : 0.00M;
                }
                else
                {
                    // The new DataRow leaves OT_Id empty, which dgvOTRATE_CellContentClick treats
                    // as a line not yet saved.
                    DataTable dt = dgvOTRATE.DataSource as DataTable;
                    DataRow dr = dt.NewRow();
                    dr["OIT_Type"] = cmbORDERITEMTYPE.Text.Trim();
                    dr["OT_Type"] = cmbORDERTYPE.Text.Trim();
                    dr["OI_Type"] = lbltype.Text;
                    dr["OT_Rate"] = txtRATE.Text.Trim();
                    dr["OT_UOM"] = cmbUOM.Text.Trim();
                    dr["OT_PurGST"] = string.IsNullOrEmpty(cmbPurcTax.Text.Trim()) ? "NT" : cmbPurcTax.Text.Trim();
                    dr["OT_PurCost"] = Convert.ToInt32(txtPCost.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtPCost.Text.Trim()) : 0.00M;
                    dt.Rows.Add(dr);
                }
            }
            else
            {
                // Replacing keeps columns 1 to 3, so a stored line keeps its OT_Id and key.
                dgvOTRATE[4, rowindex].Value = lbltype.Text;
                dgvOTRATE[5, rowindex].Value = txtRATE.Text.Trim();
                dgvOTRATE[6, rowindex].Value = cmbUOM.Text.Trim();
                dgvOTRATE[7, rowindex].Value = string.IsNullOrEmpty(cmbPurcTax.Text.Trim()) ? "NT" : cmbPurcTax.Text.Trim();
                dgvOTRATE[8, rowindex].Value = Convert.ToInt32(txtPCost.Text.Trim().Length) > 0 ? Convert.ToDecimal(txtPCost.Text.Trim()) : 0.00M;
            }

            dgvOTRATE.ClearSelection();

            // UOM is not cleared, so it carries over to the next line; clearing the order/item
            // type resets lbltype to "ORDER" through TextChanged.
            cmbORDERITEMTYPE.Text = "";
            cmbORDERTYPE.Text = "";
            txtRATE.Text = "";
            cmbPurcTax.Text = "";
            txtPCost.Text = "";
            txtLPCost.Text = "";
            cmbORDERITEMTYPE.Focus();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dgvOTRATE.Rows.Count; i++)
                {
                    cmd = new SqlCommand("SP_OTRATE_MASTER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "1");
                    cmd.Parameters.AddWithValue("@OT_ICode", oticode);
                    cmd.Parameters.AddWithValue("@OIT_Type", dgvOTRATE.Rows[i].Cells[2].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@OT_Type", dgvOTRATE.Rows[i].Cells[3].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@OI_Type", dgvOTRATE.Rows[i].Cells[4].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@OT_Rate", dgvOTRATE.Rows[i].Cells[5].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@OT_UOM", dgvOTRATE.Rows[i].Cells[6].FormattedValue.ToString());
                    // Same defaults as btnADD_Click: empty tax becomes "NT", empty cost 0.00.
                    cmd.Parameters.AddWithValue("@OT_PurGST", (string.IsNullOrEmpty(dgvOTRATE.Rows[i].Cells[7].FormattedValue.ToString()) ? "NT" : dgvOTRATE.Rows[i].Cells[7].FormattedValue.ToString()));
                    cmd.Parameters.AddWithValue("@OT_PurCost", Convert.ToInt32(dgvOTRATE.Rows[i].Cells[8].FormattedValue.ToString().Length) > 0 ? Convert.ToDecimal(dgvOTRATE.Rows[i].Cells[8].FormattedValue.ToString()) : 0.00M);
                    cmd.Parameters.AddWithValue("@OT_POSCode", otposcode);
                    cmd.Parameters.AddWithValue("@OT_Firm", otfirm);
                    // The procedure's @result output must be declared for the call to match its
                    // signature.
                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                    // The connection is opened and closed around each row; if a row fails, the
                    // catch shows the message and rows already sent stay saved.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // Reached only after all rows succeed; ownerForm and Owner must both be set, or
                // the catch reports the error and the form stays open.
                ownerForm.PassPTRATE();
                this.Owner.Enabled = true;
                this.Close();
               
            }
            catch (SqlException sqlError)
            {
                MessageBox.Show(sqlError.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                con.Close();
            }
        }
        private void PLATFORMITEMRATE_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees these keys before the focused control.
            if(cmbORDERITEMTYPE.Focused == true)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    if (string.IsNullOrEmpty(cmbORDERITEMTYPE.Text.Trim()))
                    {
                        // Enter or Tab on an empty order/item type jumps to OK, so the user can
                        // finish without filling another line.
                        btnOK.Focus();
                    }
                    else
                    {
                        // SuppressKeyPress stops the Enter or Tab from also acting on the control
                        // before focus moves on.
                        e.SuppressKeyPress = true;
                        SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
            }
            else
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    e.SuppressKeyPress = true;
                    SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }
            // Escape closes the same way as OK but sends nothing to SP_OTRATE_MASTER.
            if (e.KeyCode == Keys.Escape)
            {
                ownerForm.PassPTRATE();
                this.Owner.Enabled = true;
                this.Close();
            }
        }
        private void dgvOTRATE_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 0 is the delete icon column.
                if (e.ColumnIndex == 0)
                {
                    // Empty OT_Id means the line exists only in the grid, so it is removed
                    // locally.
                    if (string.IsNullOrEmpty(dgvOTRATE.Rows[e.RowIndex].Cells[1].FormattedValue.ToString()))
                    {
                        dgvOTRATE.Rows.RemoveAt(e.RowIndex);
                    }
                    else
                    {
                        id = Convert.ToInt32(dgvOTRATE.Rows[e.RowIndex].Cells[1].Value);
                        // Fill executes this DELETE through the adapter's select command; the
                        // OT_Id is combined with the item, POS code and firm filters.
                        da = new SqlDataAdapter("delete from APOS_OTRate where OT_Id = @OT_Id and OT_ICode=@OT_ICode and OT_POSCode=@OT_POSCode and OT_Firm=@OT_Firm", con);
                        da.SelectCommand.Parameters.AddWithValue("@OT_Id", id.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@OT_ICode", oticode);
                        da.SelectCommand.Parameters.AddWithValue("@OT_POSCode", otposcode);
                        da.SelectCommand.Parameters.AddWithValue("@OT_Firm", otfirm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Reloading shows only stored lines, so lines added but not yet saved with
                        // OK leave the grid.
                        BINDPTRATE();
                    }
                }
            }
            catch (SqlException sqlError)
            {
                MessageBox.Show(sqlError.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                con.Close();
            }
        }
        private void dgvOTRATE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex below 0 is the header row; only clicks on the two key columns load a line
            // into the editor.
            if (e.RowIndex >= 0 && (e.ColumnIndex == 2 || e.ColumnIndex == 3))
            {
                cmbORDERITEMTYPE.Text = dgvOTRATE.Rows[e.RowIndex].Cells[2].FormattedValue.ToString();
                cmbORDERTYPE.Text = dgvOTRATE.Rows[e.RowIndex].Cells[3].FormattedValue.ToString();
                lbltype.Text =        dgvOTRATE.Rows[e.RowIndex].Cells[4].FormattedValue.ToString();
                txtRATE.Text =        dgvOTRATE.Rows[e.RowIndex].Cells[5].FormattedValue.ToString();
                cmbUOM.Text =         dgvOTRATE.Rows[e.RowIndex].Cells[6].FormattedValue.ToString();
                cmbPurcTax.Text =     dgvOTRATE.Rows[e.RowIndex].Cells[7].FormattedValue.ToString();
                txtPCost.Text =       dgvOTRATE.Rows[e.RowIndex].Cells[8].FormattedValue.ToString();
            }
        }
        /// <summary>
        /// Accepts digits, control keys such as Backspace, and one decimal point; a second "." is
        /// swallowed.
        /// </summary>
        private void txtRATE_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtRATE);
            if (e.KeyChar == '.')
            {
                if (txtRATE.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }
        private void txtRATE_Leave(object sender, EventArgs e)
        {
            // An empty rate becomes "0", which then passes the checks in btnADD_Click.
            if(string.IsNullOrEmpty(txtRATE.Text.Trim()))
            {
                txtRATE.Text = "0";
            }
        }
        private void cmbPurcTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing every key makes the tax box selectable from its list only.
            e.Handled = true;
        }
        private void txtPCost_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPCost.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Fills the read-only landed cost from purchase cost and tax; an empty cost becomes "0"
        /// without updating the landed cost.
        /// </summary>
        private void txtPCost_Leave(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtPCost.Text.Trim()))
                {
                    txtPCost.Text = "0";
                }
                else
                {
                    if (!string.IsNullOrEmpty(txtPCost.Text.Trim()))
                    {
                        if (!string.IsNullOrEmpty(cmbPurcTax.Text.Trim()))
                        {
                            // "NT" copies the cost unchanged, as does an empty tax box.
                            if (cmbPurcTax.Text.Trim().Equals("NT"))
                            {
                                txtLPCost.Text = txtPCost.Text.Trim();
                            }
                            else
                            {
                                string tax = System.Text.RegularExpressions.Regex.Match(cmbPurcTax.Text.Trim(), @"\d+").Value;
                                // For example, cost 100 with a tax code whose first digits are 18
                                // gives 100 + 100 * 18 / 100 = 118.00.
                                txtLPCost.Text = (Convert.ToDouble(txtPCost.Text.Trim()) + ((Convert.ToDouble(txtPCost.Text.Trim()) * Convert.ToDouble(tax)) / 100)).ToString("0.00");
                            }
                        }
                        else
                        {
                            txtLPCost.Text = txtPCost.Text.Trim();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; the order of Columns.AddRange fixes the grid indices used throughout,
        /// and KeyPreview must stay on for the form's KeyDown handler to see Enter, Tab and Escape.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PLATFORMITEMRATE));
            this.label1 = new Label();
            this.txtRATE = new TextBox();
            this.cmbORDERTYPE = new ComboBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.dgvOTRATE = new DataGridView();
            this.Column4 = new DataGridViewImageColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.btnOK = new Button();
            this.btnADD = new Button();
            this.label4 = new Label();
            this.lbltype = new Label();
            this.cmbORDERITEMTYPE = new ComboBox();
            this.label5 = new Label();
            this.label24 = new Label();
            this.cmbPurcTax = new ComboBox();
            this.label8 = new Label();
            this.txtPCost = new TextBox();
            this.label48 = new Label();
            this.txtLPCost = new TextBox();
            this.cmbUOM = new ComboBox();
            this.label14 = new Label();
            ((ISupportInitialize)(this.dgvOTRATE)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(2, 73);
            this.label1.Name = "label1";
            this.label1.Size = new Size(112, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Order/Item Type";
            // 
            // txtRATE
            // 
            this.txtRATE.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtRATE.Location = new Point(269, 99);
            this.txtRATE.MaxLength = 12;
            this.txtRATE.Name = "txtRATE";
            this.txtRATE.Size = new Size(104, 26);
            this.txtRATE.TabIndex = 3;
            this.txtRATE.KeyPress += new KeyPressEventHandler(this.txtRATE_KeyPress);
            this.txtRATE.Leave += new EventHandler(this.txtRATE_Leave);
            // 
            // cmbORDERTYPE
            // 
            this.cmbORDERTYPE.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbORDERTYPE.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbORDERTYPE.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbORDERTYPE.FormattingEnabled = true;
            this.cmbORDERTYPE.Location = new Point(137, 99);
            this.cmbORDERTYPE.MaxLength = 25;
            this.cmbORDERTYPE.Name = "cmbORDERTYPE";
            this.cmbORDERTYPE.Size = new Size(130, 26);
            this.cmbORDERTYPE.TabIndex = 2;
            this.cmbORDERTYPE.KeyPress += new KeyPressEventHandler(this.cmbORDERTYPE_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(267, 73);
            this.label2.Name = "label2";
            this.label2.Size = new Size(36, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "Rate";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Purple;
            this.label3.Location = new Point(15, 5);
            this.label3.Name = "label3";
            this.label3.Size = new Size(79, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "Item Code :";
            // 
            // dgvOTRATE
            // 
            this.dgvOTRATE.AllowUserToAddRows = false;
            this.dgvOTRATE.AllowUserToDeleteRows = false;
            this.dgvOTRATE.AllowUserToResizeRows = false;
            this.dgvOTRATE.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvOTRATE.BackgroundColor = Color.FromArgb(255, 255, 192);
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(192, 255, 255);
            dataGridViewCellStyle1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvOTRATE.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOTRATE.ColumnHeadersHeight = 34;
            this.dgvOTRATE.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOTRATE.Columns.AddRange(new DataGridViewColumn[] {
            this.Column4,
            this.Column1,
            this.Column2,
            this.Column6,
            this.Column5,
            this.Column3,
            this.Column9,
            this.Column8,
            this.Column7});
            this.dgvOTRATE.EnableHeadersVisualStyles = false;
            this.dgvOTRATE.Location = new Point(4, 163);
            this.dgvOTRATE.Name = "dgvOTRATE";
            this.dgvOTRATE.RowHeadersWidth = 25;
            this.dgvOTRATE.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvOTRATE.Size = new Size(543, 203);
            this.dgvOTRATE.TabIndex = 9;
            this.dgvOTRATE.TabStop = false;
            this.dgvOTRATE.CellClick += new DataGridViewCellEventHandler(this.dgvOTRATE_CellClick);
            this.dgvOTRATE.CellContentClick += new DataGridViewCellEventHandler(this.dgvOTRATE_CellContentClick);
            this.dgvOTRATE.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvOTRATE_DataBindingComplete);
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Delete";
            this.Column4.Image = Properties.Resources.delete_dgv_icon;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = DataGridViewTriState.True;
            this.Column4.Width = 60;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "OT ID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Order/Item Type";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 130;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Order Type";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 105;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Type";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 75;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Rate";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "UOM";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 65;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Pur. GST";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 80;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Pur. Cost";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 80;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(255, 192, 128);
            this.btnOK.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(472, 368);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 34);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnADD
            // 
            this.btnADD.BackColor = Color.LightSkyBlue;
            this.btnADD.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnADD.ForeColor = Color.Black;
            this.btnADD.Location = new Point(471, 124);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new Size(77, 35);
            this.btnADD.TabIndex = 8;
            this.btnADD.Text = "ADD";
            this.btnADD.UseVisualStyleBackColor = false;
            this.btnADD.Click += new EventHandler(this.btnADD_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Purple;
            this.label4.Location = new Point(15, 29);
            this.label4.Name = "label4";
            this.label4.Size = new Size(84, 18);
            this.label4.TabIndex = 8;
            this.label4.Text = "Item Name :";
            // 
            // lbltype
            // 
            this.lbltype.AutoSize = true;
            this.lbltype.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbltype.ForeColor = Color.Purple;
            this.lbltype.Location = new Point(20, 49);
            this.lbltype.Name = "lbltype";
            this.lbltype.Size = new Size(11, 18);
            this.lbltype.TabIndex = 9;
            this.lbltype.Text = " ";
            this.lbltype.Visible = false;
            // 
            // cmbORDERITEMTYPE
            // 
            this.cmbORDERITEMTYPE.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbORDERITEMTYPE.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbORDERITEMTYPE.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbORDERITEMTYPE.FormattingEnabled = true;
            this.cmbORDERITEMTYPE.Location = new Point(5, 99);
            this.cmbORDERITEMTYPE.MaxLength = 25;
            this.cmbORDERITEMTYPE.Name = "cmbORDERITEMTYPE";
            this.cmbORDERITEMTYPE.Size = new Size(130, 26);
            this.cmbORDERITEMTYPE.TabIndex = 1;
            this.cmbORDERITEMTYPE.TextChanged += new EventHandler(this.cmbORDERITEMTYPE_TextChanged);
            this.cmbORDERITEMTYPE.KeyPress += new KeyPressEventHandler(this.cmbORDERITEMTYPE_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(134, 73);
            this.label5.Name = "label5";
            this.label5.Size = new Size(77, 18);
            this.label5.TabIndex = 11;
            this.label5.Text = "Order Type";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = Color.Black;
            this.label24.Location = new Point(2, 133);
            this.label24.Name = "label24";
            this.label24.Size = new Size(55, 18);
            this.label24.TabIndex = 88;
            this.label24.Text = "Pur. Tax";
            // 
            // cmbPurcTax
            // 
            this.cmbPurcTax.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbPurcTax.FormattingEnabled = true;
            this.cmbPurcTax.Location = new Point(58, 129);
            this.cmbPurcTax.Name = "cmbPurcTax";
            this.cmbPurcTax.Size = new Size(85, 26);
            this.cmbPurcTax.TabIndex = 5;
            this.cmbPurcTax.KeyPress += new KeyPressEventHandler(this.cmbPurcTax_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(145, 133);
            this.label8.Name = "label8";
            this.label8.Size = new Size(62, 18);
            this.label8.TabIndex = 87;
            this.label8.Text = "Pur. Cost";
            // 
            // txtPCost
            // 
            this.txtPCost.BackColor = SystemColors.ButtonHighlight;
            this.txtPCost.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtPCost.Location = new Point(207, 129);
            this.txtPCost.Margin = new Padding(3, 4, 3, 4);
            this.txtPCost.MaxLength = 12;
            this.txtPCost.Name = "txtPCost";
            this.txtPCost.Size = new Size(88, 26);
            this.txtPCost.TabIndex = 6;
            this.txtPCost.TextAlign = HorizontalAlignment.Right;
            this.txtPCost.KeyPress += new KeyPressEventHandler(this.txtPCost_KeyPress);
            this.txtPCost.Leave += new EventHandler(this.txtPCost_Leave);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = Color.Black;
            this.label48.Location = new Point(297, 133);
            this.label48.Name = "label48";
            this.label48.Size = new Size(89, 18);
            this.label48.TabIndex = 120;
            this.label48.Text = "Pur. Cost (LP)";
            // 
            // txtLPCost
            // 
            this.txtLPCost.BackColor = SystemColors.ButtonHighlight;
            this.txtLPCost.Enabled = false;
            this.txtLPCost.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtLPCost.Location = new Point(386, 129);
            this.txtLPCost.Margin = new Padding(3, 4, 3, 4);
            this.txtLPCost.MaxLength = 12;
            this.txtLPCost.Name = "txtLPCost";
            this.txtLPCost.Size = new Size(83, 26);
            this.txtLPCost.TabIndex = 7;
            this.txtLPCost.TabStop = false;
            this.txtLPCost.TextAlign = HorizontalAlignment.Right;
            // 
            // cmbUOM
            // 
            this.cmbUOM.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbUOM.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbUOM.BackColor = Color.White;
            this.cmbUOM.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbUOM.FormattingEnabled = true;
            this.cmbUOM.Location = new Point(375, 99);
            this.cmbUOM.Margin = new Padding(3, 4, 3, 4);
            this.cmbUOM.Name = "cmbUOM";
            this.cmbUOM.Size = new Size(94, 26);
            this.cmbUOM.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = Color.Black;
            this.label14.Location = new Point(372, 73);
            this.label14.Name = "label14";
            this.label14.Size = new Size(41, 18);
            this.label14.TabIndex = 122;
            this.label14.Text = "UOM";
            // 
            // PLATFORMITEMRATE
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(551, 406);
            this.Controls.Add(this.cmbUOM);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.txtLPCost);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.cmbPurcTax);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtPCost);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbORDERITEMTYPE);
            this.Controls.Add(this.lbltype);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgvOTRATE);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbORDERTYPE);
            this.Controls.Add(this.txtRATE);
            this.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PLATFORMITEMRATE";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ITEM RATE";
            this.Load += new EventHandler(this.PLATFORMITEMRATE_Load);
            this.KeyDown += new KeyEventHandler(this.PLATFORMITEMRATE_KeyDown);
            ((ISupportInitialize)(this.dgvOTRATE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
