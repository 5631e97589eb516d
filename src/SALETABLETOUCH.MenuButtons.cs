/*
 * Builds the touch menu of a sale screen and turns button taps into item lookups. ADDCAT fills
 * flowLayoutPanel2 with group buttons or with category buttons; a group tap (OnGrpButtonClick)
 * refills it with that group's categories, and a category tap (OnButtonClick) fills
 * flowLayoutPanel1 with item buttons. An item tap (OnButtonItemClick) resolves the item through
 * two stored procedures. It then either opens the OTITEM form or calls get, which loads stock,
 * price, tax and kitchen data into form fields before opening a rate or remark form or calling
 * ADDITEM. OnButtonComboClick loads each combo component into the same fields and calls ADDITEM
 * once per component; every method shares the form's con, da, ds and dt fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Drawing.Printing;
using System.Speech.Synthesis;
using System.Drawing.Imaging;

namespace POS
{
    public partial class SALETABLETOUCH : Form
    {
        /// <summary>
        /// Handles a tap on a combo button. The button's _myval is matched against
        /// Combo_Description, and each component row of that combo for the current POS code and
        /// firm is added as its own line through ADDITEM, with cmbtp set to "Y" and the combo code
        /// and per-component quantity set.
        /// </summary>
        private void OnButtonComboClick(object sender, EventArgs e)
        {
            try
            {
                string cn = ((ExtendedButton)sender)._myval;
                // One row comes back per component item. The rate of each component is taken below
                // from that row's Price_BreakUp column.
                string sql = "select Combo_Code,Item_Code, Item_Description,UOM,Price_BreakUp,CTaxCode,Quantity,Cess from APOS_Combo_Master where Combo_Description=@Combo_Description and POS_Code=@POS_Code and Firm=@Firm";
                // da and dtCombo are form fields, so each call replaces what an earlier lookup
                // left in them. Fill opens and closes con itself when it is closed.
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Combo_Description", (object)cn);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
                dtCombo = new DataTable();
                da.Fill(dtCombo);
                // When no combo matches the description, nothing is added.
                if (dtCombo.Rows.Count > 0)
                {
                    // Each component is processed fully, including the ADDITEM call, before the
                    // next row is read. As a result, the shared item fields hold one component's
                    // values when ADDITEM runs.
                    foreach (DataRow comboRow in dtCombo.AsEnumerable())
                    {
                        // Stock figures come from the purchase master for the default location
                        // defloc, and the item is matched by description rather than by code.
                        string sql1 = "select FQOH,QOH,Free_Qty,Purchase_Cost,IType from APOS_PurchaseMaster where Item_Description=@Item_Description and Location=@Location and Firm=@Firm";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Description", (object)comboRow["Item_Description"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Location", (object)defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
                        ds = new DataSet();
                        da.Fill(ds, "APOS_PurchaseMaster");
                        // When no stock row exists, the whole price and stock block is skipped.
                        // geticode, item, the combo code and the quantity are still set, and
                        // ADDITEM still runs for that component.
                        if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                        {
                            resultqoh = ds.Tables["APOS_PurchaseMaster"].Rows[0]["QOH"].ToString();
                            purcost = ds.Tables["APOS_PurchaseMaster"].Rows[0]["Purchase_Cost"].ToString();
                            qoh = Convert.ToDouble(ds.Tables["APOS_PurchaseMaster"].Rows[0]["QOH"].ToString());
                            fqoh = Convert.ToDouble(ds.Tables["APOS_PurchaseMaster"].Rows[0]["FQOH"].ToString());
                            fqty1 = Convert.ToDouble(ds.Tables["APOS_PurchaseMaster"].Rows[0]["Free_Qty"].ToString());
                            qoh = Convert.ToDouble(resultqoh);
                            intype = ds.Tables["APOS_PurchaseMaster"].Rows[0]["IType"].ToString();
                            // In this path the cess percentage is read from the combo row, whereas
                            // get reads CessPer from the purchase master.
                            cessper = Convert.ToDouble(comboRow["Cess"].ToString());
                            // The item master supplies the UOM, the open-rate flag, the category
                            // and the group for the component at this POS.
                            string sql2 = "select UOM,Open_Rate,Item_Category,Item_Group from APOS_Item_Master where Description=@Description and POS_Code=@POS_Code and Firm=@Firm";
                            da = new SqlDataAdapter(sql2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Description", (object)comboRow["Item_Description"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)getposcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_Item_Master");
                            if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                            {
                                dr = ds.Tables["APOS_Item_Master"].Rows[0];
                                uom = dr["UOM"].ToString();
                                crate = dr["Open_Rate"].ToString();
                                ic = dr["Item_Category"].ToString();
                                ig = dr["Item_Group"].ToString();
                                // The column is selected as Price_BreakUp and read as
                                // Price_Breakup; DataRow lookup falls back to a case-insensitive
                                // match, so both refer to the same column. With bcprice "True" and
                                // a breakup of 120, getrate and sellrate both become "120". With
                                // any other bcprice value, sellrate is "0".
                                getrate = comboRow["Price_Breakup"].ToString();
                                taxcode = comboRow["CTaxCode"].ToString();
                                if (bcprice == "True")
                                {
                                    sellrate = comboRow["Price_Breakup"].ToString();
                                }
                                else
                                {
                                    sellrate = "0";
                                }
                            }
                            // A second purchase master query reads the reorder level, MRP and
                            // discount type. With no row, the MRP falls back to "0" and the
                            // discount type to "P - Percentage", the same defaults get uses for a
                            // missing item.
                            string sql3 = "select ReOrder_Level,MRP,Disc_Type from APOS_PurchaseMaster where Item_Description=@Item_Description and Location=@Location and Firm=@Firm";
                            da = new SqlDataAdapter(sql3, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Description", (object)comboRow["Item_Description"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Location", (object)defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_PurchaseMaster");
                            if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                            {
                                rolevel = ds.Tables["APOS_PurchaseMaster"].Rows[0]["ReOrder_Level"].ToString();
                                // A NULL MRP prints as an empty string, because DBNull.ToString
                                // returns "". Either case is stored as "0" rather than left empty.
                                if (string.IsNullOrEmpty(ds.Tables["APOS_PurchaseMaster"].Rows[0]["MRP"].ToString()))
                                {
                                    getmrp = "0";
                                }
                                else
                                {
                                    getmrp = ds.Tables["APOS_PurchaseMaster"].Rows[0]["MRP"].ToString();
                                }
                                idisctype = ds.Tables["APOS_PurchaseMaster"].Rows[0]["Disc_Type"].ToString();
                            }
                            else
                            {
                                getmrp = "0";
                                idisctype = "P - Percentage";
                            }
                        }
                        // These four values are assigned for every combo row, whether or not the
                        // lookups above found anything.
                        geticode = comboRow["Item_Code"].ToString();
                        item = comboRow["Item_Description"].ToString();
                        combopckcode = comboRow["Combo_Code"].ToString();
                        // A non-numeric Quantity throws here and stops the remaining components
                        // from being added.
                        comboqty = Convert.ToDouble(comboRow["Quantity"].ToString());
                        cmbtp = "Y";
                        ADDITEM();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3844", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3848", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs on both success and failure. Closing a SqlConnection that is already
                // closed has no effect.
                con.Close();
            }
        }

        /// <summary>
        /// Rebuilds flowLayoutPanel2. With shwgrp "Y", it shows one green-yellow button per group
        /// code, wired to OnGrpButtonClick. Otherwise it shows one button per category whose
        /// POS_Balance is 'N', wired to OnButtonClick, so a category tap fills the item panel
        /// directly.
        /// </summary>
        private void ADDCAT()
        {
            try
            {
                // Clearing first means repeated calls replace the buttons instead of appending to
                // them.
                flowLayoutPanel2.Controls.Clear();
                if (shwgrp == "Y")
                {
                    // The group query has no firm or POS filter, so every group code in the table
                    // gets a button.
                    string sql = "select GroupCode from APOS_Group_Master order by GroupCode";
                    da = new SqlDataAdapter(sql, con);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            b = new ExtendedButton();
                            // _myval carries the value that the click handler reads back from the
                            // sender; here it equals the button text.
                            b._myval = dt.Rows[i][0].ToString();
                            b.Text = dt.Rows[i][0].ToString();
                            b.Click += new EventHandler(OnGrpButtonClick);
                            b.FlatStyle = FlatStyle.Popup;
                            b.BackColor = Color.GreenYellow;
                            b.ForeColor = ColorTranslator.FromHtml(tfp2fclr);
                            b.Font = new Font(tfp2fnt, (float)tfp2size, FontStyle.Bold);
                            // Group and category buttons both use bw and bh, so both levels render
                            // at the same size.
                            b.Size = new Size(bw, bh);
                            flowLayoutPanel2.Controls.Add(b);
                        }
                    }
                    txtDescription.Focus();
                }
                else
                {
                    // Rows come back ordered by name. Column 0 is the name, used as text and
                    // _myval, and column 1 supplies the background colour.
                    string sql = "select Item_Description,Item_Color,Item_Image from APOS_Item_Category_Master where POS_Balance='N' order by Item_Description";
                    da = new SqlDataAdapter(sql, con);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            b = new ExtendedButton();
                            b._myval = dt.Rows[i][0].ToString();
                            b.Text = dt.Rows[i][0].ToString();
                            // The picture is drawn only when the row has image bytes and
                            // tfp2imgshow is "Y". Otherwise the button shows text alone.
                            if (dt.Rows[i]["Item_Image"] != DBNull.Value && tfp2imgshow == "Y")
                            {
                                photo_aray = (byte[])dt.Rows[i]["Item_Image"];
                                MemoryStream ms = new MemoryStream(photo_aray);
                                // The image is scaled to the full button width and half its height
                                // using integer division. With bw 120 and bh 81, the bitmap is 120
                                // by 40, placed at top centre with the caption at bottom centre.
                                b.Image = (Image)new Bitmap(Image.FromStream(ms), new Size(bw, bh / 2));
                                b.ImageAlign = ContentAlignment.TopCenter;
                                b.TextAlign = ContentAlignment.BottomCenter;
                            }
                            b.Click += new EventHandler(OnButtonClick);
                            b.FlatStyle = FlatStyle.Popup;
                            // "#" is prefixed to Item_Color before parsing, so a stored value of
                            // FF8800 becomes #FF8800.
                            b.BackColor = ColorTranslator.FromHtml("#" + dt.Rows[i][1]);
                            b.ForeColor = ColorTranslator.FromHtml(tfp2fclr);
                            b.Font = new Font(tfp2fnt, (float)tfp2size, FontStyle.Bold);
                            b.Size = new Size(bw, bh);
                            b.TextImageRelation = TextImageRelation.Overlay;
                            b.Location = new System.Drawing.Point(j, k);
                            flowLayoutPanel2.Controls.Add(b);
                        }
                    }
                    // Focus returns to txtDescription after the panel is rebuilt.
                    txtDescription.Focus();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3980", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3984", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Handles a category tap. It lists the active, non-combo items of that category at the
        /// default location and firm as ExtButton controls in flowLayoutPanel1, each wired to
        /// OnButtonItemClick.
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            // The panel is cleared before the query runs, so a failed query leaves it empty rather
            // than showing the previous category's items.
            flowLayoutPanel1.Controls.Clear();
            string cn = ((ExtendedButton)sender)._myval;
            try
            {
                // Combo_Item<>'Y' also drops rows where Combo_Item is NULL, because a comparison
                // with NULL is not true in SQL. Rows are ordered by description.
                string sql = "select Item_Description,PRDIMAGE from APOS_PurchaseMaster where Category=@Category and Active='Y' and Combo_Item<>'Y' and Location=@Location and Firm=@Firm order by Item_Description";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Category", (object)cn);
                da.SelectCommand.Parameters.AddWithValue("@Location", (object)defloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ExtButton eb = new ExtButton();
                        // _myItemval holds the item description. OnButtonItemClick passes it to
                        // the search procedure as every identifier at once.
                        eb._myItemval = dt.Rows[i][0].ToString();
                        eb.Text = dt.Rows[i][0].ToString();
                        if (dt.Rows[i]["PRDIMAGE"] != DBNull.Value && tfp1imgshow == "Y")
                        {
                            photo_aray = (byte[])dt.Rows[i]["PRDIMAGE"];
                            MemoryStream ms = new MemoryStream(photo_aray);
                            // Item images use the item-panel size b1w by b1h, again at half height
                            // through integer division.
                            eb.Image = (Image)new Bitmap(Image.FromStream(ms), new Size(b1w, b1h / 2));
                            eb.ImageAlign = ContentAlignment.TopCenter;
                            eb.TextAlign = ContentAlignment.BottomCenter;
                        }
                        eb.Click += new EventHandler(OnButtonItemClick);
                        eb.FlatStyle = FlatStyle.Popup;
                        // Unlike category buttons, all item buttons share one background colour
                        // from tfp1bclr.
                        eb.BackColor = ColorTranslator.FromHtml(tfp1bclr);
                        eb.ForeColor = ColorTranslator.FromHtml(tfp1fclr);
                        eb.Font = new Font(tfp1fnt, (float)tfp1size, FontStyle.Bold);
                        eb.Size = new Size(b1w, b1h);
                        eb.TextImageRelation = TextImageRelation.Overlay;
                        flowLayoutPanel1.Controls.Add(eb);
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4076", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4080", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Handles a group tap by replacing the group buttons in flowLayoutPanel2 with that group's
        /// categories. They are built as in ADDCAT's category branch and wired to OnButtonClick.
        /// </summary>
        private void OnGrpButtonClick(object sender, EventArgs e)
        {
            flowLayoutPanel2.Controls.Clear();
            string cn = ((ExtendedButton)sender)._myval;
            try
            {
                // This is the same filter as ADDCAT's category list, narrowed by Item_Group to the
                // tapped group code.
                string sql = "select Item_Description,Item_Color,Item_Image from APOS_Item_Category_Master where POS_Balance='N' and Item_Group=@Item_Group order by Item_Description";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Group", (object)cn);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        b = new ExtendedButton();
                        b._myval = dt.Rows[i][0].ToString();
                        b.Text = dt.Rows[i][0].ToString();
                        if (dt.Rows[i]["Item_Image"] != DBNull.Value && tfp2imgshow == "Y")
                        {
                            photo_aray = (byte[])dt.Rows[i]["Item_Image"];
                            MemoryStream ms = new MemoryStream(photo_aray);
                            b.Image = (Image)new Bitmap(Image.FromStream(ms), new Size(bw, bh / 2));
                            b.ImageAlign = ContentAlignment.TopCenter;
                            b.TextAlign = ContentAlignment.BottomCenter;
                        }
                        b.Click += new EventHandler(OnButtonClick);
                        b.FlatStyle = FlatStyle.Popup;
                        b.BackColor = ColorTranslator.FromHtml("#" + dt.Rows[i][1]);
                        b.ForeColor = ColorTranslator.FromHtml(tfp2fclr);
                        b.Font = new Font(tfp2fnt, (float)tfp2size, FontStyle.Bold);
                        b.Size = new Size(bw, bh);
                        b.TextImageRelation = TextImageRelation.Overlay;
                        b.Location = new System.Drawing.Point(j, k);
                        flowLayoutPanel2.Controls.Add(b);
                    }
                }
                txtDescription.Focus();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4165", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4169", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void OnButtonItemClick(object sender, EventArgs e)
        {
            // getiname is a form field, so it stays set after this handler returns.
            getiname = ((ExtButton)sender)._myItemval;
            try
            {
                // cmd is a shared field and is replaced by the second command below. Its output
                // parameters must therefore be read before that replacement.
                cmd = new SqlCommand("ITEMCODEBILLINGSEARCH", con);
                cmd.CommandType = CommandType.StoredProcedure;
                // The same text goes into the code, barcode, short code, description and EAN
                // parameters.
                cmd.Parameters.AddWithValue("@Item_Code", (object)getiname);
                cmd.Parameters.AddWithValue("@BarCode", (object)getiname);
                cmd.Parameters.AddWithValue("@Short_Code", (object)getiname);
                cmd.Parameters.AddWithValue("@Description", (object)getiname);
                cmd.Parameters.AddWithValue("@EANCode", (object)getiname);
                cmd.Parameters.AddWithValue("@Active", (object)"Y");
                // The procedures receive the trimmed cmbPOS text, while the queries in get use
                // getposcode.
                cmd.Parameters.AddWithValue("@POS_Code", (object)cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", (object)firm);
                // The declared sizes cap what can come back: 20 characters for the code and 65 for
                // the message.
                cmd.Parameters.Add("@ICODE", SqlDbType.VarChar, 20);
                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 65);
                cmd.Parameters["@ICODE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                // ExecuteNonQuery needs an open connection, unlike Fill, so con is opened and
                // closed around each call. If the call throws, finally closes it again.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // An empty message means the item was found. A NULL output also counts as found,
                // since DBNull.ToString returns an empty string.
                if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    // geticode is read here, before cmd is replaced, and get relies on it later.
                    geticode =cmd.Parameters["@ICODE"].Value.ToString();
                    cmd = new SqlCommand("OTITEMCODEBILLINGSEARCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@OT_ICode", (object)geticode);
                    cmd.Parameters.AddWithValue("@OI_Type", (object)"ITEM");
                    cmd.Parameters.AddWithValue("@OT_POSCode", (object)cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@OT_Firm", (object)firm);
                    cmd.Parameters.Add("@OTICODE", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@OTTEXTRETURN", SqlDbType.VarChar, 35);
                    cmd.Parameters["@OTICODE"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@OTTEXTRETURN"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // An empty @OTTEXTRETURN opens OTITEM. Any message instead loads the item
                    // directly through get.
                    if (string.IsNullOrEmpty(cmd.Parameters["@OTTEXTRETURN"].Value.ToString()))
                    {
                        // OTITEM receives the code, order type, POS combo box, location, firm and
                        // str through its DATA delegate before it is shown. Owner keeps it in
                        // front of this form, and Show returns at once, so this handler finishes
                        // while OTITEM is still open.
                        OTITEM OTITEM = new OTITEM(this);
                        delPASSOTITEM PassOTItemValue = OTITEM.DATA;
                        PassOTItemValue(geticode, sordertype, cmbPOS, defloc, firm, str);
                        OTITEM.Owner = this;
                        OTITEM.Show();
                    }
                    else
                    {
                        get();
                    }
                }
                else
                {
                    // A non-empty @TEXTRETURN is shown as it is, and no item is added.
                    MessageBox.Show(cmd.Parameters["@TEXTRETURN"].Value.ToString());
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4263", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4267", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Loads the data for geticode into form fields, then decides how the item enters the bill.
        /// An open-rate item opens OPENRATE, a remark item opens ITEMNOTEREMARK, and any other item
        /// goes straight to ADDITEM. geticode must be set before this call.
        /// </summary>
        private void get()
        {
            try
            {
                // gsttr is reset to "STT" on each call. It is the mode passed to OPENRATE when no
                // remark is needed.
                gsttr = "STT";
                // The purchase master row for the default location gates the rest. Without it,
                // nothing else is loaded and the item is reported as missing.
                string sql = "select Item_Description,FQOH,Expire,QOH,Free_Qty,Tax,Purchase_Cost,IType,CessPer,MRP,Disc_Type,ReOrder_Level,IRemark,SelfDepreciation from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", (object)geticode);
                da.SelectCommand.Parameters.AddWithValue("@Location", (object)defloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
                dsPURMASTER = new DataSet();
                da.Fill(dsPURMASTER, "APOS_PurchaseMaster");
                if (dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                {
                    item = dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["Item_Description"].ToString();
                    resultqoh = dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["QOH"].ToString();
                    expire = dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["Expire"].ToString();
                    // An empty purchase cost becomes "0" and an empty tax becomes "NT". FQOH,
                    // Free_Qty, QOH and CessPer are parsed directly and throw FormatException when
                    // empty.
                    purcost = string.IsNullOrEmpty(dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["Purchase_Cost"].ToString()) ? "0" : dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["Purchase_Cost"].ToString();
                    purtax = string.IsNullOrEmpty(dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["Tax"].ToString()) ? "NT" : dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["Tax"].ToString();
                    fqoh = Convert.ToDouble(dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["FQOH"].ToString());
                    fqty1 = Convert.ToDouble(dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["Free_Qty"].ToString());
                    qoh = Convert.ToDouble(resultqoh);
                    cessper = Convert.ToDouble(dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["CessPer"].ToString());
                    intype = dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["IType"].ToString();
                    rolevel = dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["ReOrder_Level"].ToString();
                    if (string.IsNullOrEmpty(dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["MRP"].ToString()))
                    {
                        getmrp = "0";
                    }
                    else
                    {
                        getmrp = dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["MRP"].ToString();
                    }
                    iremark = dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["IRemark"].ToString();
                    idisctype = dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["Disc_Type"].ToString();
                    // Convert.ToBoolean accepts "True" or "False" in any case. An empty value
                    // coming from NULL throws, and the general catch reports it.
                    selfdepreciation = Convert.ToBoolean(dsPURMASTER.Tables["APOS_PurchaseMaster"].Rows[0]["SelfDepreciation"].ToString());
                    // The item master is read by code for getposcode. The fields below are
                    // assigned only when a row exists.
                    string sql1 = "select Description,Rate,Item_Code,UOM,Open_Rate,Tax,Qty_SubItem,Item_Category,Item_Group,Free_Qty,QOH,Expiry_Date,Active,Expire,Purchase_Cost,MRP from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(sql1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", (object)geticode);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
                    dsITEMMASTER = new DataSet();
                    da.Fill(dsITEMMASTER, "APOS_Item_Master");
                    if (dsITEMMASTER.Tables["APOS_Item_Master"].Rows.Count > 0)
                    {
                        uom = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["UOM"].ToString();
                        getrate = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Rate"].ToString();
                        crate = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Open_Rate"].ToString();
                        qsitem = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Qty_SubItem"].ToString();
                        ic = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Item_Category"].ToString();
                        ig = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Item_Group"].ToString();
                        taxcode = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Tax"].ToString();
                        act = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Active"].ToString();
                        // An empty Active value is treated as "N".
                        if (string.IsNullOrEmpty(act))
                        {
                            active = "N";
                        }
                        else
                        {
                            active = act;
                        }
                        // expire is overwritten here with the item master value, replacing the one
                        // read from the purchase master.
                        expire = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Expire"].ToString();
                        // sellrate follows bcprice as in the combo path: "True" copies Rate, and
                        // anything else gives "0".
                        if (bcprice == "True")
                        {
                            sellrate = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Rate"].ToString();
                        }
                        else
                        {
                            sellrate = "0";
                        }
                    }
                    // With otrate "True", a rate matching this item, order type sordertype and POS
                    // overrides getrate, while sellrate keeps the item master rate. For example,
                    // Rate 100 and OT_Rate 90 give getrate 90 and, with bcprice "True", sellrate
                    // 100.
                    if (otrate == "True")
                    {
                        string sql2 = "select OT_Rate from APOS_OTRATE where OT_ICode=@OT_ICode and OT_Type=@OT_Type and OT_POSCode=@OT_POSCode and OT_Firm=@OT_Firm";
                        da = new SqlDataAdapter(sql2, con);
                        da.SelectCommand.Parameters.AddWithValue("@OT_ICode", (object)geticode);
                        da.SelectCommand.Parameters.AddWithValue("@OT_Type", (object)sordertype);
                        da.SelectCommand.Parameters.AddWithValue("@OT_POSCode", (object)getposcode);
                        da.SelectCommand.Parameters.AddWithValue("@OT_Firm", (object)firm);
                        dsOTRATEMASTER = new DataSet();
                        da.Fill(dsOTRATEMASTER, "APOS_OTRATE");
                        if (dsOTRATEMASTER.Tables["APOS_OTRATE"].Rows.Count > 0)
                        {
                            getrate = dsOTRATEMASTER.Tables["APOS_OTRATE"].Rows[0]["OT_Rate"].ToString();
                        }
                    }
                    // The kitchen code comes from the category row whose description matches ic.
                    // With no matching row, kitchencode is set to empty so an earlier item's code
                    // is not reused.
                    string sql3 = "select Item_KitchenCode from APOS_Item_Category_Master where Item_Description=@Item_Description and Firm=@Firm";
                    da = new SqlDataAdapter(sql3, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Description", (object)ic);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
                    dsKITCHENCODE = new DataSet();
                    da.Fill(dsKITCHENCODE, "APOS_Item_Category_Master");
                    if (dsKITCHENCODE.Tables["APOS_Item_Category_Master"].Rows.Count > 0)
                    {
                        kitchencode = dsKITCHENCODE.Tables["APOS_Item_Category_Master"].Rows[0]["Item_KitchenCode"].ToString();
                    }
                    else
                    {
                        kitchencode = "";
                    }
                    // GETDISCOUNT runs after all the fields above are set and before any form is
                    // opened or ADDITEM is called.
                    GETDISCOUNT();
                    // crate holds the item master Open_Rate value. "Y" opens OPENRATE with
                    // getrate, using the mode "STTIN" when iremark is "True" and gsttr otherwise.
                    if (crate == "Y")
                    {
                        if (iremark == "True")
                        {
                            OPENRATE OPENRATE = new OPENRATE(this);
                            delPASSRATE PassRateValue = OPENRATE.DATA;
                            PassRateValue(getrate, "STTIN");
                            OPENRATE.Owner = this;
                            OPENRATE.Show();
                        }
                        else
                        {
                            OPENRATE OPENRATE = new OPENRATE(this);
                            delPASSRATE PassRateValue = OPENRATE.DATA;
                            PassRateValue(getrate, gsttr);
                            OPENRATE.Owner = this;
                            OPENRATE.Show();
                        }
                    }
                    else
                    {
                        // Items without an open rate that need a remark open ITEMNOTEREMARK with
                        // "STT", session and firm. All other items are added at once.
                        if (iremark == "True")
                        {
                            ITEMNOTEREMARK ITEMNOTEREMARK = new ITEMNOTEREMARK(this);
                            delPASSIN PassINValue = ITEMNOTEREMARK.INDATA;
                            PassINValue("STT", session, firm);
                            ITEMNOTEREMARK.Owner = this;
                            ITEMNOTEREMARK.Show();
                        }
                        else
                        {
                            ADDITEM();
                            txtDescription.Focus();
                        }
                    }
                }
                else
                {
                    // For a missing item, the MRP, discount type and self-depreciation flag are
                    // reset to defaults so values from the previous item do not carry over.
                    MessageBox.Show("ITEM IS NOT FOUND OR NOT ACTIVE");
                    getmrp = "0";
                    idisctype = "P - Percentage";
                    selfdepreciation = false;
                    txtDescription.Focus();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4426", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 4430", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
