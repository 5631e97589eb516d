/*
 * Handles the item master form's price, discount, cost, HSN and photo inputs. Key filters keep the
 * numeric boxes to digits and a decimal point and make the code combo boxes selection-only.
 * Text-change and leave handlers look up discount, temporary rate, location, tax and HSN rows for
 * the current firm, derive the selling rate as MRP less an MRD percent, and derive landed cost as
 * purchase cost plus the purchase-tax percent. All database work goes through the form's shared
 * connection, command, adapter and data set fields, which each handler replaces, so a command must
 * be fully built before conv_photo adds its image parameter. Looked-up values such as defloc and
 * the discount details stay in form fields, and defloc later serves as the location when the photo
 * is cleared.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// Loads the selected discount code's details for this firm into the d-prefixed fields and
        /// shows this item's discount for it. An unknown code clears those fields and leaves
        /// txtDisc as it was.
        /// </summary>
        private void cmbDisc_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                con.Open();
                bool rowexist = false;

                string dv = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and Firm=@Firm";
                cmd = new SqlCommand(dv, con);
                cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader rw = cmd.ExecuteReader();
                // Only whether a matching row exists matters here, since the reader's data is
                // never read. The connection is closed before the adapter queries below, which
                // open and close it themselves.
                rowexist = rw.HasRows && rw != null;

                con.Close();

                if (rowexist == true)
                {
                    string str = "select * from APOS_Discount_Master where Discount_Code=@Discount_Code and Firm=@Firm";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);

                    // The first matching row supplies every detail, each kept as a string, so a
                    // database null becomes an empty string.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        dpos = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                        ddesc = ds.Tables[0].Rows[0]["Description"].ToString();
                        dtype = ds.Tables[0].Rows[0]["Type"].ToString();
                        ddisctype = ds.Tables[0].Rows[0]["Discount_Type"].ToString();
                        drangefrm = ds.Tables[0].Rows[0]["DiscRange_From"].ToString();
                        dtofrm = ds.Tables[0].Rows[0]["DiscRange_To"].ToString();
                        dfrmdate = ds.Tables[0].Rows[0]["From_Date"].ToString();
                        dtodate = ds.Tables[0].Rows[0]["To_Date"].ToString();
                        dfrmtime = ds.Tables[0].Rows[0]["From_Time"].ToString();
                        dtotime = ds.Tables[0].Rows[0]["To_Time"].ToString();
                        ddiscflag = ds.Tables[0].Rows[0]["Discount_Flag"].ToString();
                        dstatus = ds.Tables[0].Rows[0]["Discount_Status"].ToString();
                        ddays = ds.Tables[0].Rows[0]["Days"].ToString();
                        dappon = ds.Tables[0].Rows[0]["Applicable_On"].ToString();
                    }

                    // The amount is per item because the row must also match the item code, so a
                    // discount code with no entry for this item shows 0.
                    string str1 = "select Discount from APOS_Discount_Master where Discount_Code=@Discount_Code and Code=@Code and Firm=@Firm";
                    da = new SqlDataAdapter(str1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        txtDisc.Text = ds.Tables[0].Rows[0]["Discount"].ToString();
                    }
                    else
                        txtDisc.Text = "0";
                }

                // Emptying every detail field means nothing from a previously selected code
                // survives once a code with no row is typed.
                if(rowexist==false)
                {
                    dpos = "";
                    ddesc = "";
                    dtype = "";
                    ddisctype = "";
                    drangefrm = "";
                    dtofrm = "";
                    dfrmdate = "";
                    dtodate = "";
                    dfrmtime = "";
                    dtotime = "";
                    ddiscflag = "";
                    dstatus = "";
                    ddays = "";
                    dappon = "";
                }
            }

            catch (SqlException eMsg)
            {
                MessageBox.Show(eMsg.Message, "Error 4164", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception efs)
            {
                MessageBox.Show(efs.Message, "Error 4168", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Accepts digits, control keys such as Backspace, the decimal point and a single plus
        /// sign. A second '+' is dropped because the text already holds one, so '5+2' can be typed
        /// but a further '+' is not.
        /// </summary>
        private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ('+'))
            {
                if (txtDisc.Text.Contains("+"))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != '+'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Passes the firm and session to the category-wise list through its DATAFM delegate before
        /// the form is shown, so it has them when it opens.
        /// </summary>
        private void categoryWisePrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CategoryWiseItem catgt = new CategoryWiseItem();

            new delItemList(catgt.DATAFM).Invoke(firm, session);
            catgt.Show();
        }

        /// <summary>
        /// Same numeric filter as the other rate boxes: digits, control keys and at most one
        /// decimal point, with a second '.' rejected.
        /// </summary>
        private void txtThirdRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ('.'))
            {
                if (txtThirdRate.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Whenever the MRP text changes, looks up the temporary rate row for this item, MRP and
        /// firm and refreshes MRD and the three rates from it.
        /// </summary>
        private void txtMRP_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string str = "select Rate_F,Rate_S,Rate_T,MRD from APOS_TempRate where Item_Code=@Item_Code and MRP=@MRP and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                // A matching row fills MRD and all three rates. Otherwise only the second and
                // third rates are cleared, and txtRate and txtMRD keep their old values.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtMRD.Text = ds.Tables[0].Rows[0]["MRD"].ToString();
                    txtRate.Text = ds.Tables[0].Rows[0]["Rate_F"].ToString();
                    txtSecondRate.Text = ds.Tables[0].Rows[0]["Rate_S"].ToString();
                    txtThirdRate.Text = ds.Tables[0].Rows[0]["Rate_T"].ToString();
                }
                else
                {
                    txtSecondRate.Text = "";
                    txtThirdRate.Text = "";
                }

                if (!string.IsNullOrEmpty(txtMRP.Text.Trim()) && !string.IsNullOrEmpty(txtMRD.Text.Trim()))
                {
                    txtRate.Text = (Convert.ToDouble(txtMRP.Text.Trim()) - ((Convert.ToDouble(txtMRP.Text.Trim()) * Convert.ToDouble(txtMRD.Text.Trim())) / 100)).ToString("0.00");
                }
            }

            catch (SqlException sem)
            {
                sem.ToString();
            }
            catch (Exception em)
            {
                em.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Runs only when reorder holds the exact text "True". Both timers are stopped first, and
        /// this handler does not restart them.
        /// </summary>
        private void toolStripAlert_Click(object sender, EventArgs e)
        {
            if (reorder == "True")
            {
                timer1.Stop();
                timer2.Stop();

                // Selects items whose ReOrder_Level is greater than FQOH.
                string str = "select Item_Code,Item_Description from APOS_PurchaseMaster where ReOrder_Level>FQOH";
                da = new SqlDataAdapter(str, con);
                dt = new DataTable();
                da.Fill(dt);
                StringBuilder s = new StringBuilder();

                // Each row adds one "column name, tab, value" line per column, each followed by a
                // blank line, for example Item_Code, a tab, then the code.
                foreach (DataRow row in dt.Rows)
                {
                    foreach (DataColumn col in dt.Columns)
                    {
                        s.Append(col.ColumnName.ToString() + "\t" + row[col.ColumnName].ToString() + "\n\n");
                    }
                }
                // With no rows the builder stays empty and no message is shown.
                if (s.ToString() != "")
                {
                    MessageBox.Show(s.ToString(), "Reorder Level Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void txtBARCode_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Dropping every typed character, together with the KeyDown handler that blocks Delete and
        /// Backspace, means the discount combo's value can only change by picking from its list or
        /// from code.
        /// </summary>
        private void cmbDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Gives the item type combo the same selection-only rule as the discount combo.
        /// </summary>
        private void cmbITYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbITYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blocks typing in the POS combo; its KeyDown handler blocks the deletion keys.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Blocks typing in the tax code combo; its KeyDown handler blocks the deletion keys.
        /// </summary>
        private void cmbSTCODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Rate box filter: digits, control keys and only one decimal point.
        /// </summary>
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ('.'))
            {
                if (txtRate.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When the POS code changes, finds the default location for that POS and this item's
        /// existing rate, tax code and active flag there.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string str = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                // A POS with no location assignment falls back to assignloc. defloc is the
                // location used when the photo is cleared.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }

                string str1 = "select Tax,Rate,Active from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(str1, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Item_Master");

                // With no item row for this POS the rate resets to 0, while the tax combo and the
                // Active box keep their previous values.
                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                {
                    txtRate.Text = ds.Tables["APOS_Item_Master"].Rows[0]["Rate"].ToString();
                    cmbSTCODE.Text = ds.Tables["APOS_Item_Master"].Rows[0]["Tax"].ToString();
                    // Only the exact value "Y" checks Active; any other text, including an empty
                    // one from a null, unchecks it.
                    if (ds.Tables["APOS_Item_Master"].Rows[0]["Active"].ToString().Equals("Y"))
                    {
                        chkActive.Checked = true;
                    }
                    else
                    {
                        chkActive.Checked = false;
                    }
                }
                else
                {
                    txtRate.Text = "0";
                }
            }

            catch (SqlException se)
            {
                MessageBox.Show(se.ToString());
            }

            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }

            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Blocking Delete and Backspace stops the POS code from being erased from the keyboard.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void cmbSTCODE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows the picked image in the photo box only. It reaches the database when a command
        /// built with conv_photo runs.
        /// </summary>
        private void PRODUCTPIC_Click(object sender, EventArgs e)
        {
            OpenFileDialog Open = new OpenFileDialog();
            Open.Filter = "Image Files (*.jpg;*.jpeg;*.png;*.bmp;.*.gif;)|*.jpg;*.jpeg;*.png;*.bmp;.*.gif";

            if (Open.ShowDialog() == DialogResult.OK)
            {
                PRODUCTPIC.Image = Image.FromFile(Open.FileName);
            }
        }

        private void conv_photo()
        {
            byte[] dg;

            if (PRODUCTPIC.Image != null)
            {
                ms = new MemoryStream();
                // Re-encoding as JPEG gives the same stored format whatever file type was loaded.
                PRODUCTPIC.Image.Save(ms, ImageFormat.Jpeg);
                dg = new byte[ms.Length];
                // Save leaves the stream at its end, so rewinding to 0 is needed or Read would
                // copy nothing and leave the buffer sized from ms.Length as zeros.
                ms.Position = 0;
                ms.Read(dg, 0, dg.Length);
                cmd.Parameters.AddWithValue("@PRDIMAGE", dg);
            }
            else
            {
                // The placeholder is loaded into the box itself, so the user sees what is stored.
                PRODUCTPIC.Image = Image.FromFile(@"C:\JALNOREX\no-product-image.jpeg");
                ms = new MemoryStream();
                PRODUCTPIC.Image.Save(ms, ImageFormat.Jpeg);
                dg = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(dg, 0, dg.Length);
                cmd.Parameters.AddWithValue("@PRDIMAGE", dg);
            }
        }

        /// <summary>
        /// CESS filter: digits, control keys and at most one decimal point.
        /// </summary>
        private void txtCESS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ('.'))
            {
                if (txtCESS.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// A CESS box left blank gets 0, so it never stays empty after focus moves on.
        /// </summary>
        private void txtCESS_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCESS.Text.Trim()))
            {
                txtCESS.Text = "0";
            }
        }

        /// <summary>
        /// Overwrites the shared str field with the lookup title, then hands it, the cmbPOS control
        /// and the firm to the list through its TXTData delegate. Setting Owner keeps the list
        /// above this form.
        /// </summary>
        private void phelpSUPP_Click(object sender, EventArgs e)
        {
            str = "Supplier Code on Item Master";

            ListofUser lstusr = new ListofUser(this);
            new delPassData1(lstusr.TXTData).Invoke(str, cmbPOS, firm);
            lstusr.Owner = this;
            lstusr.Show();
        }

        /// <summary>
        /// A blank MRP becomes 0 when focus leaves.
        /// </summary>
        private void txtMRP_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMRP.Text.Trim()))
            {
                txtMRP.Text = "0";
            }
        }

        /// <summary>
        /// On leaving purchase cost, a blank box becomes 0. Otherwise landed cost is set from the
        /// cost and the purchase tax code.
        /// </summary>
        private void txtPCost_Leave(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtPCost.Text.Trim()))
                {
                    txtPCost.Text = "0";
                }
                else if (!string.IsNullOrEmpty(txtPCost.Text.Trim()))
                {
                    if (!string.IsNullOrEmpty(cmbPurcTax.Text.Trim()))
                    {
                        // With the code NT, the cost is copied to landed cost unchanged.
                        if (cmbPurcTax.Text.Trim().Equals("NT"))
                        {
                            txtLPCost.Text = txtPCost.Text.Trim();
                        }
                        else
                        {
                            var tax = Regex.Match(cmbPurcTax.Text.Trim(), @"\d+").Value;
                            txtLPCost.Text = (Convert.ToDouble(txtPCost.Text.Trim()) + ((Convert.ToDouble(txtPCost.Text.Trim()) * Convert.ToDouble(tax)) / 100)).ToString("0.00");
                        }
                    }
                    else
                    {
                        // With no purchase tax chosen, landed cost equals purchase cost.
                        txtLPCost.Text = txtPCost.Text.Trim();
                    }
                }
            }

            catch (Exception em)
            {
                MessageBox.Show(em.Message);
            }
        }

        /// <summary>
        /// A blank rate falls back to the MRP text, which may itself be blank if MRP has not been
        /// left yet.
        /// </summary>
        private void txtRate_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtRate.Text.Trim()))
            {
                txtRate.Text = txtMRP.Text.Trim();
            }
        }

        /// <summary>
        /// After confirmation, deletes the temporary rate row whose MRP is held in getlistmrp for
        /// this item, POS and firm. Choosing Cancel runs GETRESET instead.
        /// </summary>
        private void btnTEMPMRP_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result1;
                result1 = MessageBox.Show("DO YOU WANT TO DELETE MRP ?", "OPTION", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result1 == DialogResult.OK)
                {
                    string str = "select Count(*) from APOS_TempRate where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                    cmd = new SqlCommand(str, con);
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    int rowe = (int)cmd.ExecuteScalar();
                    con.Close();

                    // Deletion needs more than one rate row for the item and POS, so an item
                    // always keeps at least one MRP. With 2 rows one can be removed; with 1 the
                    // user is told to update it instead.
                    if (rowe > 1)
                    {
                        string str1 = "delete from APOS_TempRate where Item_Code=@Item_Code and MRP=@MRP and POS_Code=@POS_Code and Firm=@Firm";
                        cmd = new SqlCommand(str1, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@MRP", getlistmrp);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MRPBIND();
                    }
                    else
                    {
                        MessageBox.Show("YOU CAN'T DELETE SINGLE MRP OF ITEM ...YOU CAN ONLY UPDATE");
                        txtICode.Focus();
                    }
                }
                if (result1 == DialogResult.Cancel)
                {
                    GETRESET();
                }
            }

            catch (SqlException ss)
            {
                MessageBox.Show(ss.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception s)
            {
                MessageBox.Show(s.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// MRD filter: digits, control keys and one decimal point.
        /// </summary>
        private void txtMRD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ('.'))
            {
                if (txtMRD.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Recomputes the rate as soon as both MRP and MRD parse, so MRP 99.50 and MRD 20 give
        /// 99.50 - 19.90 = 79.60. While either box is blank or unparsable, txtRate is left alone.
        /// </summary>
        private void txtMRD_TextChanged(object sender, EventArgs e)
        {
            double mrp, mrd;
            if (double.TryParse(txtMRP.Text.Trim(), out mrp) && double.TryParse(txtMRD.Text.Trim(), out mrd))
            {
                txtRate.Text = (mrp - ((mrp * mrd) / 100)).ToString("0.00");
            }
        }

        /// <summary>
        /// Landed cost filter: digits, control keys and one decimal point.
        /// </summary>
        private void txtLPCost_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ('.'))
            {
                if (txtLPCost.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A blank landed cost becomes 0 when focus leaves.
        /// </summary>
        private void txtLPCost_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLPCost.Text.Trim()))
            {
                txtLPCost.Text = "0";
            }
        }

        /// <summary>
        /// Applies the landed-cost rule from txtPCost_Leave as the cost is typed. Because it uses
        /// TryParse, an unparsable cost or a tax code with no digits leaves txtLPCost unchanged
        /// instead of raising an error, and a blank cost does nothing.
        /// </summary>
        private void txtPCost_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPCost.Text.Trim()))
            {
                if (!string.IsNullOrEmpty(cmbPurcTax.Text.Trim()))
                {
                    if (cmbPurcTax.Text.Trim().Equals("NT"))
                    {
                        txtLPCost.Text = txtPCost.Text.Trim();
                    }
                    else
                    {
                        var tax = Regex.Match(cmbPurcTax.Text.Trim(), @"\d+").Value;
                        double pcost, taxv;
                        if (double.TryParse(txtPCost.Text.Trim(), out pcost) && double.TryParse(tax, out taxv))
                            txtLPCost.Text = (pcost + ((pcost * taxv) / 100)).ToString("0.00");
                    }
                }
                else
                {
                    txtLPCost.Text = txtPCost.Text.Trim();
                }
            }
        }

        /// <summary>
        /// Fills the HSN box from the category row whose Item_Description matches the chosen
        /// category. With no match txtHSN keeps its value, and errors are discarded without notice.
        /// </summary>
        private void cmbICategory_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string str = "select HSN from APOS_Item_Category_Master where Item_Description=@Item_Description";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Description", cmbICategory.Text.Trim());
                dsICHSN = new DataSet();
                da.Fill(dsICHSN);

                if (dsICHSN.Tables[0].Rows.Count > 0)
                {
                    txtHSN.Text = dsICHSN.Tables[0].Rows[0]["HSN"].ToString();
                }
            }

            catch (SqlException s)
            {
                s.ToString();
            }
            catch (Exception ee)
            {
                ee.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Puts the placeholder image back in the box and writes it at once as the item's stored
        /// picture for defloc and the firm.
        /// </summary>
        private void btnRemoveImage_Click(object sender, EventArgs e)
        {
            PRODUCTPIC.Image = Image.FromFile(@"C:\JALNOREX\no-product-image.jpeg");
            try
            {
                string str = "update APOS_PurchaseMaster set PRDIMAGE=@PRDIMAGE where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                cmd = new SqlCommand(str, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // conv_photo must run after cmd is created here, because it adds @PRDIMAGE to that
                // same command object.
                conv_photo();
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }

            catch (SqlException Ex)
            {
                MessageBox.Show(Ex.Message);
            }

            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }

            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Disposes the designer-created components only when called through Dispose rather than a
        /// finalizer, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
