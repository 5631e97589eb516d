/*
 * Loads a location's products into a grid where the user edits quantities, opening balance, MRP,
 * sale rate and purchase rate in place, then writes the checked rows back, switches their Active
 * flag, or copies them to a second, online database. Load reads the firm from the owner form's
 * title and fills the category, location and Search By filters. Every filter change or search
 * keystroke re-queries and rebinds dgvSETOPNBAL, and ILOCBIND sets the column-to-field mapping
 * that the other handlers read by index. Saving follows the Same MRP attribute read at load:
 * either the grid values are copied directly, or stock totals are shifted by the difference for
 * the matching rate row. Local work shares the single con connection, while each push-button click
 * builds its own online connection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace POS
{
    public partial class EditBulkProduct : Form
    {
        #region DECLARATION

        /// <summary>
        /// Windows message for window-menu commands, which include the title bar close button and
        /// Alt+F4; WndProc pairs it with SC_CLOSE to refuse those closes.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// Close command value, compared after the low four bits of WParam are masked off.
        /// </summary>
        private const int SC_CLOSE = 0xF060;

        /// <summary>
        /// Connection for every local query and update. The constructor replaces this instance with
        /// one built from dlac's connection string before any handler can use it.
        /// </summary>
        SqlConnection con = new SqlConnection();

        /// <summary>
        /// Supplies the connection string for con through CreateConnection and SqlCon.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Connection to the online database. Each push-button click creates a new one, and that
        /// handler's finally block closes it.
        /// </summary>
        SqlConnection mswebmenucon;
        /// <summary>
        /// cmd, da, ds and dt are shared by all handlers, and each handler reassigns them before
        /// use, so none carries a value from one event to the next.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        DataSet dsTempQoh;
        DataTable dt;
        /// <summary>
        /// Editing text box of the numeric cell being edited, kept so Column1_KeyPress can check
        /// whether its text already holds a decimal point.
        /// </summary>
        TextBox tb;
        /// <summary>
        /// Per-row scratch values for btnOk. The get* fields hold the parsed grid cells of the row
        /// being saved, and qoh and fqty hold the recomputed stock totals on the different-MRP
        /// path.
        /// </summary>
        public double qoh, fqoh, fqty, getfqoh, getfqty, getOpnBal, getMRP, getPurRate, getSaleRate;
        /// <summary>
        /// cell1 holds the item code of the row being saved, and fqoh1 holds the QOH plus free
        /// quantity that is written to FQOH.
        /// </summary>
        public string cell1, qoh1, fqoh1, fqty1;
        /// <summary>
        /// Machine name, firm and session. Load parses firm and session from the owner's title, and
        /// firm scopes every local query and update.
        /// </summary>
        public string mname, firm, session;
        /// <summary>
        /// Text of the Same MRP attribute. btnOk takes the direct-copy path only when this is
        /// exactly "True", and Load overwrites this default.
        /// </summary>
        public string samemrp = "True";
        /// <summary>
        /// Number of checked rows counted by btnActDeact for its summary message.
        /// </summary>
        int count;
        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Builds con from dlac's connection string before InitializeComponent, so the connection
        /// exists before any control handler can query.
        /// </summary>
        public EditBulkProduct()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        #endregion


        #region METHODS

        /// <summary>
        /// Drops close requests that come from the window menu, the title bar button and Alt+F4.
        /// The form therefore closes only through its own buttons and Escape, which confirm first
        /// and then call Close; Close sends a plain close message that this filter does not catch.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                // The system uses the low four bits of the command value, so they are masked off
                // before the comparison with SC_CLOSE.
                int command = m.WParam.ToInt32() & 0xfff0;
                if (command == SC_CLOSE)
                {
                    // Returning without calling the base handler discards the message, so the
                    // window stays open.
                    return;
                }
            }
            // Every other message gets the default form handling.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Runs when the form loads. It needs Owner to be set, because firm and session come from
        /// the owner's title. firm must be known before the combo boxes are bound, since their
        /// change handlers query by firm.
        /// </summary>
        private void set_openingBalance_Load(object sender, EventArgs e)
        {
            try
            {

                #region MAINTAIN SESSION
                string getTitle = Owner.Text;
                // Takes the text after the first dash of "--"; if "--" is missing, IndexOf gives
                // -1 and the whole title is searched. A title containing "--12-34" gives the
                // session "12-34".
                string getyear = getTitle.Substring(getTitle.IndexOf("--") + 1);
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
                System.Text.RegularExpressions.Match match = reg.Match(getyear);
                // The first number-dash-number match, or an empty string when the title has none.
                session = match.Value;

                // Lazy capture between "->" and the next "-@-", so a title containing "->Shop One
                // -@-" yields the firm "Shop One" after Trim. With no match the firm is an empty
                // string, and the firm-scoped queries then work with that.
                string pattern = @"->(.*?)-@-";
                System.Text.RegularExpressions.Match firmMatch = System.Text.RegularExpressions.Regex.Match(getTitle, pattern);
                firm = firmMatch.Groups[1].Value.Trim();
                #endregion

                // Sent to ATTRIBUTESRECORD as @Machine_Name.
                mname = Environment.MachineName;
                // Keeps the grid to the designer's eleven columns instead of adding one column per
                // result field; ILOCBIND maps those columns to the fields.
                dgvSETOPNBAL.AutoGenerateColumns = false;

                #region CATEGORY
                String s4 = @"select Item_Description from APOS_Item_Category_Master where Firm=@Firm";
                da = new SqlDataAdapter(s4, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Item_Category_Master");
                // The category list is bound only when the firm has categories; otherwise the
                // combo has no items to pick.
                if (ds.Tables["APOS_Item_Category_Master"].Rows.Count > 0)
                {
                    cmbCategory.DataSource = ds.Tables["APOS_Item_Category_Master"];
                    cmbCategory.DisplayMember = "Item_Description";
                    // No category is preselected, so the grid starts from the location list rather
                    // than from a category.
                    cmbCategory.SelectedIndex = -1;
                }
                #endregion

                #region LOCATION
                // Default location rows are read first, so after the merge below the default
                // location sits at index 0.
                String s2 = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(s2, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
               // Non-default locations are read only when a default exists. With no default,
               // cmbLocation gets no data source, and ILOCBIND later filters by an empty location.
               if (ds.Tables[0].Rows.Count > 0)
                {
                    String s3 = "select Location from APOS_DefaultLocation where Default_Set='False' and Firm=@Firm";
                    da = new SqlDataAdapter(s3, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    DataSet ds1 = new DataSet();
                    // Fill leaves an already open connection open, which is why con is closed
                    // right after it.
                    con.Open();
                    da.Fill(ds1, "APOS_DefaultLocation");
                    con.Close();

                    // Both tables have only the Location column and no key, so Merge appends the
                    // non-default rows after the default ones.
                    ds.Tables[0].Merge(ds1.Tables[0]);
                    ds.Tables[0].Columns.Add("All Location", typeof(string));

                    // Each row copies its Location into "All Location", the column the combo
                    // displays.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        dr["All Location"] = dr["Location"].ToString();
                    }


                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (dr["All Location"].ToString() == "")
                        {
                            dr["All Location"] = dr["Location"].ToString();
                        }
                    }

                    cmbLocation.DataSource = ds.Tables[0];
                    cmbLocation.DisplayMember = "All Location";
                    // Picks the first row, the default location, whose text every later query uses
                    // as @Location.
                    cmbLocation.SelectedIndex = 0;
                }
                #endregion

                #region ATTRIBUTES

                // The stored procedure looks up the "Same MRP" attribute for this machine and
                // firm, and the first row's Active column decides which save path btnOk takes.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);

                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Same MRP");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // With no attribute row, samemrp is set to "False" and btnOk uses the rate-row
                // adjustment path.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Active is read as text, so btnOk's direct path needs it to read exactly
                    // "True".
                    samemrp = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    samemrp = "False";
                }
                #endregion

                #region UNSORTING DATAGRIDVIEW
                // Turns off sorting for every column, including the Select column that the
                // designer set to Automatic, so the grid keeps the row order of the query.
                foreach (DataGridViewColumn column in dgvSETOPNBAL.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                #endregion

                // Loads the grid for the chosen location and status once all filters are in place.
                ILOCBIND();

            }
            catch (SqlException en)
            {
                MessageBox.Show(en.Message, "Error 72", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception en)
            {
                MessageBox.Show(en.Message, "Error 76", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes con in case a step that opened it explicitly failed before reaching its
                // own Close.
                con.Close();
            }


        }

        /// <summary>
        /// Runs on every keystroke in the code box. It matches the text anywhere in the item code
        /// (LIKE '%text%') within the chosen status, location and firm, and replaces the grid
        /// contents. An empty box matches every code.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string s = "";
                // When Search By holds anything other than "All", codes listed in
                // APOS_OTRATE.OT_ICode are left out.
                if (cmbSearchBy.Text.Trim().Equals("All"))
                {
                    s = @"select APOS_PurchaseMaster.Item_Code,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.MRP,APOS_Item_Master.Rate,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.Active from APOS_PurchaseMaster Inner Join APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Item_Code like '%' + @Code + '%' and APOS_PurchaseMaster.Active=@Active and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                }
                else
                {
                    s = @"select APOS_PurchaseMaster.Item_Code,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.MRP,APOS_Item_Master.Rate,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.Active from APOS_PurchaseMaster Inner Join APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Item_Code NOT IN (select APOS_OTRATE.OT_ICode from APOS_OTRATE) and APOS_PurchaseMaster.Item_Code like '%' + @Code + '%' and APOS_PurchaseMaster.Active=@Active and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                }
                da = new SqlDataAdapter(s, con);
                // Parameter values are trimmed, so spaces before or after the typed text do not
                // change the match.
                da.SelectCommand.Parameters.AddWithValue("@Code", txtCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Active", cmbItemStatus.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                dgvSETOPNBAL.AutoGenerateColumns = false;
                // The columns keep the DataPropertyName values that ILOCBIND set, so this table is
                // shown through the same index-based columns that btnOk reads.
                dgvSETOPNBAL.DataSource = dt;
                dgvSETOPNBAL.ClearSelection();
            }
            catch (SqlException en)
            {
                MessageBox.Show(en.Message, "Error 163", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception en)
            {
                MessageBox.Show(en.Message, "Error 167", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same search as the code box but on the description. The N'' literals keep the pattern
        /// Unicode, and this query also returns Free_Qty.
        /// </summary>
        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string s = "";
                if (cmbSearchBy.Text.Trim().Equals("All"))
                {
                    s = @"select APOS_PurchaseMaster.Item_Code,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.Free_Qty,APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.MRP,APOS_Item_Master.Rate,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.Active from APOS_PurchaseMaster Inner Join APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Item_Description like N'%' + @Description + N'%' and APOS_PurchaseMaster.Active=@Active and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                }
                else
                {
                    s = @"select APOS_PurchaseMaster.Item_Code,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.Free_Qty,APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.MRP,APOS_Item_Master.Rate,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.Active from APOS_PurchaseMaster Inner Join APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Item_Code NOT IN (select APOS_OTRATE.OT_ICode from APOS_OTRATE) and APOS_PurchaseMaster.Item_Description like N'%' + @Description + N'%' and APOS_PurchaseMaster.Active=@Active and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                }
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Active", cmbItemStatus.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                dgvSETOPNBAL.AutoGenerateColumns = false;
                dgvSETOPNBAL.DataSource = dt;
                dgvSETOPNBAL.ClearSelection();
            }
            catch (SqlException en)
            {
                MessageBox.Show(en.Message, "Error 196", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception en)
            {
                MessageBox.Show(en.Message, "Error 200", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Saves every checked row using one of two paths chosen by samemrp. It then unchecks all
        /// rows, clears the search boxes and the category text, and reloads the grid. Cells are
        /// read by index: 1 code, 4 QOH, 5 free quantity, 6 opening balance, 7 MRP, 8 sale rate, 9
        /// purchase rate.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {

            try
            {

                // Same MRP path: the grid figures are written unchanged to APOS_PurchaseMaster,
                // APOS_Item_Master and APOS_TempRate.
                if (samemrp.Equals("True"))
                {
                    for (int i = 0; i < dgvSETOPNBAL.Rows.Count; i++)
                    {

                        DataGridViewCheckBoxCell chkCell = (DataGridViewCheckBoxCell)dgvSETOPNBAL.Rows[i].Cells[0];
                        // Convert.ToBoolean turns an untouched check cell (null) into false, so
                        // only ticked rows are saved.
                        if (Convert.ToBoolean(dgvSETOPNBAL.Rows[i].Cells[0].Value))
                        {
                            // The formatted code cell is the item code used as the key in every
                            // statement for this row.
                            cell1 = dgvSETOPNBAL.Rows[i].Cells[1].FormattedValue.ToString();

                            #region CHECKING AVAILABILITY

                            // Existence check: a row whose code is missing from
                            // APOS_PurchaseMaster for this location and firm is skipped without a
                            // message.
                            con.Open();
                            string c = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(c, con);
                            cmd.Parameters.AddWithValue("@Item_Code", cell1);
                            cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader rdr = null;
                            rdr = cmd.ExecuteReader();
                            // HasRows is read before the connection closes, because closing con
                            // also ends the reader.
                            bool hasRows = rdr != null && rdr.HasRows;
                            con.Close();
                            if (hasRows)
                            {
                                if (dgvSETOPNBAL[4, i].Value != null && dgvSETOPNBAL[4, i].Value.ToString() != string.Empty)
                                { getfqoh = Convert.ToDouble(dgvSETOPNBAL[4, i].Value); }
                                else { getfqoh = 0; }
                                if (dgvSETOPNBAL[5, i].Value != null && dgvSETOPNBAL[5, i].Value.ToString() != string.Empty)
                                { getfqty = Convert.ToDouble(dgvSETOPNBAL[5, i].Value); }
                                else { getfqty = 0; }
                                if (dgvSETOPNBAL[6, i].Value != null && dgvSETOPNBAL[6, i].Value.ToString() != string.Empty)
                                { getOpnBal = Convert.ToDouble(dgvSETOPNBAL[6, i].Value); }
                                else { getOpnBal = 0; }
                                if (dgvSETOPNBAL[7, i].Value != null && dgvSETOPNBAL[7, i].Value.ToString() != string.Empty)
                                { getMRP = Convert.ToDouble(dgvSETOPNBAL[7, i].Value); }
                                else { getMRP = 0; }
                                if (dgvSETOPNBAL[8, i].Value != null && dgvSETOPNBAL[8, i].Value.ToString() != string.Empty)
                                { getSaleRate = Convert.ToDouble(dgvSETOPNBAL[8, i].Value); }
                                else { getSaleRate = 0; }
                                if (dgvSETOPNBAL[9, i].Value != null && dgvSETOPNBAL[9, i].Value.ToString() != string.Empty)
                                { getPurRate = Convert.ToDouble(dgvSETOPNBAL[9, i].Value); }
                                else { getPurRate = 0; }


                                // FQOH stores QOH plus free quantity, so QOH 40 with free quantity
                                // 5 gives "45".
                                fqoh1 = (Convert.ToDouble(getfqoh) + Convert.ToDouble(getfqty)).ToString();
                                string q = "update APOS_PurchaseMaster set QOH=@QOH,Free_Qty=@Free_Qty,FQOH=@FQOH,Opening_Balance=@Opening_Balance,MRP=@MRP,Purchase_Cost=@Purchase_Cost where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(q, con);
                                cmd.Parameters.AddWithValue("@QOH", getfqoh);
                                cmd.Parameters.AddWithValue("@Free_Qty", getfqty);
                                cmd.Parameters.AddWithValue("@FQOH", fqoh1);
                                cmd.Parameters.AddWithValue("@Opening_Balance", getOpnBal);
                                // MRP is sent as text: whole values have no decimals and others
                                // have two, so 120 becomes "120" and 99.5 becomes "99.50". The
                                // same format is used wherever MRP is matched in APOS_TempRate.
                                cmd.Parameters.AddWithValue("@MRP", Convert.ToDecimal(getMRP) % 1 == 0 ? Convert.ToDecimal(getMRP).ToString("0") : Convert.ToDecimal(getMRP).ToString("0.00"));
                                cmd.Parameters.AddWithValue("@Purchase_Cost", getPurRate);
                                cmd.Parameters.AddWithValue("@Item_Code", cell1);
                                cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The item master takes the MRP and the sale rate from column 8.
                                string up = "update APOS_Item_Master set MRP=@MRP,Rate=@Rate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(up, con);
                                cmd.Parameters.AddWithValue("@MRP", Convert.ToDecimal(getMRP) % 1 == 0 ? Convert.ToDecimal(getMRP).ToString("0") : Convert.ToDecimal(getMRP).ToString("0.00"));
                                cmd.Parameters.AddWithValue("@Rate", getSaleRate);
                                cmd.Parameters.AddWithValue("@Item_Code", cell1);
                                cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // This update has no MRP filter, so every APOS_TempRate row of the
                                // item at this location takes the grid MRP, sale rate and
                                // quantities.
                                string r2 = "update APOS_TempRate set MRP=@MRP,Rate_F=@Rate_F,QOH=@QOH,Free_Qty=@Free_Qty where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(r2, con);
                                cmd.Parameters.AddWithValue("@MRP", Convert.ToDecimal(getMRP) % 1 == 0 ? Convert.ToDecimal(getMRP).ToString("0") : Convert.ToDecimal(getMRP).ToString("0.00"));
                                cmd.Parameters.AddWithValue("@Rate_F", getSaleRate);
                                cmd.Parameters.AddWithValue("@QOH", getfqoh);
                                cmd.Parameters.AddWithValue("@Free_Qty", getfqty);
                                cmd.Parameters.AddWithValue("@Item_Code", cell1);
                                cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            #endregion
                        }
                    }
                }
                else
                {
                    // Different-MRP path: the grid quantities replace those of the APOS_TempRate
                    // row with this MRP, and the APOS_PurchaseMaster totals are shifted by the
                    // difference.
                    for (int i = 0; i < dgvSETOPNBAL.Rows.Count; i++)
                    {

                        DataGridViewCheckBoxCell chkCell = (DataGridViewCheckBoxCell)dgvSETOPNBAL.Rows[i].Cells[0];
                        if (Convert.ToBoolean(dgvSETOPNBAL.Rows[i].Cells[0].Value))
                        {
                            cell1 = dgvSETOPNBAL.Rows[i].Cells[1].FormattedValue.ToString();
                            // All cells are parsed before the rate-row lookup, because that lookup
                            // needs the MRP from column 7.
                            if (dgvSETOPNBAL[4, i].Value != null && dgvSETOPNBAL[4, i].Value.ToString() != string.Empty)
                            { getfqoh = Convert.ToDouble(dgvSETOPNBAL[4, i].Value); }
                            else { getfqoh = 0; }
                            if (dgvSETOPNBAL[5, i].Value != null && dgvSETOPNBAL[5, i].Value.ToString() != string.Empty)
                            { getfqty = Convert.ToDouble(dgvSETOPNBAL[5, i].Value); }
                            else { getfqty = 0; }
                            if (dgvSETOPNBAL[6, i].Value != null && dgvSETOPNBAL[6, i].Value.ToString() != string.Empty)
                            { getOpnBal = Convert.ToDouble(dgvSETOPNBAL[6, i].Value); }
                            else { getOpnBal = 0; }
                                if (dgvSETOPNBAL[7, i].Value != null && dgvSETOPNBAL[7, i].Value.ToString() != string.Empty)
                                { getMRP = Convert.ToDouble(dgvSETOPNBAL[7, i].Value); }
                                else { getMRP = 0; }
                                if (dgvSETOPNBAL[8, i].Value != null && dgvSETOPNBAL[8, i].Value.ToString() != string.Empty)
                                { getSaleRate = Convert.ToDouble(dgvSETOPNBAL[8, i].Value); }
                                else { getSaleRate = 0; }
                                if (dgvSETOPNBAL[9, i].Value != null && dgvSETOPNBAL[9, i].Value.ToString() != string.Empty)
                                { getPurRate = Convert.ToDouble(dgvSETOPNBAL[9, i].Value); }
                                else { getPurRate = 0; }
                            

                            #region Update Report

                            #region CHECKING AVAILABILITY

                            #region TempRate

                            // Finds the rate row for this item, MRP and the location's POS code;
                            // its quantities are the ones the grid values replace.
                            con.Open();
                            string c = "select QOH,Free_Qty from APOS_TempRate where MRP=@MRP and POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(c, con);
                            cmd.Parameters.AddWithValue("@MRP", Convert.ToDecimal(getMRP) % 1 == 0 ? Convert.ToDecimal(getMRP).ToString("0") : Convert.ToDecimal(getMRP).ToString("0.00"));
                            cmd.Parameters.AddWithValue("@Item_Code", cell1);
                            cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            // The location's sale point, as APOS_LocationAssign maps them.
                            SqlCommand pc = new SqlCommand("select POS_Code from APOS_LocationAssign where Location=@Location and Firm=@Firm", con);
                            pc.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                            pc.Parameters.AddWithValue("@Firm", firm);
                            // Convert.ToString turns a missing POS_Code into an empty string
                            // rather than null, so a location without an assignment is looked up
                            // with an empty code.
                            cmd.Parameters.AddWithValue("@POS_Code", Convert.ToString(pc.ExecuteScalar()));
                            SqlDataReader rdr = cmd.ExecuteReader();
                            // Read moves to the first row, and hasRows is false when no rate row
                            // matches.
                            bool hasRows = rdr != null && rdr.Read();
                            // The rate row's quantities are kept before closing the connection closes the reader.
                            object rqoh = hasRows ? rdr["QOH"] : null, rfqty = hasRows ? rdr["Free_Qty"] : null;
                            con.Close();
                            if (hasRows)
                            {

                                #region PurchaseMaster

                                String s = "select QOH,Free_Qty from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                da = new SqlDataAdapter(s, con);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", cell1);
                                da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                da.Fill(ds, "APOS_PurchaseMaster");
                                // Totals and the item master change only when the purchase row
                                // exists; the rate-row update below runs either way.
                                if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                                {

                                    // Removes the old rate-row quantity and adds the grid one: a
                                    // purchase QOH of 50, a rate row of 20 and a grid value of 25
                                    // give 50 - 20 + 25 = 55.
                                    qoh = Convert.ToDouble(ds.Tables["APOS_PurchaseMaster"].Rows[0]["QOH"].ToString()) - Convert.ToDouble(rqoh) + getfqoh;
                                    // Free quantity is shifted the same way, for example 10 - 4 +
                                    // 6 = 12, and FQOH then becomes 55 + 12 = 67 with the figures
                                    // above.
                                    fqty = Convert.ToDouble(ds.Tables["APOS_PurchaseMaster"].Rows[0]["Free_Qty"].ToString()) - Convert.ToDouble(rfqty) + getfqty;
                                    fqoh1 = (Convert.ToDouble(qoh) + Convert.ToDouble(fqty)).ToString();
                                    // Opening balance, MRP and purchase cost are written as
                                    // entered; only QOH, free quantity and FQOH are recalculated.
                                    string q = "update APOS_PurchaseMaster set QOH=@QOH,Free_Qty=@Free_Qty,FQOH=@FQOH,Opening_Balance=@Opening_Balance,MRP=@MRP,Purchase_Cost=@Purchase_Cost where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(q, con);
                                    cmd.Parameters.AddWithValue("@QOH", qoh);
                                    cmd.Parameters.AddWithValue("@Free_Qty", fqty);
                                    cmd.Parameters.AddWithValue("@FQOH", fqoh1);
                                    cmd.Parameters.AddWithValue("@Opening_Balance", getOpnBal);
                                    cmd.Parameters.AddWithValue("@MRP", Convert.ToDecimal(getMRP) % 1 == 0 ? Convert.ToDecimal(getMRP).ToString("0") : Convert.ToDecimal(getMRP).ToString("0.00"));
                                    cmd.Parameters.AddWithValue("@Purchase_Cost", getPurRate);
                                    cmd.Parameters.AddWithValue("@Item_Code", cell1);
                                    cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    string up = "update APOS_Item_Master set MRP=@MRP,Rate=@Rate where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                    cmd = new SqlCommand(up, con);
                                    cmd.Parameters.AddWithValue("@MRP", Convert.ToDecimal(getMRP) % 1 == 0 ? Convert.ToDecimal(getMRP).ToString("0") : Convert.ToDecimal(getMRP).ToString("0.00"));
                                    cmd.Parameters.AddWithValue("@Rate", getSaleRate);
                                    cmd.Parameters.AddWithValue("@Item_Code", cell1);
                                    cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }


                                #endregion


                                // Filters by code, MRP, location and firm but not by POS code, so
                                // every rate row there with this MRP takes the grid sale rate and
                                // quantities.
                                string r1 = "update APOS_TempRate set Rate_F=@Rate_F,QOH=@QOH,Free_Qty=@Free_Qty where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(r1, con);
                                cmd.Parameters.AddWithValue("@MRP", Convert.ToDecimal(getMRP) % 1 == 0 ? Convert.ToDecimal(getMRP).ToString("0") : Convert.ToDecimal(getMRP).ToString("0.00"));
                                cmd.Parameters.AddWithValue("@Rate_F", getSaleRate);
                                cmd.Parameters.AddWithValue("@QOH", getfqoh);
                                cmd.Parameters.AddWithValue("@Free_Qty", getfqty);
                                cmd.Parameters.AddWithValue("@Item_Code", cell1);
                                cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // A checked row with no matching rate row is not saved and is
                                // coloured red.
                                dgvSETOPNBAL.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                            }


                            #endregion

                            #endregion

                            #endregion
                        }
                    }
                }

                for (int i = 0; i < dgvSETOPNBAL.Rows.Count; i++)
                {
                    dgvSETOPNBAL.Rows[i].Cells[0].Value = false;
                }
                // Clearing the search boxes and the category runs their TextChanged queries with
                // empty text, and ILOCBIND then reloads the full location list.
                txtCode.Text = "";
                txtDescription.Text = "";
                cmbCategory.Text = "";
                // Both radio buttons are unchecked so that the next click on either one raises
                // CheckedChanged again.
                rbtnSelect.Checked = false;
                rbtnDeselect.Checked = false;
                ILOCBIND();

            }
            catch (SqlException en)
            {
                MessageBox.Show(en.Message, "Error 354", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception en)
            {
                MessageBox.Show(en.Message, "Error 358", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Copies the typed opening balance into column 6 of every grid row, checked or not;
        /// nothing reaches the database until btnOk. An empty box is refused with a message, and
        /// txtSETOPNBAL_KeyPress limits the box to digits, so no decimal value can be entered here.
        /// </summary>
        private void btnSET_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(txtSETOPNBAL.Text.Trim()))
                {
                    MessageBox.Show("Opening Balance Shouldn't Empty");
                    txtSETOPNBAL.Focus();
                }
                else
                {
                    for (int i = 0; i < dgvSETOPNBAL.Rows.Count; i++)
                    {
                        dgvSETOPNBAL.Rows[i].Cells[6].Value = txtSETOPNBAL.Text.Trim();
                    }
                }
            }
            catch (Exception en)
            {
                MessageBox.Show(en.Message);
            }
        }

        /// <summary>
        /// For each checked row, sets Active to "Y" or "N" in both APOS_PurchaseMaster and
        /// APOS_Item_Master, according to the radio buttons. It then reports the number of checked
        /// rows and reloads the grid.
        /// </summary>
        private void btnActDeact_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset on each click. It counts checked rows whether or not an update ran for
                // them.
                count = 0;
                for (int i = 0; i < dgvSETOPNBAL.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell chkCell = (DataGridViewCheckBoxCell)dgvSETOPNBAL.Rows[i].Cells[0];
                    if (Convert.ToBoolean(dgvSETOPNBAL.Rows[i].Cells[0].Value))
                    {
                        count = count + 1;
                        // Both radio buttons sit in panel2, so at most one is checked, and the
                        // designer starts with rbtnActive checked.
                        if (rbtnActive.Checked)
                        {

                            string r = "update APOS_PurchaseMaster set Active=@Active where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(r, con);
                            cmd.Parameters.AddWithValue("@Active", "Y");
                            cmd.Parameters.AddWithValue("@Item_Code", dgvSETOPNBAL.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            string r1 = "update APOS_Item_Master set Active=@Active where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(r1, con);
                            cmd.Parameters.AddWithValue("@Active", "Y");
                            cmd.Parameters.AddWithValue("@Item_Code", dgvSETOPNBAL.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        if (rbtnDeactive.Checked)
                        {

                            string r = "update APOS_PurchaseMaster set Active=@Active where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(r, con);
                            cmd.Parameters.AddWithValue("@Active", "N");
                            cmd.Parameters.AddWithValue("@Item_Code", dgvSETOPNBAL.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            string r1 = "update APOS_Item_Master set Active=@Active where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(r1, con);
                            cmd.Parameters.AddWithValue("@Active", "N");
                            cmd.Parameters.AddWithValue("@Item_Code", dgvSETOPNBAL.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                }

                // Reports the count of checked rows.
                MessageBox.Show("Total " + count + " items updated");
                txtCode.Text = "";
                txtDescription.Text = "";
                cmbCategory.Text = "";
                rbtnSelect.Checked = false;
                rbtnDeselect.Checked = false;
                // The reload filters by cmbItemStatus, so items just switched to the other status
                // drop out of the grid.
                ILOCBIND();
            }
            catch (SqlException en)
            {
                MessageBox.Show(en.Message, "Error 456", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception en)
            {
                MessageBox.Show(en.Message, "Error 460", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Asks for confirmation before calling Close, which WndProc lets through.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Clearing both search boxes runs their searches with empty text, which match every code
        /// and description. The form is then hidden and shown again as the same instance.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            txtCode.Text = "";
            txtDescription.Text = "";
            this.Hide();
            this.Show();
        }

        /// <summary>
        /// Lets digits and control keys such as Backspace through and discards every other
        /// character, including '.' and '-'.
        /// </summary>
        private void txtSETOPNBAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Left empty, so the category combo accepts typing, unlike the location, status and Search
        /// By combos.
        /// </summary>
        private void cmbCategory_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Ticks the Select cell of every row when this radio becomes checked. The event also fires
        /// on unchecking, which the test ignores.
        /// </summary>
        private void rbtnSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnSelect.Checked)
            {
                for (int i = 0; i < dgvSETOPNBAL.Rows.Count; i++)
                {
                    dgvSETOPNBAL.Rows[i].Cells[0].Value = true;
                }
            }
        }

        /// <summary>
        /// Counterpart of rbtnSelect_CheckedChanged that clears every Select cell.
        /// </summary>
        private void rbtnDeselect_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnDeselect.Checked)
            {
                for (int i = 0; i < dgvSETOPNBAL.Rows.Count; i++)
                {
                    dgvSETOPNBAL.Rows[i].Cells[0].Value = false;
                }
            }
        }

        /// <summary>
        /// Lists items whose category equals the trimmed text exactly, within the chosen status,
        /// location and firm. It runs on every keystroke, so the grid stays empty until the typed
        /// text matches a whole category name.
        /// </summary>
        private void cmbCategory_TextChanged(object sender, EventArgs e)
        {
            try
            {
                dgvSETOPNBAL.DataSource = null;
                string s = "";
                if (cmbSearchBy.Text.Trim().Equals("All"))
                {
                    s = @"select APOS_PurchaseMaster.Item_Code,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.MRP,APOS_Item_Master.Rate,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.Active from APOS_PurchaseMaster Inner Join APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Category=@Category and APOS_PurchaseMaster.Active=@Active and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                }
                else
                {
                    s = @"select APOS_PurchaseMaster.Item_Code,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.MRP,APOS_Item_Master.Rate,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.Active from APOS_PurchaseMaster Inner Join APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Item_Code NOT IN (select APOS_OTRATE.OT_ICode from APOS_OTRATE) and APOS_PurchaseMaster.Category=@Category and APOS_PurchaseMaster.Active=@Active and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                }
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@Active", cmbItemStatus.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Category", cmbCategory.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                dgvSETOPNBAL.DataSource = dt;
                dgvSETOPNBAL.ClearSelection();

            }
            catch (SqlException en)
            {
                MessageBox.Show(en.Message, "Error 554", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception en)
            {
                MessageBox.Show(en.Message, "Error 558", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Changing the status reloads the full location list, which drops any code, description or
        /// category search on screen.
        /// </summary>
        private void cmbItemStatus_TextChanged(object sender, EventArgs e)
        {
            ILOCBIND();
        }

        /// <summary>
        /// Typing is blocked, and cmbLocation_KeyDown blocks Delete and Backspace, so the location
        /// changes only when a list item is picked.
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
        /// Reloads the grid with every item of the chosen location, status and firm, leaving out
        /// APOS_OTRATE codes unless Search By is "All", and binds each designer column to its
        /// result field by index. The indexes set here (4 QOH through 9 purchase cost, 10 Active)
        /// are the ones btnOk, btnSET and the numeric key filter rely on, so reordering columns
        /// means changing all of them.
        /// </summary>
        private void ILOCBIND()
        {
            try
            {
                dgvSETOPNBAL.DataSource = null;

                string s = "";
                if (cmbSearchBy.Text.Trim().Equals("All"))
                {
                    s = @"select APOS_PurchaseMaster.Item_Code,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.Free_Qty,APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.MRP,APOS_Item_Master.Rate,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.Active from APOS_PurchaseMaster Inner Join APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Active=@Active and APOS_PurchaseMaster.Firm=@Firm";
                }
                else
                {
                    s = @"select APOS_PurchaseMaster.Item_Code,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.Free_Qty,APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.MRP,APOS_Item_Master.Rate,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.Active from APOS_PurchaseMaster Inner Join APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Item_Code NOT IN (select APOS_OTRATE.OT_ICode from APOS_OTRATE) and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Active=@Active and APOS_PurchaseMaster.Firm=@Firm";
                }
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@Active", cmbItemStatus.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                dgvSETOPNBAL.AutoGenerateColumns = false;
                // Column 0, the Select check box, stays unbound, so ticks exist only in the grid
                // and are lost whenever it is rebound.
                dgvSETOPNBAL.Columns[1].Name = "Item_Code";
                dgvSETOPNBAL.Columns[1].DataPropertyName = "Item_Code";
                dgvSETOPNBAL.Columns[2].Name = "Description";
                dgvSETOPNBAL.Columns[2].DataPropertyName = "Item_Description";
                dgvSETOPNBAL.Columns[3].Name = "UOM";
                dgvSETOPNBAL.Columns[3].DataPropertyName = "UOM";
                dgvSETOPNBAL.Columns[4].Name = "QOH";
                dgvSETOPNBAL.Columns[4].DataPropertyName = "QOH";
                dgvSETOPNBAL.Columns[5].Name = "Free_Qty";
                dgvSETOPNBAL.Columns[5].DataPropertyName = "Free_Qty";
                dgvSETOPNBAL.Columns[6].Name = "Opening_Balance";
                dgvSETOPNBAL.Columns[6].DataPropertyName = "Opening_Balance";
                dgvSETOPNBAL.Columns[7].Name = "MRP";
                dgvSETOPNBAL.Columns[7].DataPropertyName = "MRP";
                dgvSETOPNBAL.Columns[8].Name = "Rate";
                dgvSETOPNBAL.Columns[8].DataPropertyName = "Rate";
                // Column 9, headed Pur. Rate, shows Purchase_Cost, and btnOk writes it back to
                // Purchase_Cost.
                dgvSETOPNBAL.Columns[9].Name = "OpeningBal_Rate";
                dgvSETOPNBAL.Columns[9].DataPropertyName = "Purchase_Cost";
                dgvSETOPNBAL.Columns[10].Name = "Active";
                dgvSETOPNBAL.Columns[10].DataPropertyName = "Active";
                // The table is bound only after the mapping, so it is shown through the updated
                // DataPropertyName values.
                dgvSETOPNBAL.DataSource = dt;
                dgvSETOPNBAL.ClearSelection();

            }
            catch (SqlException en)
            {
                MessageBox.Show(en.Message, "Error 626", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception en)
            {
                MessageBox.Show(en.Message, "Error 630", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Runs each time a cell enters edit mode. The grid reuses its editing text box, so the key
        /// filter is removed first and then added back only for the numeric columns 4 to 9. The
        /// removal keeps the handler from piling up on the reused box.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);
            if (dgvSETOPNBAL.CurrentCell.ColumnIndex == 4 || dgvSETOPNBAL.CurrentCell.ColumnIndex == 5 || dgvSETOPNBAL.CurrentCell.ColumnIndex == 6 || dgvSETOPNBAL.CurrentCell.ColumnIndex == 7 || dgvSETOPNBAL.CurrentCell.ColumnIndex == 8 || dgvSETOPNBAL.CurrentCell.ColumnIndex == 9)
            {
                // Stored in tb so Column1_KeyPress can see the text being edited.
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }

        }

        /// <summary>
        /// Key filter for numeric cells: digits and control keys pass, and '.' passes only when the
        /// text has none yet. "12.5" can be typed, but a second point is dropped. A minus sign is
        /// refused, so negative values cannot be typed.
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
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blocks Delete and Backspace so the location text cannot be erased from the keyboard.
        /// </summary>
        private void cmbLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same confirmation as btnClose.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The form has KeyPreview set, so these shortcuts work whichever control has focus. Escape
        /// asks to close, and F1 to F5 move focus to category, location, status, code and
        /// description.
        /// </summary>
        private void Set_OpeningBalance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dlg = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dlg == DialogResult.OK)
                {
                    this.Close();
                }
                if (dlg == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.F1)
            {
                cmbCategory.Focus();
            }
            if (e.KeyCode == Keys.F2)
            {
                cmbLocation.Focus();
            }

            if (e.KeyCode == Keys.F3)
            {
                cmbItemStatus.Focus();
            }
            if (e.KeyCode == Keys.F4)
            {
                txtCode.Focus();
            }
            if (e.KeyCode == Keys.F5)
            {
                txtDescription.Focus();
            }
        }


        #endregion

        /// <summary>
        /// Typing is blocked, so the status changes only when Y or N is picked from the list.
        /// </summary>
        private void cmbItemStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// With Delete and Backspace also blocked, the status text cannot be emptied from the
        /// keyboard.
        /// </summary>
        private void cmbItemStatus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Copies each checked item to RENRIRELRESTRO in the online database. It replaces any
        /// earlier copy of that item for this location and firm with submit type "EBP" and leaves
        /// rows of other items in place. It runs only after the connection check passes and at
        /// least one row is checked.
        /// </summary>
        private void btnPUSHTOONLINESINGLE_Click(object sender, EventArgs e)
        {
            try
            {

                #region DATABASE CONNECTION (MSWEBMENUONLINE)

                var db = new DataMYSWebMenuAccess();
                db.CreateConnection();
                // A new online connection is built on every click from DataMYSWebMenuAccess's
                // connection string.
                mswebmenucon = new SqlConnection(db.SqlCon.ConnectionString);

                #endregion

                // Connectivity is checked before the selection, so with no connection that message
                // comes first.
                if (!CheckInternetConnection())
                {
                    MessageBox.Show("Either Net Connection not Available or might be slow");
                }
                else if (!CheckSelectedRow())
                {
                    MessageBox.Show("ATLEAST ONE ITEM SHOULD BE SELECTED FOR PUSH TO ONILNE");
                }
                else
                {

                    #region ANOTHER METHOD

                    for (int i = 0; i < dgvSETOPNBAL.Rows.Count; i++)
                    {

                        if (Convert.ToBoolean(dgvSETOPNBAL.Rows[i].Cells[0].Value))
                        {

                            #region OnlineDeletion

                            // Deleting before inserting keeps one online row per item, submit
                            // type, location and firm, even after repeated pushes.
                            string sm = @"delete from RENRIRELRESTRO where ICODE=@ICODE and ISUBMITTYPE=@ISUBMITTYPE and ILOCATION=@ILOCATION and IFIRM=@IFIRM";
                            SqlCommand cm = new SqlCommand(sm, mswebmenucon);
                            cm.Parameters.AddWithValue("@ICODE", dgvSETOPNBAL.Rows[i].Cells[1].FormattedValue.ToString());
                            cm.Parameters.AddWithValue("@ISUBMITTYPE", "EBP");
                            cm.Parameters.AddWithValue("@ILOCATION", cmbLocation.Text.Trim());
                            cm.Parameters.AddWithValue("@IFIRM", firm);
                            mswebmenucon.Open();
                            cm.ExecuteNonQuery();
                            mswebmenucon.Close();

                            #endregion

                            #region OnlineInsert

                            // Item details come from the local join of APOS_PurchaseMaster and
                            // APOS_Item_Master, which supplies the sale rate.
                            string s = "select APOS_PurchaseMaster.Item_Code,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Item_PrintDescription,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate,APOS_PurchaseMaster.MRP from APOS_PurchaseMaster INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Item_Code=@Item_Code and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvSETOPNBAL.Rows[i].Cells[1].FormattedValue.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_PurchaseMaster");
                            // If the item is missing locally, its online row is deleted and not
                            // replaced.
                            if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                            {
                                String sd = @"insert into RENRIRELRESTRO(ICODE,IDESCRIPTION,IPRINTNAME,IPRINTDESCRIPTION,ICATEGORY,IGROUP,IRATE,IMRP,IPRDIMAGE,ISUBMITTYPE,ILOCATION,IFIRM)values(@ICODE,@IDESCRIPTION,@IPRINTNAME,@IPRINTDESCRIPTION,@ICATEGORY,@IGROUP,@IRATE,@IMRP,@IPRDIMAGE,@ISUBMITTYPE,@ILOCATION,@IFIRM)";
                                SqlCommand cmd = new SqlCommand(sd, mswebmenucon);
                                cmd.Parameters.AddWithValue("@ICODE", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@IDESCRIPTION", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Description"].ToString());
                                cmd.Parameters.AddWithValue("@IPRINTNAME", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_PrintName"].ToString());
                                cmd.Parameters.AddWithValue("@IPRINTDESCRIPTION", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_PrintDescription"].ToString());
                                cmd.Parameters.AddWithValue("@ICATEGORY", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Category"].ToString());
                                cmd.Parameters.AddWithValue("@IGROUP", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Group"].ToString());
                                cmd.Parameters.AddWithValue("@IRATE", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Rate"].ToString());
                                cmd.Parameters.AddWithValue("@IMRP", ds.Tables["APOS_PurchaseMaster"].Rows[0]["MRP"].ToString());
                                // The image value is passed as it is, not turned into text like
                                // the other fields.
                                cmd.Parameters.AddWithValue("@IPRDIMAGE", ds.Tables["APOS_PurchaseMaster"].Rows[0]["PRDIMAGE"]);
                                cmd.Parameters.AddWithValue("@ISUBMITTYPE", "EBP");
                                cmd.Parameters.AddWithValue("@ILOCATION", cmbLocation.Text.Trim());
                                cmd.Parameters.AddWithValue("@IFIRM", firm);
                                mswebmenucon.Open();
                                cmd.ExecuteNonQuery();
                                mswebmenucon.Close();
                            }

                            #endregion
                        }
                    }
                    // Shown after the loop whether or not any insert ran.
                    MessageBox.Show("ITEM PUSH TO ONLINE(SINGLE) SUCCESSFULLY");
                    #endregion

                }

            }
            catch (SqlException en)
            {
                MessageBox.Show(en.Message);
            }
            catch (Exception en)
            {
                MessageBox.Show(en.Message);
            }
            finally
            {
                con.Close();
                mswebmenucon.Close();
            }
        }

        /// <summary>
        /// Same copy as the single push, except that all "EBP" rows for this location and firm are
        /// deleted first. Afterward the online table holds, for that location and firm, only the
        /// items checked in this click that still exist locally.
        /// </summary>
        private void btnPUSHTOONLINE_Click(object sender, EventArgs e)
        {
            try
            {

                #region DATABASE CONNECTION (MSWEBMENUONLINE)

                var db = new DataMYSWebMenuAccess();
                db.CreateConnection();
                mswebmenucon = new SqlConnection(db.SqlCon.ConnectionString);

                #endregion

                if (!CheckInternetConnection())
                {
                    MessageBox.Show("Either Net Connection not Available or might be slow");
                }
                else if (!CheckSelectedRow())
                {
                    MessageBox.Show("ATLEAST ONE ITEM SHOULD BE SELECTED FOR PUSH TO ONILNE");
                }
                else
                {

                    #region ANOTHER METHOD

                            #region OnlineDeletion

                            // One delete for the whole location and firm, outside the row loop. If
                            // it succeeds and a later insert throws, the online table keeps only
                            // the rows inserted before the failure.
                            string sm = @"delete from RENRIRELRESTRO where ISUBMITTYPE=@ISUBMITTYPE and ILOCATION=@ILOCATION and IFIRM=@IFIRM";
                            SqlCommand cm = new SqlCommand(sm, mswebmenucon);
                            cm.Parameters.AddWithValue("@ISUBMITTYPE", "EBP");
                            cm.Parameters.AddWithValue("@ILOCATION", cmbLocation.Text.Trim());
                            cm.Parameters.AddWithValue("@IFIRM", firm);
                            mswebmenucon.Open();
                            cm.ExecuteNonQuery();
                            mswebmenucon.Close();

                            #endregion

                    for (int i = 0; i < dgvSETOPNBAL.Rows.Count; i++)
                    {

                        if (Convert.ToBoolean(dgvSETOPNBAL.Rows[i].Cells[0].Value))
                        {

                            #region OnlineInsert

                            string s = "select APOS_PurchaseMaster.Item_Code,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.Item_PrintName,APOS_PurchaseMaster.Item_PrintDescription,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate,APOS_PurchaseMaster.MRP from APOS_PurchaseMaster INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Item_Code=@Item_Code and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(s, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", dgvSETOPNBAL.Rows[i].Cells[1].FormattedValue.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_PurchaseMaster");
                            if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                            {
                                String sd = @"insert into RENRIRELRESTRO(ICODE,IDESCRIPTION,IPRINTNAME,IPRINTDESCRIPTION,ICATEGORY,IGROUP,IRATE,IMRP,IPRDIMAGE,ISUBMITTYPE,ILOCATION,IFIRM)values(@ICODE,@IDESCRIPTION,@IPRINTNAME,@IPRINTDESCRIPTION,@ICATEGORY,@IGROUP,@IRATE,@IMRP,@IPRDIMAGE,@ISUBMITTYPE,@ILOCATION,@IFIRM)";
                                SqlCommand cmd = new SqlCommand(sd, mswebmenucon);
                                cmd.Parameters.AddWithValue("@ICODE", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Code"].ToString());
                                cmd.Parameters.AddWithValue("@IDESCRIPTION", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Description"].ToString());
                                cmd.Parameters.AddWithValue("@IPRINTNAME", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_PrintName"].ToString());
                                cmd.Parameters.AddWithValue("@IPRINTDESCRIPTION", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_PrintDescription"].ToString());
                                cmd.Parameters.AddWithValue("@ICATEGORY", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Category"].ToString());
                                cmd.Parameters.AddWithValue("@IGROUP", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Group"].ToString());
                                cmd.Parameters.AddWithValue("@IRATE", ds.Tables["APOS_PurchaseMaster"].Rows[0]["Rate"].ToString());
                                cmd.Parameters.AddWithValue("@IMRP", ds.Tables["APOS_PurchaseMaster"].Rows[0]["MRP"].ToString());
                                cmd.Parameters.AddWithValue("@IPRDIMAGE", ds.Tables["APOS_PurchaseMaster"].Rows[0]["PRDIMAGE"]);
                                cmd.Parameters.AddWithValue("@ISUBMITTYPE", "EBP");
                                cmd.Parameters.AddWithValue("@ILOCATION", cmbLocation.Text.Trim());
                                cmd.Parameters.AddWithValue("@IFIRM", firm);
                                mswebmenucon.Open();
                                cmd.ExecuteNonQuery();
                                mswebmenucon.Close();
                            }

                            #endregion
                        }
                    }
                    MessageBox.Show("ITEM PUSH TO ONLINE(BULK) SUCCESSFULLY");
                    #endregion

                }

            }
            catch (SqlException en)
            {
                MessageBox.Show(en.Message);
            }
            catch (Exception en)
            {
                MessageBox.Show(en.Message);
            }
            finally
            {
                con.Close();
                mswebmenucon.Close();
            }

        }

        /// <summary>
        /// Reports whether an HTTP read from a public website can be opened; any exception, such as
        /// a name lookup failure or a timeout, gives false. The call is synchronous, so the form
        /// waits for it.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                // The client and stream are disposed at once, because only the success of opening
                // matters.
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
        /// Returns true at the first ticked Select cell; an empty grid, no ticks or any exception
        /// give false.
        /// </summary>
        public bool CheckSelectedRow()
        {
            try
            {
                for (int i = 0; i < dgvSETOPNBAL.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell chkCell = (DataGridViewCheckBoxCell)dgvSETOPNBAL.Rows[i].Cells[0];
                    if (Convert.ToBoolean(dgvSETOPNBAL.Rows[i].Cells[0].Value))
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

        /// <summary>
        /// Typed characters are discarded, so the text stays a listed entry. Any text other than
        /// "All" switches on the APOS_OTRATE exclusion.
        /// </summary>
        private void cmbSearchBy_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbSearchBy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Changing the search mode reloads the full location list under the new rule.
        /// </summary>
        private void cmbSearchBy_TextChanged(object sender, EventArgs e)
        {
            ILOCBIND();
        }
    }
}
