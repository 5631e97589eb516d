/*
 * Runs the order grid and customer panel of the booking form: arrow-style moves through dgvORDER,
 * a modify/delete prompt for the current line, customer lookup as the phone or card box changes,
 * and key filters on several inputs. Deleting a billed line in type "N" checks the POS discount
 * schemes for a linked free-item row and removes it too. In type "M" the line is first deleted
 * from APOS_OrderBooking. After either delete, subtotal, rounded net amount, discount, VAT and tax
 * are summed again from the grid columns and the rows are numbered again. All methods share the
 * form's con, query, da, ds, dt and cmd fields, so each database step opens and closes con around
 * its own call.
 */
using ClosedXML.Excel;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using ListViewItem = System.Windows.Forms.ListViewItem;

namespace POS
{
    public partial class OrderBooking : Form
    {
        #region MOVE UP

        /// <summary>
        /// Moves the selection one row up in dgvORDER, only while txtCode is enabled and at least
        /// one row is selected. On the first row it leaves everything as it is, and any exception
        /// is caught and dropped.
        /// </summary>
        private void moveUp()
        {


            try
            {
                // Navigation works only while item entry is active; when txtCode is disabled the
                // key does nothing.
                if ((txtCode.Enabled))
                {
                    if (dgvORDER.RowCount > 0 && dgvORDER.SelectedRows.Count > 0)
                    {
                        var b = dgvORDER.Rows.Count;
                        // The starting row is the one that owns the first selected cell; with a =
                        // 3 the selection moves to row 2.
                        var a = dgvORDER.SelectedCells[0].OwningRow.Index;

                        // Row 0 has no row above it, and returning here keeps the index a - 1 from
                        // becoming -1.
                        if (a == 0)
                            return;

                        var c = dgvORDER.Rows;
                        // Clearing first means that, after the next line, the new row is the only
                        // selected one, whatever was selected before.
                        dgvORDER.ClearSelection();

                        dgvORDER.Rows[a - 1].Selected = true;
                        // Setting CurrentCell as well as Selected moves the grid's current
                        // position to the new row, so the grid scrolls it into view and the next
                        // move starts from there.
                        dgvORDER.CurrentCell = dgvORDER.Rows[a - 1].Cells[0];
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is built and thrown away, so a failure here gives the user no
                // message.
                ex.ToString();
            }

        }

        #endregion

        #region MOVE DOWN

        /// <summary>
        /// Mirror of moveUp: moves the selection one row down under the same guards, and does
        /// nothing on the last row.
        /// </summary>
        private void moveDown()
        {
            try
            {
                if ((txtCode.Enabled))
                {
                    if (dgvORDER.RowCount > 0 && dgvORDER.SelectedRows.Count > 0)
                    {
                        var length = dgvORDER.Rows.Count;
                        // With 5 rows and a = 2 the selection moves to row 3; with a = 4 the check
                        // below returns at once.
                        var a = dgvORDER.SelectedCells[0].OwningRow.Index;

                        // The last index is length - 1, and stopping there keeps a + 1 inside the
                        // row collection.
                        if (a == length - 1)
                            return;

                        var b = dgvORDER.Rows;
                        // Only the target row stays selected once the next line runs.
                        dgvORDER.ClearSelection();

                        dgvORDER.Rows[a + 1].Selected = true;
                        // Moves the current cell as well, so keyboard focus and scrolling follow
                        // the selection.
                        dgvORDER.CurrentCell = dgvORDER.Rows[a + 1].Cells[0];
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error is swallowed silently, as in moveUp.
                ex.ToString();
            }
        }

        #endregion

        #region ROWSELECTION DATA GRID

        /// <summary>
        /// Asks whether to modify (Yes), delete (No) or cancel the current row, and acts according
        /// to the form field type: "N" works on the grid and discount tables, "M" also deletes from
        /// APOS_OrderBooking, and "C" refuses any action. Errors end in the outer catches, and the
        /// finally closes con on every path.
        /// </summary>
        private void ROWSELECTION()
        {
            try
            {
                // Type "N" deletes touch no order table; they read the discount masters only to
                // find a free row linked to the deleted item.
                if (type == "N")
                {
                    // x is taken from the current cell once and used for both branches; the delete
                    // loop below reads its values from row x on every pass.
                    var x = dgvORDER.CurrentCell.RowIndex;

                    var r = MessageBox.Show("What you want to do ?", "Modify/Delete Record",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (r == DialogResult.Yes)
                    {
                        // Column 26 holds the line's billing state; only "Billed" lines may be
                        // edited, and free lines get the message below.
                        if (dgvORDER[26, x].Value.ToString().Equals("Billed"))
                        {
                            txtCode.Focus();

                            //TO CODES IN DATA GRID VIEW COLUMN AND PASSES THE CODE TO EXISTING TEXT BOX
                            txtSNo.Text = dgvORDER[0, x].Value.ToString();
                            // Columns 0 to 4, 14 and 36 are copied back into the entry controls so
                            // the line can be entered again; a non-numeric value in column 4 or 36
                            // throws and ends in the outer catch.
                            txtCode.Text = dgvORDER[1, x].Value.ToString();
                            txtDescription.Text = dgvORDER[2, x].Value.ToString();
                            txtRate.Text = dgvORDER[3, x].Value.ToString();
                            numericUpDown3.Value = Convert.ToDecimal(dgvORDER[4, x].Value.ToString());
                            txtDisc.Text = dgvORDER[14, x].Value.ToString();
                            cessper = Convert.ToDouble(dgvORDER[36, x].Value.ToString());


                            // Focus goes to the quantity control, which is where the user changes
                            // the line.
                            numericUpDown3.Focus();
                        }
                        else
                        {
                            MessageBox.Show("You can't modify free item");
                        }
                    }

                    if (r == DialogResult.No)
                    {
                        // Serial numbers are rebuilt from 1 after a delete.
                        var sno = 1;

                        // Each pass checks and deletes using row x's values, then removes the row
                        // at dgv1's current index.
                        foreach (DataGridViewRow dgv1 in dgvORDER.SelectedRows)
                        {
                            // Free lines cannot be deleted directly; they go only together with
                            // their billed parent, further down.
                            if (dgvORDER.Rows[x].Cells[26].Value.ToString().Equals("Billed"))
                            {
                                // itemcode is matched against the discount scheme codes and
                                // against column 27 of free rows to find the linked free line.
                                var itemcode = dgvORDER.Rows[x].Cells[1].Value.ToString();
                                // These values are parsed from the row and the total boxes; an
                                // empty or non-numeric text throws here, before any row is
                                // removed.
                                double qty = Convert.ToDouble(dgvORDER.Rows[x].Cells[3].Value.ToString());
                                double rate = Convert.ToDouble(dgvORDER.Rows[x].Cells[4].Value.ToString());
                                double discp = Convert.ToDouble(dgvORDER.Rows[x].Cells[14].Value.ToString());
                                double vatp = Convert.ToDouble(dgvORDER.Rows[x].Cells[15].Value.ToString());
                                var stotal = Convert.ToDouble(txtSTotal.Text.Trim());
                                var disc = Convert.ToDouble(txtDiscount.Text.Trim());
                                var taxval = Convert.ToDouble(txtTaxAmt.Text.Trim());
                                var vate = Convert.ToDouble(txtVAT.Text.Trim());
                                var namount = Convert.ToDouble(txtNAmount.Text.Trim());

                                // Collects every discount scheme code for the selected POS; the
                                // scan below checks each one for a free-item rule on this item.
                                query = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code";
                                // SqlDataAdapter.Fill opens and closes a closed connection by
                                // itself, so no explicit Open is needed for this read.
                                da = new SqlDataAdapter(query, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                ds = new DataSet();
                                dt = new DataTable();
                                da.Fill(dt);

                                // dt is reassigned inside this loop, but the loop keeps
                                // enumerating the table it started with, so every scheme code is
                                // still visited.
                                foreach (var drk in dt.AsEnumerable())
                                {
                                    query = "select Distinct Discount_Code,Discount_Status,From_Date,To_Date,Days," +
                                            "From_Time,To_Time,Applicable_On from APOS_Discount_Master where Discount_Code=@Discount_Code";
                                    da = new SqlDataAdapter(query, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", drk["Discount_Code"].ToString());
                                    ds = new DataSet();
                                    dt = new DataTable();
                                    da.Fill(dt);

                                    foreach (var drk1 in dt.AsEnumerable())
                                    {
                                        // Only "ItemFixed" schemes tie a free item to a specific
                                        // item code, so other schemes are skipped.
                                        if (drk1["Applicable_On"].ToString() == "ItemFixed")
                                        {
                                            query = "select Code from APOS_Discount_Master where Discount_Code=@Discount_Code";
                                            da = new SqlDataAdapter(query, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", drk["Discount_Code"].ToString());
                                            ds = new DataSet();
                                            dt = new DataTable();
                                            da.Fill(dt);

                                            foreach (var drk2 in dt.AsEnumerable())
                                            {
                                                var code = drk2["Code"].ToString();

                                                // A scheme counts only when one of its codes equals
                                                // the item being deleted.
                                                if (code == itemcode)
                                                {
                                                    //Getting Code,From Range To Range Of A Shema
                                                    query = "select Discount,Discount_Type,DiscRange_From,DiscRange_To,Billed,Free_Qty," +
                                                            "Free_Item from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code";
                                                    da = new SqlDataAdapter(query, con);
                                                    da.SelectCommand.Parameters.AddWithValue("@Code", code);
                                                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", drk["Discount_Code"].ToString());
                                                    ds = new DataSet();
                                                    // Opened and closed explicitly here; Fill would do
                                                    // the same on a closed connection.
                                                    con.Open();
                                                    da.Fill(ds, "APOS_Discount_Master");
                                                    con.Close();
                                                    // The code came from a row with this same
                                                    // Discount_Code, so this query returns at least one
                                                    // row and Rows[0] exists.
                                                    var dr1 = ds.Tables["APOS_Discount_Master"].Rows[0];

                                                    // billed, fqty and freeitem are form fields; they
                                                    // are set only when a scheme matches, and otherwise
                                                    // keep their earlier values for the check below.
                                                    billed = dr1["Billed"].ToString();
                                                    fqty = dr1["Free_Qty"].ToString();
                                                    freeitem = dr1["Free_Item"].ToString();


                                                    // Reads the free item's rate for this POS into
                                                    // frate, and only when the item master has a row for
                                                    // it.
                                                    query = "Select Rate from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code";
                                                    da = new SqlDataAdapter(query, con);
                                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                                    ds = new DataSet();
                                                    con.Open();
                                                    da.Fill(ds, "APOS_Item_Master");
                                                    con.Close();
                                                    if (ds.Tables[0].Rows.Count > 0)
                                                    {
                                                        var dr = ds.Tables["APOS_Item_Master"].Rows[0];
                                                        frate = dr["Rate"].ToString();
                                                    }

                                                    // Reads stock, free quantity and description of the
                                                    // free item at the default location; if there is no
                                                    // row, Rows[0] throws and the outer catch ends the
                                                    // delete before the grid changes.
                                                    query = "select QOH,Free_Qty,Item_Description from APOS_PurchaseMaster " +
                                                                    "where Item_Code=@Item_Code and Location=@Location";
                                                    da = new SqlDataAdapter(query, con);
                                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                                    ds = new DataSet();
                                                    con.Open();
                                                    da.Fill(ds, "APOS_Item_Master");
                                                    con.Close();
                                                    var dr2 = ds.Tables["APOS_Item_Master"].Rows[0];

                                                    iqoh = dr2["QOH"].ToString();
                                                    ifqty = dr2["Free_Qty"].ToString();
                                                    fdescription = dr2["Item_Description"].ToString();
                                                }
                                            }
                                        }
                                    }
                                }

                                // A billed value that is neither "0" nor empty means the scheme
                                // adds free items, so the linked free row has to go as well.
                                if ((!(billed == "0")) && (!(billed == "")))
                                {
                                    var i = -1;
                                    // Scans every row; a free row is linked when column 1 is the
                                    // free item, column 26 is "Free" and column 27 holds the
                                    // parent code. If several match, the last one wins.
                                    foreach (DataGridViewRow r1 in dgvORDER.Rows)
                                    {
                                        if (r1.Cells[1].Value.ToString().Equals(freeitem) &&
                                            r1.Cells[26].Value.ToString().Equals("Free") &&
                                            r1.Cells[27].Value.ToString().Equals(itemcode))
                                        {
                                            i = r1.Index;
                                            // code and billtype are form fields, so the next check
                                            // also needs i > -1 to be sure they came from this
                                            // scan.
                                            code = dgvORDER[1, i].Value.ToString();
                                            billtype = dgvORDER[26, i].Value.ToString();
                                        }
                                    }

                                    // The free row is removed first; dgv1.Index is read
                                    // afterwards, so it already reflects any shift that removal
                                    // caused.
                                    if ((code == freeitem) && (billtype == "Free") && (i > -1))
                                    {
                                        dgvORDER.Rows.RemoveAt(i);
                                    }
                                }

                                // Removes the selected billed row itself.
                                dgvORDER.Rows.RemoveAt(dgv1.Index);


                                #region SUBTOTAL

                                double stot = 0;
                                for (var i1 = 0; i1 < dgvORDER.Rows.Count; i1++)
                                {
                                    stot = stot + Convert.ToDouble(dgvORDER.Rows[i1].Cells[5].Value);
                                }
                                txtSTotal.Text = stot.ToString("0.00");

                                #endregion


                                #region NETAMOUNT

                                // Net amount is the sum of column 6, then rounded according to
                                // valuetype and roundvalue.
                                double nt = 0;
                                double nett = 0;
                                for (var i9 = 0; i9 < dgvORDER.Rows.Count; i9++)
                                {
                                    nt = nt + Convert.ToDouble(dgvORDER.Rows[i9].Cells[6].Value);
                                }

                                // The paise part is read from the two-decimal text: nt = 123.47
                                // gives "123.47", then "47", so values = 47. This needs the
                                // current culture to use '.' as its decimal separator.
                                var s = nt.ToString("0.00");
                                var s1 = s.Split('.');
                                var value = s1[1];
                                values = Convert.ToDouble(value);
                                // With "Low", paise below roundvalue are dropped: with roundvalue
                                // 50, 123.47 becomes 123 and getroundvalue -0.47; otherwise the
                                // amount is unchanged.
                                if (valuetype == "Low")
                                {
                                    if (values < roundvalue)
                                    {
                                        nett = Math.Floor(nt);
                                        getroundvalue = (-(values) / 100);
                                    }
                                    else
                                    {
                                        nett = nt;
                                        getroundvalue = 0;
                                    }
                                }
                                else if (valuetype == "Both")
                                {
                                    if (values < roundvalue)
                                    {
                                        nett = Math.Floor(nt);
                                        getroundvalue = (-(values) / 100);
                                    }
                                    else
                                    {
                                        nett = Math.Ceiling(nt);
                                        getroundvalue = ((100 - values) / 100);
                                    }
                                }
                                else if (valuetype == "High")
                                {
                                    // With "High", paise at or above roundvalue round up to the
                                    // next whole amount; lower paise leave the amount unchanged.
                                    if (values >= roundvalue)
                                    {
                                        nett = Math.Ceiling(nt);
                                        getroundvalue = ((100 - values) / 100);
                                    }
                                    else
                                    {
                                        nett = nt;
                                        getroundvalue = 0;
                                    }
                                }
                                else
                                {
                                    nett = nt;
                                    getroundvalue = 0;
                                }

                                // Only the rounded net is shown; the rounding difference stays in
                                // the getroundvalue field.
                                txtNAmount.Text = nett.ToString("0.00");


                                #endregion


                                #region DiskAmount

                                // Discount is the sum of column 16, shown with a literal leading
                                // minus: 12.5 shows as "-12.50".
                                double dk = 0;
                                for (var i10 = 0; i10 < dgvORDER.Rows.Count; i10++)
                                {
                                    dk = dk + Convert.ToDouble(dgvORDER.Rows[i10].Cells[16].Value);
                                }
                                txtDiscount.Text = dk.ToString("-0.00");

                                #endregion


                                #region VATAMOUNT

                                // VAT total is the sum of column 17.
                                double vs = 0;
                                for (var i12 = 0; i12 < dgvORDER.Rows.Count; i12++)
                                {
                                    vs = vs + Convert.ToDouble(dgvORDER.Rows[i12].Cells[17].Value);
                                }
                                txtVAT.Text = vs.ToString("0.00");

                                #endregion


                                #region TAXERAMT

                                // Taxable amount sums column 18 but skips rows whose tax code in
                                // column 19 is "NT"; taxcode1 is a form field and ends holding the
                                // last row's code.
                                double tr = 0;
                                for (var i13 = 0; i13 < dgvORDER.Rows.Count; i13++)
                                {
                                    taxcode1 = dgvORDER.Rows[i13].Cells[19].Value.ToString();

                                    if (taxcode1 == "NT")
                                    {
                                        tr = tr + 0;
                                    }
                                    else
                                    {
                                        tr = tr + Convert.ToDouble(dgvORDER.Rows[i13].Cells[18].Value);
                                    }
                                }
                                txtTaxAmt.Text = tr.ToString("0.00");

                                #endregion

                                #region GETTING SERIAL NUMBERS

                                // Rows are numbered again from 1, and txtSNo ends one past the
                                // count: 3 rows give 1, 2, 3 and "4".
                                for (var i1 = 0; i1 < dgvORDER.Rows.Count; i1++)
                                {
                                    dgvORDER.Rows[i1].Cells[0].Value = sno.ToString();
                                    sno++;
                                    txtSNo.Text = sno.ToString();
                                }

                                #endregion

                                // Focus returns to the item code box for the next entry.
                                txtCode.Focus();
                            }
                            else
                            {
                                MessageBox.Show("You can't delete free Item");
                            }
                        }
                        #region ITEM ROW SELECTED

                        // After the deletes, the last row becomes selected and current so keyboard
                        // moves start from the end.
                        if (dgvORDER.Rows.Count > 0)
                        {
                            var r2 = dgvORDER.Rows.Count - 1;

                            dgvORDER.Rows[r2].Selected = true;
                            dgvORDER.CurrentCell = dgvORDER.Rows[r2].Cells[0];

                            if (dgvORDER.Rows.Count > 1)
                            {
                                // Moves the view down one row when there is more than one row.
                                dgvORDER.FirstDisplayedScrollingRowIndex = dgvORDER.FirstDisplayedScrollingRowIndex + 1;
                            }
                        }

                        #endregion


                        #region GETNO

                        // The next serial is 1 for an empty grid, or else the highest value in
                        // column 0 plus one: serials 1, 2, 3 give "4".
                        if (Convert.ToInt32((dgvORDER.RowCount).ToString()) == 0)
                        {
                            txtSNo.Text = "1";
                        }
                        else
                        {
                            var m = dgvORDER.Rows.Cast<DataGridViewRow>().Max(r1 =>
                                Convert.ToInt32(r1.Cells[0].Value));
                            m = m + 1;
                            txtSNo.Text = m.ToString();
                        }

                        #endregion
                    }

                    // Cancel leaves the grid untouched; the finally still closes con.
                    if (r == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // Type "M" edits any line without the billed check, and deletes also remove the
                // line from APOS_OrderBooking.
                if (type == "M")
                {
                    // x comes from the current cell and every pass of the delete loop reads row x.
                    var x = dgvORDER.CurrentCell.RowIndex;

                    var r = MessageBox.Show("What you want to do ?", "Modify/Delete Record",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (r == DialogResult.Yes)
                    {
                        // Modify copies the row back into the entry controls the same way as in
                        // type "N".
                        txtCode.Focus();

                        //TO CODES IN DATA GRID VIEW COLUMN AND PASSES THE CODE TO EXISTING TEXT BOX
                        txtSNo.Text = dgvORDER[0, x].Value.ToString();
                        txtCode.Text = dgvORDER[1, x].Value.ToString();
                        txtDescription.Text = dgvORDER[2, x].Value.ToString();
                        txtRate.Text = dgvORDER[3, x].Value.ToString();
                        // This reads the quantity with Convert.ToDecimal, as type "N" does.
                        numericUpDown3.Value = Convert.ToDecimal(dgvORDER[4, x].Value.ToString());
                        txtDisc.Text = dgvORDER[14, x].Value.ToString();
                        cessper = Convert.ToDouble(dgvORDER[36, x].Value.ToString());

                        // Focus goes to the quantity control for editing.
                        numericUpDown3.Focus();
                    }

                    if (r == DialogResult.No)
                    {
                        var sno = 1;

                        foreach (DataGridViewRow dgv1 in dgvORDER.SelectedRows)
                        {
                            // Only billed lines can be deleted; free lines get a message.
                            if (dgvORDER.Rows[x].Cells[26].Value.ToString().Equals("Billed"))
                            {
                                var itemcode = dgvORDER.Rows[x].Cells[1].Value.ToString();
                                var itemdesc = dgvORDER.Rows[x].Cells[2].Value.ToString();
                                var qty = Convert.ToDouble(dgvORDER.Rows[x].Cells[3].Value.ToString());
                                var rate = Convert.ToDouble(dgvORDER.Rows[x].Cells[4].Value.ToString());
                                var discp = Convert.ToDouble(dgvORDER.Rows[x].Cells[14].Value.ToString());
                                var vatp = Convert.ToDouble(dgvORDER.Rows[x].Cells[15].Value.ToString());
                                var stotal = Convert.ToDouble(txtSTotal.Text.Trim());
                                var disc = Convert.ToDouble(txtDiscount.Text.Trim());
                                var taxval = Convert.ToDouble(txtTaxAmt.Text.Trim());
                                var vate = Convert.ToDouble(txtVAT.Text.Trim());
                                var namount = Convert.ToDouble(txtNAmount.Text.Trim());

                                // amt is the gross line value; with qty 2 and rate 100 it is 200.
                                var amt = qty * rate;

                                try
                                {
                                    // The delete matches item code, description, order number and
                                    // POS, so every stored line with those four values goes in one
                                    // statement.
                                    var q2 = "delete from APOS_OrderBooking where Item_Code=@Item_Code" +
                                            " and Item_Description=@Item_Description and Order_No=@Order_No" +
                                            " and POS_Code=@POS_Code";

                                    cmd = new SqlCommand(q2, con);
                                    cmd.Parameters.AddWithValue("@Item_Code", itemcode);
                                    cmd.Parameters.AddWithValue("@Item_Description", itemdesc);
                                    cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    // The grid row is removed only after the database delete
                                    // succeeds; if it throws, the row stays and the message below
                                    // is shown.
                                    dgvORDER.Rows.RemoveAt(dgv1.Index);
                                }
                                catch (SqlException ex)
                                {
                                    // SQL errors and other errors both show the same message and
                                    // leave the grid row in place.
                                    ex.ToString();

                                    MessageBox.Show("RunTime Error 40050", "Error", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                }
                                catch (Exception ex)
                                {
                                    ex.ToString();

                                    MessageBox.Show("RunTime Error 40050", "Error", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                }

                                // These incremental figures are all set again from the grid sums
                                // in the regions that follow, so the final values shown come from
                                // those sums.
                                txtSTotal.Text = (stotal - amt).ToString("0.00");

                                txtDiscount.Text = (disc + (amt * discp / 100)).ToString("0.00");

                                // With amt 200 and discp 10, the discounted value is 200 - 20 =
                                // 180, and that is what is taken off the taxable total.
                                txtTaxAmt.Text = (taxval - (amt - (amt * discp / 100))).ToString("0.00");

                                var r3 = amt - (amt * discp / 100);

                                // With that 180 and vatp 5, the VAT removed is 9.
                                txtVAT.Text = (vate - (((amt - (amt * discp / 100))) * (vatp / 100))).ToString("0.00");

                                // r4 is discounted value plus VAT: 180 + 9 = 189, which is taken
                                // off the net amount.
                                var r4 = (amt - (amt * discp / 100)) + ((r3 * (vatp / 100)));

                                txtNAmount.Text = (namount - r4).ToString("0.00");


                                #region SUBTOTAL

                                // Subtotal is summed again from column 5 of the remaining rows.
                                double stot = 0;
                                for (var i1 = 0; i1 < dgvORDER.Rows.Count; i1++)
                                {
                                    stot = stot + Convert.ToDouble(dgvORDER.Rows[i1].Cells[5].Value);
                                }
                                txtSTotal.Text = stot.ToString("0.00");

                                #endregion


                                #region NETAMOUNT

                                // Net amount is summed from column 6 and rounded by the same
                                // valuetype rules as type "N".
                                double nt = 0;
                                double nett = 0;
                                for (var i9 = 0; i9 < dgvORDER.Rows.Count; i9++)
                                {
                                    nt = nt + Convert.ToDouble(dgvORDER.Rows[i9].Cells[6].Value);
                                }

                                // The paise are read from the two-decimal text, so 88.25 gives
                                // values = 25.
                                var s = nt.ToString("0.00");
                                var s1 = s.Split('.');
                                var value = s1[1];
                                values = Convert.ToDouble(value);
                                // "Low" drops paise below roundvalue and otherwise keeps the
                                // amount.
                                if (valuetype == "Low")
                                {
                                    if (values < roundvalue)
                                    {
                                        nett = Math.Floor(nt);
                                        getroundvalue = (-(values) / 100);
                                    }
                                    else
                                    {
                                        nett = nt;
                                        getroundvalue = 0;
                                    }
                                }
                                else if (valuetype == "Both")
                                {
                                    if (values < roundvalue)
                                    {
                                        nett = Math.Floor(nt);
                                        getroundvalue = (-(values) / 100);
                                    }
                                    else
                                    {
                                        nett = Math.Ceiling(nt);
                                        getroundvalue = ((100 - values) / 100);
                                    }
                                }
                                else if (valuetype == "High")
                                {
                                    if (values >= roundvalue)
                                    {
                                        nett = Math.Ceiling(nt);
                                        getroundvalue = ((100 - values) / 100);
                                    }
                                    else
                                    {
                                        nett = nt;
                                        getroundvalue = 0;
                                    }
                                }
                                else
                                {
                                    nett = nt;
                                    getroundvalue = 0;
                                }

                                // The rounded net replaces the incremental figure set above.
                                txtNAmount.Text = nett.ToString("0.00");


                                #endregion


                                #region DiskAmount

                                // Discount is summed from column 16 and shown with a leading
                                // minus.
                                double dk = 0;
                                for (var i10 = 0; i10 < dgvORDER.Rows.Count; i10++)
                                {
                                    dk = dk + Convert.ToDouble(dgvORDER.Rows[i10].Cells[16].Value);
                                }
                                txtDiscount.Text = dk.ToString("-0.00");

                                #endregion


                                #region VATAMOUNT

                                // VAT is summed from column 17.
                                double vs = 0;
                                for (var i12 = 0; i12 < dgvORDER.Rows.Count; i12++)
                                {
                                    vs = vs + Convert.ToDouble(dgvORDER.Rows[i12].Cells[17].Value);
                                }
                                txtVAT.Text = vs.ToString("0.00");

                                #endregion


                                #region TAXERAMT

                                // Tax is summed from column 18, skipping rows whose column 19 code
                                // is "NT".
                                double tr = 0;
                                for (var i13 = 0; i13 < dgvORDER.Rows.Count; i13++)
                                {
                                    taxcode1 = dgvORDER.Rows[i13].Cells[19].Value.ToString();

                                    if (taxcode1 == "NT")
                                    {
                                        tr = tr + 0;
                                    }
                                    else
                                    {
                                        tr = tr + Convert.ToDouble(dgvORDER.Rows[i13].Cells[18].Value);
                                    }
                                }
                                txtTaxAmt.Text = tr.ToString("0.00");

                                #endregion

                                #region GETTING SERIAL NUMBERS

                                // Serials are rebuilt from 1, and txtSNo ends at count + 1.
                                for (var i1 = 0; i1 < dgvORDER.Rows.Count; i1++)
                                {
                                    dgvORDER.Rows[i1].Cells[0].Value = sno.ToString();
                                    sno++;
                                    txtSNo.Text = sno.ToString();
                                }

                                #endregion

                                txtCode.Focus();
                            }
                            else
                            {
                                MessageBox.Show("You can't delete free Item");
                            }
                        }


                        #region ITEM ROW SELECTED

                        // The last row is selected and made current after the delete.
                        if (dgvORDER.Rows.Count > 0)
                        {
                            var len = dgvORDER.Rows.Count - 1;

                            dgvORDER.Rows[len].Selected = true;
                            dgvORDER.CurrentCell = dgvORDER.Rows[len].Cells[0];

                            if (dgvORDER.Rows.Count > 1)
                            {
                                dgvORDER.FirstDisplayedScrollingRowIndex = dgvORDER.FirstDisplayedScrollingRowIndex + 1;
                            }
                        }

                        #endregion


                        #region GETNO

                        // The next serial is 1 when empty, or else the highest serial plus one.
                        if (Convert.ToInt32((dgvORDER.RowCount).ToString()) == 0)
                        {
                            txtSNo.Text = "1";
                        }
                        else
                        {
                            var m = dgvORDER.Rows.Cast<DataGridViewRow>().Max(r1 =>
                                Convert.ToInt32(r1.Cells[0].Value));
                            m = m + 1;
                            txtSNo.Text = m.ToString();
                        }

                        #endregion
                    }

                    // Cancel returns with no change; the finally still runs.
                    if (r == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // Type "C" orders allow neither modify nor delete.
                if (type == "C")
                {
                    MessageBox.Show("You can't perform action because of order type");
                }

                return;
            }
            catch (SqlException ex)
            {
                // Database errors anywhere in the method are swallowed without a message.
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // The finally closes con however the method ends, including early returns.
                con.Close();
            }
        }

        #endregion


        #region CUSTOMERPHONE NUMBER TEXT CHANGE EVENT

        /// <summary>
        /// Fills the customer fields each time the phone box text changes. Empty text loads the
        /// POS's temporary customer code. When searchcustid is "False" the text is looked up as a
        /// mobile number, and otherwise as a customer identifier. A known customer fills name,
        /// GSTIN, card and city; an unknown one resets the title list, clears those fields and
        /// loads the temporary code.
        /// </summary>
        private void txtCustPhoneNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the box falls back to the POS's temporary customer code, if one exists.
                if (string.IsNullOrEmpty(txtCustPhoneNo.Text.Trim()))
                {
                    query = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    ds = new DataSet();
                    // Fill opens and closes con itself here, as it is closed at this point.
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        txtCustCode.Text = ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                    }
                }
                else if (searchcustid == "False")
                {
                    //CHECKS WHETHER DATA ALREADY EXISTS OR NOT
                    con.Open();
                    // A first query only tests whether any customer has this mobile number.
                    var query2 = "select Cust_MobileNo from APOS_Customer where Cust_MobileNo=@Cust_MobileNo";
                    cmd = new SqlCommand(query2, con);
                    cmd.Parameters.AddWithValue("@Cust_MobileNo", txtCustPhoneNo.Text.Trim());
                    var dr1 = cmd.ExecuteReader();
                    // exist is true only when the reader returned at least one row.
                    var exist = (dr1 != null) && (dr1.HasRows);
                    con.Close();


                    // A known number loads that customer; Rows[0] exists because the same filter
                    // found rows just above.
                    if (exist)
                    {
                        query = "select Cust_Code,Cust_Name,Cust_EmailId,Cust_Identifier,Cust_City,Cust_TINNO " +
                                "from APOS_Customer where Cust_MobileNo=@Cust_MobileNo";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_MobileNo", txtCustPhoneNo.Text.Trim());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Customer");
                        con.Close();
                        // If several customers share the number, the first row returned is used.
                        var dr2 = ds.Tables["APOS_Customer"].Rows[0];
                        txtCustCode.Text = dr2["Cust_Code"].ToString();
                        txtCustName.Text = dr2["Cust_Name"].ToString();
                        txtGSTIN.Text = dr2["Cust_TINNO"].ToString();
                        txtCard.Text = dr2["Cust_Identifier"].ToString();
                        cmbCity.Text = dr2["Cust_City"].ToString();
                        txtCard.Text = dr2["Cust_Identifier"].ToString();
                    }

                    // An unknown number prepares the form for a new customer.
                    if (!exist)
                    {
                        //GETTING VALUE FOR COMBO BOX TITLE
                        query = "select Title from APOS_Title";
                        da = new SqlDataAdapter(query, con);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Title");
                        con.Close();

                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // The title list is bound to the table and then set to no selection,
                            // so the default title below decides the shown text.
                            cmbTitle.DataSource = ds.Tables[0];
                            cmbTitle.ValueMember = "Title";
                            cmbTitle.SelectedIndex = -1;
                        }

                        //GETTING VALUE DEFAULT TITLE
                        query = "select Default_Title from APOS_DefaultTitle";
                        da = new SqlDataAdapter(query, con);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_DefaultTitle");
                        con.Close();
                        // The first Default_Title row, if any, sets the title text.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            var dr3 = ds.Tables["APOS_DefaultTitle"].Rows[0];
                            cmbTitle.Text = dr3["Default_Title"].ToString();
                        }

                        //SETS THE BLANK VALUES IN CUSTOMER NAME,CARD NO,GST AND CITY
                        txtCustName.Text = "";
                        txtGSTIN.Text = "";
                        txtCard.Text = "";
                        cmbCity.Text = "";

                        //GENERATING CUSTOMER ID BASED ON LAST RECORD WHEN NEW CUSTOMER IS ADDING
                        query = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            txtCustCode.Text = ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                        }
                    }
                }
                #region LOYALTY CARD
                else
                {
                    // In this branch the text is treated as the customer identifier (loyalty card)
                    // instead of a mobile number.
                    con.Open();
                    var query2 = "select Cust_Identifier from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                    cmd = new SqlCommand(query2, con);
                    cmd.Parameters.AddWithValue("@Cust_Identifier", txtCustPhoneNo.Text.Trim());
                    var dr1 = cmd.ExecuteReader();
                    // As in the phone branch, exist reflects whether any row matched.
                    var exist = (dr1 != null) && (dr1.HasRows);
                    con.Close();


                    // A known card loads that customer's code, name, GSTIN, card and city from the
                    // first matching row.
                    if (exist)
                    {
                        query = "select Cust_Code,Cust_Name,Cust_EmailId,Cust_Identifier,Cust_City,Cust_TINNO " +
                                "from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Identifier", txtCustPhoneNo.Text.Trim());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Customer");
                        con.Close();
                        var dr2 = ds.Tables["APOS_Customer"].Rows[0];
                        txtCustCode.Text = dr2["Cust_Code"].ToString();
                        txtCustName.Text = dr2["Cust_Name"].ToString();
                        txtGSTIN.Text = dr2["Cust_TINNO"].ToString();
                        txtCard.Text = dr2["Cust_Identifier"].ToString();
                        cmbCity.Text = dr2["Cust_City"].ToString();
                    }

                    // An unknown card resets title, blanks the fields and loads the temporary
                    // code, as in the phone branch.
                    if (!exist)
                    {
                        //GETTING VALUE FOR COMBO BOX TITLE
                        query = "select Title from APOS_Title";
                        da = new SqlDataAdapter(query, con);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Title");
                        con.Close();

                        // Titles are bound only when the table has rows; otherwise the combo box
                        // keeps its earlier items.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            cmbTitle.DataSource = ds.Tables[0];
                            cmbTitle.ValueMember = "Title";
                            cmbTitle.SelectedIndex = -1;
                        }

                        //GETTING VALUE DEFAULT TITLE
                        query = "select Default_Title from APOS_DefaultTitle";
                        da = new SqlDataAdapter(query, con);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_DefaultTitle");
                        con.Close();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            var dr3 = ds.Tables["APOS_DefaultTitle"].Rows[0];
                            cmbTitle.Text = dr3["Default_Title"].ToString();
                        }

                        //SETS THE BLANK VALUES IN CUSTOMER NAME,CARD NO,GST AND CITY
                        txtCustName.Text = "";
                        txtGSTIN.Text = "";
                        txtCard.Text = "";
                        cmbCity.Text = "";

                        //GENERATING CUSTOMER ID BASED ON LAST RECORD WHEN NEW CUSTOMER IS ADDING
                        query = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            txtCustCode.Text = ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                        }
                    }
                }
                #endregion
                // Returns through the finally, which closes con.
                return;
            }
            catch (SqlException ex)
            {
                // Lookup errors are swallowed; the fields keep whatever they held when the error
                // happened.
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

        #endregion

        #region ONLY NUMERIC TEXT WILL BE

        /// <summary>
        /// Only digits and control keys such as Backspace reach the phone box; setting Handled
        /// drops any other character.
        /// </summary>
        private void txtCustPhoneNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        #endregion


        #region ONLY ALLOWS NUMBERS

        /// <summary>
        /// Credit limit accepts digits and control keys only, so no decimal point can be typed.
        /// </summary>
        private void txtCrLimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        #endregion


        #region ONLY ALLOWS ALPHABETS

        /// <summary>
        /// Customer name accepts letters, whitespace and control keys; digits and punctuation are
        /// dropped.
        /// </summary>
        private void txtCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsWhiteSpace(e.KeyChar))
                e.Handled = true;
        }

        #endregion


        #region ALLOWS NUMBERS ONLY

        /// <summary>
        /// Total amount accepts digits and control keys only.
        /// </summary>
        private void txtTotalAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        #endregion


        #region DISCOUNT IF TYPE FIXED

        /// <summary>
        /// For a "Fixed" discount type every key in txtDisc is blocked. SuppressKeyPress is needed
        /// because Handled on KeyDown alone still lets the character reach the box.
        /// </summary>
        private void txtDisc_KeyDown(object sender, KeyEventArgs e)
        {
            if (disctype == "Fixed")
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else
            {
                // For any other discount type keys pass through normally.
                e.Handled = false;
            }
        }

        #endregion

        private void txtRate_TextChanged(object sender, EventArgs e)
        {

        }


        #region ONLY NUMBERS AND DOTS ALLLOWED IN CREDIT CARD TEXTBOX

        /// <summary>
        /// Allows digits, control keys and a single decimal point: with "12.5" already typed,
        /// another '.' is dropped.
        /// </summary>
        private void txtCreditCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCreditCard.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(Char.IsControl(e.KeyChar)) && !(Char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
                e.Handled = true;
        }

        #endregion

        #region ONLY NUMBERS AND DOTS ALLLOWED IN CUSTOMER CREDIT TEXTBOX

        /// <summary>
        /// Same one-dot numeric rule for the customer credit box.
        /// </summary>
        private void txtCustCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCustCredit.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(Char.IsControl(e.KeyChar)) && !(Char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
                e.Handled = true;
        }

        #endregion


        #region ONLY NUMBERS AND DOTS ALLLOWED IN CUSTOMER CHEQUE TEXTBOX

        /// <summary>
        /// Same one-dot numeric rule for the cheque amount box.
        /// </summary>
        private void txtCheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCheque.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(Char.IsControl(e.KeyChar)) && !(Char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
                e.Handled = true;
        }

        #endregion


        #region SETTLEMENT MODE COMBO BOX KEY PRESS

        /// <summary>
        /// Every typed character is dropped, so the settlement mode can only be picked from the
        /// list.
        /// </summary>
        private void cmbSettMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        #endregion

        #region POS CODE COMBO BOX KEY DOWN

        /// <summary>
        /// Marks the Delete key as handled in the POS combo box.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        #endregion


        #region OPERATION COMBO BOX KEY PRESS

        /// <summary>
        /// Typing in the operation combo box is blocked; items can only be chosen from the list.
        /// </summary>
        private void cmbOOperation_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        #endregion

        #region OPERATION COMBO BOX KEY DOWN

        /// <summary>
        /// Delete is marked handled in the operation combo box.
        /// </summary>
        private void cmbOOperation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        #endregion


        #region BOOKING COMBO BOX KEY PRESS

        /// <summary>
        /// Typing in the booking combo box is blocked as well.
        /// </summary>
        private void cmbOBooking_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        #endregion

        #region BOOKING COMBO BOX KEY DOWN

        /// <summary>
        /// Delete is marked handled in the booking combo box.
        /// </summary>
        private void cmbOBooking_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        #endregion


        #region CUSTOMER CODE TEXT BOX KEY PRESS

        /// <summary>
        /// While the form field no equals 1 the customer code box takes no typed characters; any
        /// other value allows typing.
        /// </summary>
        private void txtCustCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (no == 1)
            {
                e.Handled = true;
                return;
            }
            else
            {
                e.Handled = false;
            }
        }

        #endregion

        #region CUSTOMER CODE TEXT BOX KEY DOWN

        /// <summary>
        /// Delete is marked handled in the customer code box, whatever the value of no.
        /// </summary>
        private void txtCustCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        #endregion
    }


}
