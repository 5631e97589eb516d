/*
 * Sets up the item master form. On load it reads the session, firm and working date out of the MDI
 * parent's caption. It then fills lookup combos, autocomplete lists, grids and a set of
 * per-machine attribute flags from SQL Server. All of this runs through one shared connection
 * (con) and shared cmd, da, ds and dt fields that each step overwrites. Most lookups call the
 * ITEMRECORD, PURCHASEMASTERRECORD or ATTRIBUTESRECORD stored procedures with an @Action or
 * @Attributes selector, and many pass the parsed firm as a filter. Load also applies tax structure
 * changes scheduled for the working date and may start a reorder warning timer. Each helper closes
 * the shared connection in its finally block, so helpers can be called one after another without
 * leaving it open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using POS.Class;
using System.Text.RegularExpressions;

namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// The whole setup runs inside one try block. The first failing query shows its message and
        /// skips every later step, including the tax change pass and the timer. The finally block
        /// closes the connection whatever happened.
        /// </summary>
        private void Item_Master_Load(object sender, EventArgs e)
        {
            try
            {
                Login oMainMenu = (Login)this.MdiParent;
                // WorkingArea is the primary screen minus the taskbar and docked bars, so the form
                // fills the usable desktop.
                Size = Screen.PrimaryScreen.WorkingArea.Size;
                label21.Visible = false;
                cmbType.Visible = false;
                chkActive.Checked = true;
                // The parent's caption carries the session, firm and date. The three parses below
                // depend on its exact layout, so changing the caption format changes what this
                // form filters on.
                string mdi = this.MdiParent.Text;
                // IndexOf returns -1 when "--" is absent, so the +1 makes Substring start at 0 and
                // the whole caption is searched. When "--" is present, v starts at its second
                // hyphen.
                string v = mdi.Substring(mdi.IndexOf("--") + 1);
                // Takes the first digits-hyphen-digits run. For example, if v is "-x 12-34 y",
                // session becomes "12-34". Match.Value is an empty string when nothing matches.
                Regex sd = new Regex(@"(\d+)[-](\d+)");
                Match mtc = sd.Match(v);
                session = mtc.Value;
                // The lazy group stops at the first "-@-" after "->". A caption containing "->Shop
                // One -@-" gives firm "Shop One" after Trim. With no match the group value is
                // empty and every firm-filtered query gets that empty value.
                string pattern = @"->(.*?)-@-";
                Match rm = Regex.Match(mdi, pattern);
                firm = rm.Groups[1].Value.Trim();
                // The first n/n/n run anywhere in the full caption becomes the working date. It is
                // shown in both date boxes and later sent to SQL Server with CONVERT style 103,
                // which reads it as day/month/year.
                Regex my_date1 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match match = my_date1.Match(mdi);
                date = match.Value;
                dateEffect.Text = date;
                dateExpiry.Text = date;
                // The machine name scopes each attribute lookup below to this workstation as well
                // as to the firm.
                mname = Environment.MachineName;
                // These helpers read firm, so they have to run after it is parsed. GETITEMSERIES
                // also fills the item code box.
                GETITEMSERIES();
                ALIASBIND();
                MANUFACTBIND();
                ITEMDGVBIND();

                // Description suggestions come from the first column of each PMITEMDESC row.
                // Suggest mode only shows a dropdown list and does not auto-fill the typed text.
                AutoCompleteStringCollection alldata = new AutoCompleteStringCollection();
                cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "PMITEMDESC");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // An empty result leaves the collection empty, so the box simply offers no
                // suggestions.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    alldata.Add(dt.Rows[i][0].ToString());
                }
                txtDescription.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtDescription.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtDescription.AutoCompleteCustomSource = alldata;

                // Item code suggestions use the first column of the ITEMBIND result for the firm.
                AutoCompleteStringCollection alldata1 = new AutoCompleteStringCollection();
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMBIND");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    alldata1.Add(dt.Rows[i][0].ToString());
                }
                txtICode.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtICode.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtICode.AutoCompleteCustomSource = alldata1;
                
                // Each ATTRIBUTESRECORD call reads one named switch for this machine and firm. The
                // first row's Active column is kept as a string, and a missing row counts as
                // "False". Later checks compare against the exact text "True", so any other
                // spelling acts as off.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Search Cust. Identifier Wise");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    searchcustid = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    searchcustid = "False";
                }

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Same MRP");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    samemrp = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    samemrp = "False";
                }

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show POS Description");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    spd = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    spd = "False";
                }

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Item Print Name");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The print name checkbox is hidden when there is no row or when Active is
                    // exactly "False". Any other value leaves it visible.
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("False"))
                    {
                        chkPNTNAME.Visible = false;
                    }
                }
                else
                {
                    chkPNTNAME.Visible = false;
                }

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Mandatory All");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    mall = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    mall = "False";
                }

                // The UOM, brand, size and colour lists are fetched without a firm filter. Each
                // combo is bound only when rows come back, and it starts with nothing selected
                // (index -1). With no rows the combo keeps whatever it had.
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

                // Lists active taxable and non-taxable structures. Naming the table in Fill lets
                // it be looked up by that name below.
                string sd1 = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' and (Tax_Type='T-Taxable' or Tax_Type='N-NonTaxable') order by Tax_Structure_Code";
                da = new SqlDataAdapter(sd1, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Tax_Structure");
                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    cmbPurcTax.DataSource = ds.Tables["APOS_Tax_Structure"];
                    cmbPurcTax.DisplayMember = "Tax_Structure_Code";
                    cmbPurcTax.SelectedIndex = -1;
                }

                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMBRAND");
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbBrand.DataSource = ds.Tables[0];
                    cmbBrand.DisplayMember = "Brand_Description";
                    cmbBrand.SelectedIndex = -1;
                }

                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMSIZE");
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbSize.DataSource = ds.Tables[0];
                    cmbSize.DisplayMember = "Size";
                    cmbSize.SelectedIndex = -1;
                }

                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMCOLOR");
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbColor.DataSource = ds.Tables[0];
                    cmbColor.DisplayMember = "Color";
                    cmbColor.SelectedIndex = -1;
                }

                // Discount codes are filtered by firm, unlike the size, colour and brand lists
                // above.
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMDISC");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbDisc.DataSource = ds.Tables[0];
                    cmbDisc.DisplayMember = "Discount_Code";
                    cmbDisc.SelectedIndex = -1;
                }

                // The POS list is fetched twice, once for the grid and once for the combo. Each
                // therefore binds to its own DataSet, and selecting in one does not move the
                // other.
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMPOS");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // With auto generation off, only the designer's columns show, and column 0 is
                    // tied to POS_Code.
                    dgvPOSACTIVE.AutoGenerateColumns = false;
                    dgvPOSACTIVE.Columns[0].Name = "POS_Code";
                    dgvPOSACTIVE.Columns[0].DataPropertyName = "POS_Code";
                    dgvPOSACTIVE.DataSource = ds.Tables[0];
                }

                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMPOS");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables[0];
                    cmbPOS.DisplayMember = "POS_Code";
                    // Index 0 gives a default POS straight away. DEFPOS may then replace it with
                    // the firm's configured default.
                    cmbPOS.SelectedIndex = 0;
                }

                // This must run before the location lookup further down, which reads cmbPOS.Text
                // to find the POS's location.
                DEFPOS();

                // This is the same query as the purchase tax list, but this combo selects the
                // first code instead of none.
                string Sd2 = "select Tax_Structure_Code from APOS_Tax_Structure where Status='A-Active' and (Tax_Type='T-Taxable' or Tax_Type='N-NonTaxable') order by Tax_Structure_Code";
                da = new SqlDataAdapter(Sd2, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbSTCODE.DataSource = ds.Tables[0];
                    cmbSTCODE.DisplayMember = "Tax_Structure_Code";
                    cmbSTCODE.SelectedIndex = 0;
                }

                // Both helpers discard their own errors, so a failure here does not stop the rest
                // of the load.
                CATEGORYBIND();
                GROUPBIND();

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                // The reorder flag is read here but used only at the very end of load, to decide
                // whether to start the timer.
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Reorder Level Warning");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    reorder = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    reorder = "False";
                }

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "OT Item");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    otitem = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    otitem = "False";
                }

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show ISBN");                
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sISBN = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    sISBN = "False";
                }

                // Switches two captions between ISBN/publisher wording and EAN/department wording.
                // Any value other than exact "True" gives the EAN wording.
                if (sISBN == "True")
                {
                    label7.Text = "ISBN No.";
                    label4.Text = "Publisher Name";
                }
                else
                {
                    label7.Text = "EAN Code";
                    label4.Text = "Department";
                }

                // assignloc stays as it was if the firm has no row marked Default_Set='True'. When
                // several rows match, the first returned wins.
                string sd3 = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(sd3, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    assignloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Set Expire");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sexpire = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    sexpire = "False";
                }

                // The expire checkbox mirrors the Set Expire flag, so its default for a new item
                // follows the machine's attribute.
                if (sexpire == "True")
                {
                    chkExpire.Checked = true;
                }
                else
                {
                    chkExpire.Checked = false;
                }

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Color Size");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    scz = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    scz = "False";
                }

                // The location is looked up for the POS currently shown in the combo. When that
                // POS has no assignment, the firm default location from above is used.
                string sd4 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(sd4, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }

                // Three 120-character output values for this session and firm are returned. Each
                // goes through EDLicense.Decrypt into tn, plantype and df.
                cmd = new SqlCommand("SP_DBCONFIGCHECK", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "Item");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@TN", SqlDbType.VarChar, 120);
                cmd.Parameters.Add("@PLANTYPE", SqlDbType.VarChar, 120);
                cmd.Parameters.Add("@DF", SqlDbType.VarChar, 120);
                cmd.Parameters["@TN"].Direction = ParameterDirection.Output;
                cmd.Parameters["@PLANTYPE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@DF"].Direction = ParameterDirection.Output;
                // ExecuteNonQuery needs an open connection. Fill, by contrast, opens and closes a
                // closed connection itself. Closing straight after keeps the connection closed for
                // the next Fill.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                tn = EDLicense.Decrypt(cmd.Parameters["@TN"].Value.ToString());
                plantype = EDLicense.Decrypt(cmd.Parameters["@PLANTYPE"].Value.ToString());
                df = EDLicense.Decrypt(cmd.Parameters["@DF"].Value.ToString());  

                // Two unbound columns are inserted at positions 2 and 3 after the POS data is
                // bound. They get no values from the POS query and are not filled in this method.
                DataGridViewTextBoxColumn newColumn = new DataGridViewTextBoxColumn();
                dgvPOSACTIVE.Columns.Insert(2, newColumn);
                newColumn.HeaderText = "Tax Code";

                DataGridViewCheckBoxColumn checkbox = new DataGridViewCheckBoxColumn();
                dgvPOSACTIVE.Columns.Insert(3, checkbox);
                checkbox.HeaderText = "Active";
                checkbox.Width = 60;

                // Only changes whose Effect_Date equals the working date are applied. The
                // caption's date string is converted with style 103, the same day/month/year
                // reading used elsewhere.
                string q1 = "select Group_Code,POS_Code,Old_TaxStruc,New_TaxStruc,Status,Effect_Date from APOS_ChangeTaxStructure where Effect_Date=Convert(DateTime,@Effect_Date,103)";
                da = new SqlDataAdapter(q1, con);
                da.SelectCommand.Parameters.AddWithValue("@Effect_Date", date);
                dt = new DataTable();
                da.Fill(dt);
                // The loop walks the table fetched just above. Reassigning dt inside the body does
                // not change which rows it walks, because AsEnumerable was taken from that earlier
                // table object.
                foreach (DataRow dr in dt.AsEnumerable())
                {
                    // A new structure code of "NT" maps to the non-taxable type, and any other
                    // code maps to taxable. For example, a change row with New_TaxStruc "NT"
                    // writes Tax "NT" and Tax_Type "N-NonTaxable" on each matching item.
                    if (dr["New_TaxStruc"].ToString() == "NT")
                    {
                        TaxType = "N-NonTaxable";
                    }
                    else
                    {
                        TaxType = "T-Taxable";
                    }

                    // Matching items are those in the change row's group, on its POS, and still
                    // carrying the old structure.
                    string q2 = "select Item_Code  from APOS_Item_Master where Item_Group=@Item_Group and Tax=@Tax and POS_Code=@POS_Code";
                    da = new SqlDataAdapter(q2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Group", dr["Group_Code"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@Tax", dr["Old_TaxStruc"].ToString());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", dr["POS_Code"].ToString());
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow dr1 in dt.AsEnumerable())
                    {
                        // Each matched item is updated by Item_Code alone, one round trip per
                        // item, with the connection opened and closed around every update.
                        string q3 = "update APOS_Item_Master set Tax=@Tax, Tax_Type=@Tax_Type where Item_Code=@Item_Code";
                        cmd = new SqlCommand(q3, con);
                        cmd.Parameters.AddWithValue("@Tax", dr["New_TaxStruc"].ToString());
                        cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                        cmd.Parameters.AddWithValue("@Item_Code", dr1["Item_Code"].ToString());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    // This statement removes every change row for the date, not only the current
                    // one. The rows already held in memory are still walked, so later rows in the
                    // table are applied even though their database rows are gone.
                    string q4 = "delete from APOS_ChangeTaxStructure where Effect_Date=Convert(DateTime,@Effect_Date,103)";
                    cmd = new SqlCommand(q4, con);
                    cmd.Parameters.AddWithValue("@Effect_Date", date);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }

                // The timer starts only when the flag is exactly "True" and at least one purchase
                // master row has ReOrder_Level above FQOH. It ticks every 3000 ms, which is 3
                // seconds.
                if (reorder == "True")
                {
                    string qc = "select Item_Code,Item_Description from APOS_PurchaseMaster where ReOrder_Level>FQOH";
                    da = new SqlDataAdapter(qc, con);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        timer1.Interval = 3000;
                        // The Tick handler is attached each time this branch runs.
                        timer1.Tick += new EventHandler(timer1_Tick);
                        timer1.Start();
                    }
                }
            }
            catch (SqlException ex)
            {
                // SqlException is caught first so database errors get their own caption. Anything
                // else falls through to the general handler.
                MessageBox.Show(ex.Message, "Error 688", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 692", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the connection even when a failure happened between an Open and its
                // Close.
                con.Close();
            }
        }

        /// <summary>
        /// Fills the item grid from the ITEMDGVBIND action for the firm. Columns 0 to 7 are mapped
        /// by index to fixed field names, so the grid needs at least eight designer columns in this
        /// order.
        /// </summary>
        private void ITEMDGVBIND()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMDGVBIND");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // Turning off auto generation keeps the designer's column order and headers. Only
                // the eight mapped fields appear, even if the procedure returns more.
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.Columns[0].Name = "Item_Code";
                dataGridView1.Columns[0].DataPropertyName = "Item_Code";
                dataGridView1.Columns[1].Name = "Description";
                dataGridView1.Columns[1].DataPropertyName = "Description";
                dataGridView1.Columns[2].Name = "Item_Group";
                dataGridView1.Columns[2].DataPropertyName = "Item_Group";
                dataGridView1.Columns[3].Name = "Purchase_Tax";
                dataGridView1.Columns[3].DataPropertyName = "Purchase_Tax";
                dataGridView1.Columns[4].Name = "Tax_Type";
                dataGridView1.Columns[4].DataPropertyName = "Tax_Type";
                dataGridView1.Columns[5].Name = "Item_Category";
                dataGridView1.Columns[5].DataPropertyName = "Item_Category";
                dataGridView1.Columns[6].Name = "Purchase_Cost";
                dataGridView1.Columns[6].DataPropertyName = "Purchase_Cost";
                dataGridView1.Columns[7].Name = "MRP";
                dataGridView1.Columns[7].DataPropertyName = "MRP";
                // ClearSelection after binding leaves no row highlighted when the grid first
                // shows.
                dataGridView1.DataSource = dt;
                dataGridView1.ClearSelection();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 734", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 738", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Asks GETITEMSERIES for the "Item Code" series of the firm through a 30-character output
        /// parameter. It shows the value in the code box and keeps a copy in itemcode.
        /// </summary>
        private void GETITEMSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETITEMSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Item Code");
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtICode.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
                // itemcode keeps the value as returned, separate from any later typing in the box.
                itemcode = txtICode.Text;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void GETITEMCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETITEMCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Item Code");
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtICode.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Puts the firm's default POS, taken from the first row of APOS_DefaultPOS, into the POS
        /// combo text. With no row, the selection made before this call stays.
        /// </summary>
        private void DEFPOS()
        {
            try
            {
                string q1 = "select POS_Code from APOS_DefaultPOS where Firm=@Firm";
                da = new SqlDataAdapter(q1, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbPOS.Text = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 722", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 726", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Binds the category combo for the firm, showing Item_Description with nothing selected.
        /// Errors are caught and discarded without a message, so on failure the combo is left as it
        /// was.
        /// </summary>
        public void CATEGORYBIND()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMCATEGORY");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbICategory.DataSource = ds.Tables[0];
                    cmbICategory.DisplayMember = "Item_Description";
                    cmbICategory.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Binds the group combo for the firm, showing GroupCode with nothing selected. As with
        /// categories, errors are discarded and the combo is left unchanged on failure.
        /// </summary>
        public void GROUPBIND()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMGROUP");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbIGroup.DataSource = ds.Tables[0];
                    cmbIGroup.DisplayMember = "GroupCode";
                    cmbIGroup.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Builds the manufacturer suggestion list for the firm from the first column of the
        /// PMMANUFACTURER result. Errors are discarded, so a failed query leaves the text box's
        /// previous suggestion source in place.
        /// </summary>
        private void MANUFACTBIND()
        {
            try
            {
                AutoCompleteStringCollection alldata = new AutoCompleteStringCollection();
                cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Action", "PMMANUFACTURER");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // Each row adds one suggestion, so duplicate names in the result appear more than
                // once in the source.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    alldata.Add(dt.Rows[i][0].ToString());
                }
                txtMANUFACT.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtMANUFACT.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtMANUFACT.AutoCompleteCustomSource = alldata;
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }
    }
}
