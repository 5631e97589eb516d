/*
 * Lets the user pick items of one firm and location, edit each row's sale rate, purchase rate and
 * purchase GST code in a grid, write the checked rows back to APOS_OTRATE, and copy checked items
 * to the web-menu database. Load must run first: it reads firm and session from the owner's title,
 * fills the category, location and tax-code lists, inserts the Pur. GST combo column at index 7
 * and binds the grid through ILOCBIND. Each filter (code, description, category, location, status)
 * reruns a join of APOS_Item_Master and APOS_OTRATE and rebinds grid columns 1 to 7 by index.
 * Every handler reuses the shared con, da, ds and dt fields, and the save and push handlers walk
 * the grid rows and act on those whose column 0 checkbox is set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Net;

namespace POS
{
    public partial class EditBulkProductMenu : Form
    {
        /// <summary>
        /// Replaced in the constructor. Handlers open and close it around single commands, and
        /// SqlDataAdapter.Fill opens and closes it on its own when it is closed, so it must be
        /// closed before any explicit Open.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Built anew on every push click from the DataMYSWebMenuAccess connection string; it
        /// carries only the delete and insert commands against RENRIRELRESTRO.
        /// </summary>
        private SqlConnection mswebmenucon;
        /// <summary>
        /// Scratch fields that each handler overwrites; only dt outlives a handler, as the
        /// DataTable the grid is currently bound to.
        /// </summary>
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataTable dt;

        /// <summary>
        /// The text box that edits the current Sale Rate or Pur. Rate cell, kept so
        /// Column1_KeyPress can read the text typed so far.
        /// </summary>
        private TextBox tb;
        /// <summary>
        /// Set for one row at a time in btnOk_Click, and 0 when the cell is null or empty.
        /// </summary>
        public double getPurRate, getSaleRate;
        public string cell1, getPurGST, firm, session;
        int count;

        /// <summary>
        /// dlac.CreateConnection must run before its SqlCon connection string is copied into con,
        /// and both happen before InitializeComponent wires the event handlers.
        /// </summary>
        public EditBulkProductMenu()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Keeps the form in place, centered as the designer sets StartPosition, by dropping only
        /// the move system command.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112) // WM_SYSCOMMAND
            {
                // Windows reserves the four low bits of WParam, so they are masked off before the
                // command code is compared.
                if ((m.WParam.ToInt32() & 0xFFF0) == 61456) // SC_MOVE
                    return; // The form cannot be moved
            }
            // Every other message, including other system commands such as minimize or close, goes
            // to the default handling.
            base.WndProc(ref m);
        }
        /// <summary>
        /// Needs an Owner, because the firm and session come from the owner's window title; with no
        /// owner, Owner.Text throws and the general catch shows its message, leaving the lists and
        /// grid empty.
        /// </summary>
        private void set_openingBalance_Load(object sender, EventArgs e)
        {
            try
            {
                string title = Owner.Text;
                // If the title has no "--", IndexOf returns -1 and the +1 makes the substring the
                // whole title.
                string subtitle = title.Substring(title.IndexOf("--") + 1);
                // Takes the first digits-dash-digits run after that point; for a subtitle "-5-6
                // x", session becomes "5-6", and with no match it becomes an empty string.
                Regex r = new Regex(@"(\d+)[-](\d+)");
                Match s = r.Match(subtitle);
                session = s.Value;

                //to get FIRM Name in bulk product menu
                string pattern = @"->(.*?)-@-";
                Match link = Regex.Match(title, pattern);
                firm = link.Groups[1].Value.Trim();

                // With auto-generation off, binding a DataTable adds no extra columns, and the
                // designer columns pick their data through the DataPropertyName values set before
                // each bind.
                dgvSETOPNBAL.AutoGenerateColumns = false;

                string sqlcat = "select Item_Description from APOS_Item_Category_Master where Firm=@Firm";
                da = new SqlDataAdapter(sqlcat, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Item_Category_Master");
                if (ds.Tables["APOS_Item_Category_Master"].Rows.Count > 0)
                {
                    cmbCategory.DataSource = ds.Tables["APOS_Item_Category_Master"];
                    cmbCategory.DisplayMember = "Item_Description";
                    // Clears the selection that binding applies, so the box starts blank instead
                    // of showing the first category.
                    cmbCategory.SelectedIndex = -1;
                }

                // The list is built only when a default location exists for the firm; otherwise
                // cmbLocation stays unbound and every grid query filters on an empty location.
                string sqlloc = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(sqlloc, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string sqlallLoc = "select Location from APOS_DefaultLocation where Default_Set='False' and Firm=@Firm";
                    da = new SqlDataAdapter(sqlallLoc, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataSet ads = new DataSet();
                    con.Open();
                    da.Fill(ads, "APOS_DefaultLocation");
                    con.Close();

                    // The tables have no primary key, so Merge appends the non-default rows after
                    // the default one, which is why index 0 below is the default location.
                    ds.Tables[0].Merge(ads.Tables[0]);

                    // DisplayMember points at this added column, which each row fills with a copy
                    // of its Location value.
                    ds.Tables[0].Columns.Add("All Location", typeof(string));

                    foreach (DataRow row in ds.Tables[0].Rows) // Loop over the rows.
                    {
                        row["All Location"] = row["Location"].ToString();
                    }
                    foreach (DataRow row in ds.Tables[0].Rows) // Loop over the rows.
                    {
                        if (row["All Location"].ToString() == "")
                        {
                            row["All Location"] = row["Location"].ToString();
                        }
                    }

                    cmbLocation.DataSource = ds.Tables[0];
                    cmbLocation.DisplayMember = "All Location";
                    // Preselects the default location, which every later grid query and push reads
                    // through cmbLocation.Text.
                    cmbLocation.SelectedIndex = 0;
                }

                //Add Pur. GST Column

                DataGridViewComboBoxColumn PurGSTComboCol = new DataGridViewComboBoxColumn();

                // Index 7 places the tax-code column after Pur. Rate; the binding code and
                // btnOk_Click address it as Columns[7] and cells [7, i], which exist only after
                // this insert.
                dgvSETOPNBAL.Columns.Insert(7, PurGSTComboCol);

                PurGSTComboCol.Width = 85;
                PurGSTComboCol.HeaderText = "Pur. GST";
                PurGSTComboCol.FlatStyle = FlatStyle.Popup;

                // Only active tax structures are offered, sorted by code.
                string GSTGroup = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' order by Tax_Structure_Code";
                da = new SqlDataAdapter(GSTGroup, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Tax_Structure");

                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    PurGSTComboCol.DataSource = ds.Tables["APOS_Tax_Structure"];
                    PurGSTComboCol.DisplayMember = "Tax_Structure_Code";
                }

                // Also overrides the Automatic sort mode the designer gives the Select column, so
                // header clicks never reorder rows.
                foreach (DataGridViewColumn column in dgvSETOPNBAL.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // First grid fill, filtered only by the preselected location, the status "Y" set
                // in the designer, and firm.
                ILOCBIND();

            }
            catch (SqlException sa)
            { MessageBox.Show(sa.Message, "Error 72", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Error 76", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            { con.Close(); }
        }
        /// <summary>
        /// Runs on every keystroke. The LIKE pattern wraps the text in %, so it matches anywhere in
        /// the code: "12" finds "A120" and "312", and an empty box matches every code. When nothing
        /// matches, the grid keeps its previous rows because DataSource is not cleared first.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string getsql = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_OTRATE.OIT_TYPE,APOS_OTRATE.OT_TYPE,APOS_OTRATE.OT_Rate,APOS_OTRATE.OT_PurCost,APOS_OTRATE.OT_PurGST from APOS_Item_Master Inner Join APOS_OTRATE on APOS_Item_Master.Item_Code=APOS_OTRATE.OT_ICode and APOS_Item_Master.POS_Code=APOS_OTRATE.OT_POSCode and APOS_Item_Master.Firm=APOS_OTRATE.OT_Firm where APOS_Item_Master.Item_Code like @Code and APOS_Item_Master.Active=@Active and APOS_Item_Master.Location=@Location and APOS_Item_Master.Firm=@Firm";
                da = new SqlDataAdapter(getsql, con);
                da.SelectCommand.Parameters.AddWithValue("@Code", "%" + txtCode.Text.Trim() + "%");
                da.SelectCommand.Parameters.AddWithValue("@Active", cmbItemStatus.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Binds grid columns 1 to 7 to the seven selected fields in select order; the
                    // Name values are replaced too, but later code reaches cells by index, not by
                    // name.
                    dgvSETOPNBAL.AutoGenerateColumns = false;
                    dgvSETOPNBAL.Columns[1].Name = "Item_Code";
                    dgvSETOPNBAL.Columns[1].DataPropertyName = "Item_Code";

                    dgvSETOPNBAL.Columns[2].Name = "Description";
                    dgvSETOPNBAL.Columns[2].DataPropertyName = "Description";

                    dgvSETOPNBAL.Columns[3].Name = "OIT_TYPE";
                    dgvSETOPNBAL.Columns[3].DataPropertyName = "OIT_TYPE";

                    dgvSETOPNBAL.Columns[4].Name = "OT_TYPE";
                    dgvSETOPNBAL.Columns[4].DataPropertyName = "OT_TYPE";

                    dgvSETOPNBAL.Columns[5].Name = "OT_Rate";
                    dgvSETOPNBAL.Columns[5].DataPropertyName = "OT_Rate";

                    dgvSETOPNBAL.Columns[6].Name = "OT_PurCost";
                    dgvSETOPNBAL.Columns[6].DataPropertyName = "OT_PurCost";

                    dgvSETOPNBAL.Columns[7].Name = "OT_PurGST";
                    dgvSETOPNBAL.Columns[7].DataPropertyName = "OT_PurGST";

                    dgvSETOPNBAL.DataSource = dt;
                }
            }
            catch (SqlException sa)
            { MessageBox.Show(sa.Message, "Error 190", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Error 194", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        /// <summary>
        /// Same query and binding as the code search but matches the description; "tea" finds
        /// "Green Tea" and "Teapot", and the grid also keeps old rows when nothing matches.
        /// </summary>
        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string getsql = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_OTRATE.OIT_TYPE,APOS_OTRATE.OT_TYPE,APOS_OTRATE.OT_Rate,APOS_OTRATE.OT_PurCost,APOS_OTRATE.OT_PurGST from APOS_Item_Master Inner Join APOS_OTRATE on APOS_Item_Master.Item_Code=APOS_OTRATE.OT_ICode and APOS_Item_Master.POS_Code=APOS_OTRATE.OT_POSCode and APOS_Item_Master.Firm=APOS_OTRATE.OT_Firm where APOS_Item_Master.Description like @Description and APOS_Item_Master.Active=@Active and APOS_Item_Master.Location=@Location and APOS_Item_Master.Firm=@Firm";
                da = new SqlDataAdapter(getsql, con);
                da.SelectCommand.Parameters.AddWithValue("@Description", "%" + txtDescription.Text.Trim() + "%");
                da.SelectCommand.Parameters.AddWithValue("@Active", cmbItemStatus.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    dgvSETOPNBAL.AutoGenerateColumns = false;
                    dgvSETOPNBAL.Columns[1].Name = "Item_Code";
                    dgvSETOPNBAL.Columns[1].DataPropertyName = "Item_Code";

                    dgvSETOPNBAL.Columns[2].Name = "Description";
                    dgvSETOPNBAL.Columns[2].DataPropertyName = "Description";

                    dgvSETOPNBAL.Columns[3].Name = "OIT_TYPE";
                    dgvSETOPNBAL.Columns[3].DataPropertyName = "OIT_TYPE";

                    dgvSETOPNBAL.Columns[4].Name = "OT_TYPE";
                    dgvSETOPNBAL.Columns[4].DataPropertyName = "OT_TYPE";

                    dgvSETOPNBAL.Columns[5].Name = "OT_Rate";
                    dgvSETOPNBAL.Columns[5].DataPropertyName = "OT_Rate";

                    dgvSETOPNBAL.Columns[6].Name = "OT_PurCost";
                    dgvSETOPNBAL.Columns[6].DataPropertyName = "OT_PurCost";

                    dgvSETOPNBAL.Columns[7].Name = "OT_PurGST";
                    dgvSETOPNBAL.Columns[7].DataPropertyName = "OT_PurGST";

                    dgvSETOPNBAL.DataSource = dt;
                }
            }
            catch (SqlException sa)
            { MessageBox.Show(sa.Message, "Error 214", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Error 218", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            { con.Close(); }
        }
        /// <summary>
        /// For each checked row whose item exists in APOS_PurchaseMaster at the chosen location,
        /// writes the grid's sale rate, purchase rate and GST code into the APOS_OTRATE row keyed
        /// by item code, the two type columns and firm; checked rows without a purchase-master
        /// entry are skipped without notice. It then clears the filters and reloads the grid.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.dgvSETOPNBAL.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)this.dgvSETOPNBAL.Rows[i].Cells[0];
                    // Convert.ToBoolean turns a null cell, one never ticked since the last bind,
                    // into false.
                    if (Convert.ToBoolean(this.dgvSETOPNBAL.Rows[i].Cells[0].Value) == true)
                    {
                        cell1 = this.dgvSETOPNBAL.Rows[i].Cells[1].FormattedValue.ToString();
                        // Only whether a row exists matters here, so just HasRows is read from the
                        // reader.
                        con.Open();
                        string query = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Item_Code", cell1);
                        cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader sReader = null;
                        sReader = cmd.ExecuteReader();
                        bool hasRows = sReader != null && sReader.HasRows;
                        // Must close before the da.Fill and con.Open calls below, since opening an
                        // already open connection throws.
                        con.Close();
                        if (hasRows)
                        {
                            //to get sale rate input
                            if (dgvSETOPNBAL[5, i].Value != null && dgvSETOPNBAL[5, i].Value.ToString() != string.Empty)
                            { getSaleRate = Convert.ToDouble(dgvSETOPNBAL[5, i].Value); }
                            else
                            { getSaleRate = 0; }


                            //to get Purchase Rate Input
                            if (dgvSETOPNBAL[6, i].Value != null && dgvSETOPNBAL[6, i].Value.ToString() != string.Empty)
                            { getPurRate = Convert.ToDouble(dgvSETOPNBAL[6, i].Value); }
                            else
                            { getPurRate = 0; }

                            // Column 7 is the inserted Pur. GST combo; an empty cell is saved as
                            // "NT".
                            if (dgvSETOPNBAL[7, i].Value != null && dgvSETOPNBAL[7, i].Value.ToString() != string.Empty)
                            { getPurGST = dgvSETOPNBAL[7, i].Value.ToString(); }
                            else
                            { getPurGST = "NT"; }

                            // The existing row is looked up by the same four keys the update uses,
                            // so the update runs only when there is a row to change.
                            string getOtRate = "select OIT_Type from APOS_OTRATE where OT_ICode=@Item_Code and OIT_Type=@OIT_Type and OT_Type=@OT_Type and OT_Firm=@OT_Firm";
                            da = new SqlDataAdapter(getOtRate, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", cell1);
                            da.SelectCommand.Parameters.AddWithValue("@OIT_Type", dgvSETOPNBAL.Rows[i].Cells[3].FormattedValue.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@OT_Type", dgvSETOPNBAL.Rows[i].Cells[4].FormattedValue.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@OT_Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_OTRATE");
                            if (ds.Tables["APOS_OTRATE"].Rows.Count > 0)
                            {
                                string updaterate = "update APOS_OTRATE set OT_Rate=@OT_Rate,OT_PurCost=@OT_PurCost,OT_PurGST=@OT_PurGST where OT_ICode=@Item_Code and OIT_Type=@OIT_Type and OT_Type=@OT_Type and OT_Firm=@OT_Firm";
                                cmd = new SqlCommand(updaterate, con);
                                //Saleprice update
                                cmd.Parameters.AddWithValue("@OT_Rate", getSaleRate.ToString());
                                //PurPrice update
                                cmd.Parameters.AddWithValue("@OT_PurCost", getPurRate.ToString());
                                //PurGST Update
                                cmd.Parameters.AddWithValue("@OT_PurGST", getPurGST);

                                cmd.Parameters.AddWithValue("@Item_Code", cell1);
                                // Cells 3 and 4 are Weight Type and Order Type; with item code and
                                // firm they select exactly this grid row's rate record.
                                cmd.Parameters.AddWithValue("@OIT_Type", dgvSETOPNBAL.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@OT_Type", dgvSETOPNBAL.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@OT_Firm", firm);

                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                    }
                }
                // Unticks every row before the reset below rebinds the grid; the Select column is
                // unbound, so ticks never survive a rebind anyway.
                for (int i = 0; i < this.dgvSETOPNBAL.Rows.Count; i++)
                {
                    this.dgvSETOPNBAL.Rows[i].Cells[0].Value = false;
                }
                // Each of these three assignments raises its TextChanged handler and runs that
                // query, and ILOCBIND below then gives the final grid: every item for the location
                // and status.
                txtCode.Text = "";
                txtDescription.Text = "";
                cmbCategory.Text = "";
                // A radio button raises CheckedChanged only when its state changes, so both are
                // cleared here to let the next Select All or Deselect All click take effect.
                rbtnSelect.Checked = false;
                rbtnDeselect.Checked = false;

                ILOCBIND();


            }
            catch (SqlException sa)
            { MessageBox.Show(sa.Message, "Error 346", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Error 350", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            { con.Close(); }
        }
        /// <summary>
        /// Closes only after the user confirms with OK.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result == DialogResult.OK)
            { Close(); }
        }
        /// <summary>
        /// Clearing each box runs its search again; category, location and status keep their
        /// values. Load runs only before the form is first shown, so Hide and Show here do not
        /// reload the lists.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            txtCode.Text = "";
            txtDescription.Text = "";
            this.Hide();
            this.Show();

        }
        /// <summary>
        /// Lets through only digits and control keys such as Backspace, so a decimal point is
        /// refused.
        /// </summary>
        private void txtSETOPNBAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void cmbCategory_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Acts only when the button becomes checked, and ticks column 0 on every row now in the
        /// grid; rows from a later rebind start unticked.
        /// </summary>
        private void rbtnSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnSelect.Checked)
            {
                for (int i = 0; i < this.dgvSETOPNBAL.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)this.dgvSETOPNBAL.Rows[i].Cells[0];

                    this.dgvSETOPNBAL.Rows[i].Cells[0].Value = true;
                }
            }
        }

        /// <summary>
        /// Acts only when the button becomes checked, and unticks column 0 on every row now in the
        /// grid.
        /// </summary>
        private void rbtnDeselect_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnDeselect.Checked)
            {
                for (int i = 0; i < this.dgvSETOPNBAL.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)this.dgvSETOPNBAL.Rows[i].Cells[0];

                    this.dgvSETOPNBAL.Rows[i].Cells[0].Value = false;
                }
            }
        }

        /// <summary>
        /// Runs after every bind so no row looks selected when the new results appear.
        /// </summary>
        private void dgvSETOPNBAL_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSETOPNBAL.ClearSelection();
        }
        /// <summary>
        /// Unlike the code and description searches, this clears the grid first, so a category with
        /// no items leaves it empty. The category must match exactly, and because the box suggests
        /// as the user types, each keystroke runs the query.
        /// </summary>
        private void cmbCategory_TextChanged(object sender, EventArgs e)
        {
            try
            {
                dgvSETOPNBAL.DataSource = null;

                string catsql = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_OTRATE.OIT_TYPE,APOS_OTRATE.OT_TYPE,APOS_OTRATE.OT_Rate,APOS_OTRATE.OT_PurCost,APOS_OTRATE.OT_PurGST from APOS_Item_Master Inner Join APOS_OTRATE on APOS_Item_Master.Item_Code=APOS_OTRATE.OT_ICode and APOS_Item_Master.POS_Code=APOS_OTRATE.OT_POSCode and APOS_Item_Master.Firm=APOS_OTRATE.OT_Firm where APOS_Item_Master.Location=@Location and APOS_Item_Master.Active=@Active and APOS_Item_Master.Item_Category=@Category and APOS_Item_Master.Firm=@Firm";
                da = new SqlDataAdapter(catsql, con);
                da.SelectCommand.Parameters.AddWithValue("@Active", cmbItemStatus.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Category", cmbCategory.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    dgvSETOPNBAL.AutoGenerateColumns = false;
                    dgvSETOPNBAL.Columns[1].Name = "Item_Code";
                    dgvSETOPNBAL.Columns[1].DataPropertyName = "Item_Code";

                    dgvSETOPNBAL.Columns[2].Name = "Description";
                    dgvSETOPNBAL.Columns[2].DataPropertyName = "Description";

                    dgvSETOPNBAL.Columns[3].Name = "OIT_TYPE";
                    dgvSETOPNBAL.Columns[3].DataPropertyName = "OIT_TYPE";

                    dgvSETOPNBAL.Columns[4].Name = "OT_TYPE";
                    dgvSETOPNBAL.Columns[4].DataPropertyName = "OT_TYPE";

                    dgvSETOPNBAL.Columns[5].Name = "OT_Rate";
                    dgvSETOPNBAL.Columns[5].DataPropertyName = "OT_Rate";

                    dgvSETOPNBAL.Columns[6].Name = "OT_PurCost";
                    dgvSETOPNBAL.Columns[6].DataPropertyName = "OT_PurCost";

                    dgvSETOPNBAL.Columns[7].Name = "OT_PurGST";
                    dgvSETOPNBAL.Columns[7].DataPropertyName = "OT_PurGST";


                    dgvSETOPNBAL.DataSource = dt;
                }
            }
            catch (SqlException sa)
            { MessageBox.Show(sa.Message, "Error 494", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Error 498", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            { con.Close(); }
        }

        /// <summary>
        /// A change of status reloads by location and status only, dropping any code, description
        /// or category filter.
        /// </summary>
        private void cmbItemStatus_TextChanged(object sender, EventArgs e)
        {
            ILOCBIND();
        }

        /// <summary>
        /// Typed characters are ignored; with cmbLocation_KeyDown blocking Delete and Backspace,
        /// the location can only be changed by picking from the list.
        /// </summary>
        private void cmbLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        private void cmbLocation_TextChanged(object sender, EventArgs e)
        {

            ILOCBIND();
        }
        /// <summary>
        /// Lists every item for the chosen location, status and firm. The grid is unbound first, so
        /// an empty result or a failure leaves it empty; exceptions are caught without any message.
        /// Column 0 has no DataPropertyName, so all ticks are lost whenever this rebinds.
        /// </summary>
        private void ILOCBIND()
        {
            try
            {
                dgvSETOPNBAL.DataSource = null;

                string catsql = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_OTRATE.OIT_TYPE,APOS_OTRATE.OT_TYPE,APOS_OTRATE.OT_Rate,APOS_OTRATE.OT_PurCost,APOS_OTRATE.OT_PurGST from APOS_Item_Master Inner Join APOS_OTRATE on APOS_Item_Master.Item_Code=APOS_OTRATE.OT_ICode and APOS_Item_Master.POS_Code=APOS_OTRATE.OT_POSCode and APOS_Item_Master.Firm=APOS_OTRATE.OT_Firm where APOS_Item_Master.Location=@Location and APOS_Item_Master.Active=@Active and APOS_Item_Master.Firm=@Firm";
                da = new SqlDataAdapter(catsql, con);
                da.SelectCommand.Parameters.AddWithValue("@Active", cmbItemStatus.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // The column mapping is applied only when rows came back, and Columns[7] exists
                // only after Load has inserted the GST column.
                if (dt.Rows.Count > 0)
                {
                    dgvSETOPNBAL.AutoGenerateColumns = false;
                    dgvSETOPNBAL.Columns[1].Name = "Item_Code";
                    dgvSETOPNBAL.Columns[1].DataPropertyName = "Item_Code";

                    dgvSETOPNBAL.Columns[2].Name = "Description";
                    dgvSETOPNBAL.Columns[2].DataPropertyName = "Description";

                    dgvSETOPNBAL.Columns[3].Name = "OIT_TYPE";
                    dgvSETOPNBAL.Columns[3].DataPropertyName = "OIT_TYPE";

                    dgvSETOPNBAL.Columns[4].Name = "OT_TYPE";
                    dgvSETOPNBAL.Columns[4].DataPropertyName = "OT_TYPE";

                    dgvSETOPNBAL.Columns[5].Name = "OT_Rate";
                    dgvSETOPNBAL.Columns[5].DataPropertyName = "OT_Rate";

                    dgvSETOPNBAL.Columns[6].Name = "OT_PurCost";
                    dgvSETOPNBAL.Columns[6].DataPropertyName = "OT_PurCost";

                    dgvSETOPNBAL.Columns[7].Name = "OT_PurGST";
                    dgvSETOPNBAL.Columns[7].DataPropertyName = "OT_PurGST";


                    dgvSETOPNBAL.DataSource = dt;
                }
            }
            catch (SqlException sa)
            { sa.ToString(); }
            catch (Exception ex)
            { ex.ToString(); }
            finally
            { con.Close(); }
        }

        /// <summary>
        /// The grid reuses one editing control across cells, so the handler is removed first to
        /// keep it from stacking up on each edit. It is then attached only while Sale Rate or Pur.
        /// Rate is edited; the GST column's editor is a ComboBox, which the cast turns into null.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);
            if (dgvSETOPNBAL.CurrentCell.ColumnIndex == 5 || dgvSETOPNBAL.CurrentCell.ColumnIndex == 6)
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }
        }
        /// <summary>
        /// Allows digits, control keys and a single decimal point: with "12." already typed, a
        /// second "." is refused, and so is any letter.
        /// </summary>
        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (tb.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blocks Delete and Backspace so the chosen location text cannot be erased.
        /// </summary>
        private void cmbLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Asks the same confirmation as the Close button.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result == DialogResult.OK)
            { Close(); }
        }

        /// <summary>
        /// The designer sets KeyPreview, so the form sees these keys before the focused control.
        /// Esc asks to close, and F1 to F5 move focus to category, location, status, code and
        /// description, as the labels show.
        /// </summary>
        private void Set_OpeningBalance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.OK)
                { Close(); }
                if (result == DialogResult.Cancel)
                { return; }
            }
            if (e.KeyCode == Keys.F1)
            {
                cmbCategory.Focus();
            }
            if (e.KeyCode == Keys.F2)
            { cmbLocation.Focus(); }
            if (e.KeyCode == Keys.F3)
            { cmbItemStatus.Focus(); }
            if (e.KeyCode == Keys.F4)
            {
                txtCode.Focus();
            }
            if (e.KeyCode == Keys.F5)
            {
                txtDescription.Focus();
            }
        }

        /// <summary>
        /// Typing is ignored, so the status is one of the two list values, "Y" or "N".
        /// </summary>
        private void cmbItemStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Blocks Delete and Backspace so the status text cannot be erased.
        /// </summary>
        private void cmbItemStatus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Replaces only the checked items in the web-menu table RENRIRELRESTRO: for each one it
        /// deletes the rows with that code, submit type "EBPM", location and firm, then inserts a
        /// fresh row built from the local purchase master. Items not checked keep their remote
        /// rows. If the local lookup finds nothing, the item is deleted and not inserted again, and
        /// the success message still appears.
        /// </summary>
        private void btnPUSHTOONLINESINGLE_Click(object sender, EventArgs e)
        {
            try
            {
                DataMYSWebMenuAccess mswebmenu = new DataMYSWebMenuAccess();
                mswebmenu.CreateConnection();
                mswebmenucon = new SqlConnection(mswebmenu.SqlCon.ConnectionString);

                // The reachability check runs before anything is deleted, and it blocks the form
                // until the web request finishes or fails.
                if (CheckInternetConnection() == false)
                {
                    MessageBox.Show("Either Net Connection not Available or might be slow");
                }
                else if (CheckSelectedRow() == false)
                {
                    MessageBox.Show("ATLEAST ONE ITEM SHOULD BE SELECTED FOR PUSH TO ONILNE");
                }
                else
                {
                    for (int i = 0; i < this.dgvSETOPNBAL.Rows.Count; i++)
                    {
                        DataGridViewCheckBoxCell cCB = (DataGridViewCheckBoxCell)this.dgvSETOPNBAL.Rows[i].Cells[0];
                        if (Convert.ToBoolean(this.dgvSETOPNBAL.Rows[i].Cells[0].Value) == true)
                        {
                            //delete
                            SqlCommand delmscmd = new SqlCommand("delete from RENRIRELRESTRO where ICODE=@ICODE and ISUBMITTYPE=@ISUBMITTYPE and ILOCATION=@ILOCATION and IFIRM=@IFIRM", mswebmenucon);
                            delmscmd.Parameters.AddWithValue("@ICODE", dgvSETOPNBAL.Rows[i].Cells[1].FormattedValue.ToString());
                            delmscmd.Parameters.AddWithValue("@ISUBMITTYPE", "EBPM");
                            delmscmd.Parameters.AddWithValue("@ILOCATION", cmbLocation.Text.Trim());
                            delmscmd.Parameters.AddWithValue("@IFIRM", firm);
                            // The web-menu connection is opened and closed around each command, so
                            // it is closed again before the next Open.
                            mswebmenucon.Open();
                            delmscmd.ExecuteNonQuery();
                            mswebmenucon.Close();
                            // The join uses item code and firm only, so when several order types
                            // share the weight type, Rows[0] takes whichever comes back first. MRP
                            // is selected twice; the DataTable renames the second copy, and the
                            // code reads the first.
                            string getmenuItemdetail = "select APOS_PurchaseMaster.Item_Code,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Item_PrintDescription,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.PRDIMAGE,APOS_OTRATE.OIT_TYPE,APOS_OTRATE.OT_Rate,APOS_PurchaseMaster.MRP from APOS_PurchaseMaster INNER JOIN APOS_OTRATE on APOS_PurchaseMaster.Item_Code=APOS_OTRATE.OT_ICode and APOS_PurchaseMaster.Firm=APOS_OTRATE.OT_Firm where APOS_PurchaseMaster.Item_Code=@Item_Code and APOS_OTRATE.OIT_Type=@OIT_Type and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                            // The read goes through the local con while the writes go through
                            // mswebmenucon.
                            da = new SqlDataAdapter(getmenuItemdetail, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvSETOPNBAL.Rows[i].Cells[1].FormattedValue.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@OIT_Type", dgvSETOPNBAL.Rows[i].Cells[3].FormattedValue.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_PurchaseMaster");
                            if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                            {
                                SqlCommand mscmd = new SqlCommand("insert into RENRIRELRESTRO(ICODE,IDESCRIPTION,IPRINTNAME,IPRINTDESCRIPTION,ICATEGORY,IGROUP,IQUANTITY,IRATE,IMRP,IPRDIMAGE,ISUBMITTYPE,ILOCATION,IFIRM)values(@ICODE,@IDESCRIPTION,@IPRINTNAME,@IPRINTDESCRIPTION,@ICATEGORY,@IGROUP,@IQUANTITY,@IRATE,@IMRP,@IPRDIMAGE,@ISUBMITTYPE,@ILOCATION,@IFIRM)", mswebmenucon);
                                mscmd.Parameters.AddWithValue("@ICODE", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Code"].ToString());
                                mscmd.Parameters.AddWithValue("@IDESCRIPTION", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Description"].ToString());
                                mscmd.Parameters.AddWithValue("@IPRINTNAME", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_PrintName"].ToString());
                                mscmd.Parameters.AddWithValue("@IPRINTDESCRIPTION", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_PrintDescription"].ToString());
                                mscmd.Parameters.AddWithValue("@ICATEGORY", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Category"].ToString());
                                mscmd.Parameters.AddWithValue("@IGROUP", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Group"].ToString());
                                // The remote quantity field gets the row's OIT_TYPE (Weight Type)
                                // value.
                                mscmd.Parameters.AddWithValue("@IQUANTITY", ds.Tables["APOS_PurchaseMaster"].Rows[0]["OIT_TYPE"].ToString());
                                mscmd.Parameters.AddWithValue("@IRATE", ds.Tables["APOS_PurchaseMaster"].Rows[0]["OT_Rate"].ToString());
                                mscmd.Parameters.AddWithValue("@IMRP", ds.Tables["APOS_PurchaseMaster"].Rows[0]["MRP"].ToString());
                                // Passed as the raw object rather than a string so the image data
                                // keeps its type; a database null is sent as NULL.
                                mscmd.Parameters.AddWithValue("@IPRDIMAGE", ds.Tables["APOS_PurchaseMaster"].Rows[0]["PRDIMAGE"]);
                                mscmd.Parameters.AddWithValue("@ISUBMITTYPE", "EBPM");
                                mscmd.Parameters.AddWithValue("@ILOCATION", cmbLocation.Text.Trim());
                                mscmd.Parameters.AddWithValue("@IFIRM", firm);
                                mswebmenucon.Open();
                                mscmd.ExecuteNonQuery();
                                mswebmenucon.Close();
                            }
                        }
                    }
                    MessageBox.Show("ITEM SUB MENU PUSH TO ONLINE(SINGLE) SUCCESSFULLY");
                }
            }

            catch (SqlException sa)
            { MessageBox.Show(sa.Message); }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
            finally
            { con.Close(); }
        }

        /// <summary>
        /// First deletes every RENRIRELRESTRO row with submit type "EBPM" for this location and
        /// firm, then inserts the checked items, so the remote table ends up holding only the
        /// checked items that had purchase-master details. If an insert fails partway, the rows
        /// deleted here stay deleted.
        /// </summary>
        private void btnPUSHTOONLINE_Click(object sender, EventArgs e)
        {
            try
            {
                DataMYSWebMenuAccess mswebmenu = new DataMYSWebMenuAccess();
                mswebmenu.CreateConnection();
                mswebmenucon = new SqlConnection(mswebmenu.SqlCon.ConnectionString);

                if (CheckInternetConnection() == false)
                {
                    MessageBox.Show("Either Net Connection not Available or might be slow");
                }
                else if (CheckSelectedRow() == false)
                {
                    MessageBox.Show("ATLEAST ONE ITEM SHOULD BE SELECTED FOR PUSH TO ONILNE");
                }
                else
                {
                    //delete
                    SqlCommand delmscmd = new SqlCommand("delete from RENRIRELRESTRO where ISUBMITTYPE=@ISUBMITTYPE and ILOCATION=@ILOCATION and IFIRM=@IFIRM", mswebmenucon);
                    delmscmd.Parameters.AddWithValue("@ISUBMITTYPE", "EBPM");
                    delmscmd.Parameters.AddWithValue("@ILOCATION", cmbLocation.Text.Trim());
                    delmscmd.Parameters.AddWithValue("@IFIRM", firm);
                    mswebmenucon.Open();
                    delmscmd.ExecuteNonQuery();
                    mswebmenucon.Close();
                    for (int i = 0; i < this.dgvSETOPNBAL.Rows.Count; i++)
                    {
                        DataGridViewCheckBoxCell cCB = (DataGridViewCheckBoxCell)this.dgvSETOPNBAL.Rows[i].Cells[0];
                        if (Convert.ToBoolean(this.dgvSETOPNBAL.Rows[i].Cells[0].Value) == true)
                        {
                            // Same lookup as the single push: item code and weight type at the
                            // chosen location and firm, with Rows[0] taken.
                            string getmenuItemdetail = "select APOS_PurchaseMaster.Item_Code,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Item_PrintDescription,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.PRDIMAGE,APOS_OTRATE.OIT_TYPE,APOS_OTRATE.OT_Rate,APOS_PurchaseMaster.MRP from APOS_PurchaseMaster INNER JOIN APOS_OTRATE on APOS_PurchaseMaster.Item_Code=APOS_OTRATE.OT_ICode and APOS_PurchaseMaster.Firm=APOS_OTRATE.OT_Firm where APOS_PurchaseMaster.Item_Code=@Item_Code and APOS_OTRATE.OIT_Type=@OIT_Type and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(getmenuItemdetail, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvSETOPNBAL.Rows[i].Cells[1].FormattedValue.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@OIT_Type", dgvSETOPNBAL.Rows[i].Cells[3].FormattedValue.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_PurchaseMaster");
                            if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                            {
                                SqlCommand mscmd = new SqlCommand("insert into RENRIRELRESTRO(ICODE,IDESCRIPTION,IPRINTNAME,IPRINTDESCRIPTION,ICATEGORY,IGROUP,IQUANTITY,IRATE,IMRP,IPRDIMAGE,ISUBMITTYPE,ILOCATION,IFIRM)values(@ICODE,@IDESCRIPTION,@IPRINTNAME,@IPRINTDESCRIPTION,@ICATEGORY,@IGROUP,@IQUANTITY,@IRATE,@IMRP,@IPRDIMAGE,@ISUBMITTYPE,@ILOCATION,@IFIRM)", mswebmenucon);
                                mscmd.Parameters.AddWithValue("@ICODE", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Code"].ToString());
                                mscmd.Parameters.AddWithValue("@IDESCRIPTION", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Description"].ToString());
                                mscmd.Parameters.AddWithValue("@IPRINTNAME", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_PrintName"].ToString());
                                mscmd.Parameters.AddWithValue("@IPRINTDESCRIPTION", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_PrintDescription"].ToString());
                                mscmd.Parameters.AddWithValue("@ICATEGORY", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Category"].ToString());
                                mscmd.Parameters.AddWithValue("@IGROUP", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Group"].ToString());
                                mscmd.Parameters.AddWithValue("@IQUANTITY", ds.Tables["APOS_PurchaseMaster"].Rows[0]["OIT_TYPE"].ToString());
                                mscmd.Parameters.AddWithValue("@IRATE", ds.Tables["APOS_PurchaseMaster"].Rows[0]["OT_Rate"].ToString());
                                mscmd.Parameters.AddWithValue("@IMRP", ds.Tables["APOS_PurchaseMaster"].Rows[0]["MRP"].ToString());
                                mscmd.Parameters.AddWithValue("@IPRDIMAGE", ds.Tables["APOS_PurchaseMaster"].Rows[0]["PRDIMAGE"]);
                                mscmd.Parameters.AddWithValue("@ISUBMITTYPE", "EBPM");
                                mscmd.Parameters.AddWithValue("@ILOCATION", cmbLocation.Text.Trim());
                                mscmd.Parameters.AddWithValue("@IFIRM", firm);
                                mswebmenucon.Open();
                                mscmd.ExecuteNonQuery();
                                mswebmenucon.Close();
                            }
                        }
                    }
                    MessageBox.Show("ITEM SUB MENU PUSH TO ONLINE(BULK) SUCCESSFULLY");
                }
            }
            catch (SqlException sa)
            { MessageBox.Show(sa.Message); }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
            finally
            { con.Close(); }
        }
        /// <summary>
        /// Treats the network as usable when a read stream to a fixed web address opens; any
        /// exception, such as a failed name lookup or a refused connection, returns false. The
        /// stream is opened and disposed without reading any data.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (var stream = client.OpenRead("http://www.google.com"))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true at the first ticked row; an empty grid, no ticked row, or any exception
        /// gives false, and the push handlers then refuse to run.
        /// </summary>
        public bool CheckSelectedRow()
        {

            try
            {
                for (int i = 0; i < this.dgvSETOPNBAL.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell cCB = (DataGridViewCheckBoxCell)this.dgvSETOPNBAL.Rows[i].Cells[0];
                    if (Convert.ToBoolean(this.dgvSETOPNBAL.Rows[i].Cells[0].Value) == true)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
