/*
 * Loads a held bill's saved items into the sale grid and totals them, checks whether a bill number
 * already exists, and fetches KOT, voucher and receipt series numbers and loyalty points from SQL
 * Server for this partial class of the sale form. All the methods share the form's single
 * connection `con` and the `cmd`, `da` and `dt` fields, and each method closes `con` in its own
 * path or `finally`. GetBillNo fills `txtNAmount` and `txtTAXAMT`, and POINTCALCULATE later reads
 * those two boxes to work out earned points. POINTCALCULATE then calls GETSSMS, which logs and
 * optionally sends the points message. Errors are shown in message boxes rather than thrown to the
 * caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Mail;
using System.Media;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;


namespace POS
{
    public partial class SALETABLETOUCH : Form
    {
        /// <summary>
        /// Reloads the items saved under `strbill` for the current POS, location, session and firm,
        /// binds them to `dgvITEM`, and recomputes every total box plus the next serial number
        /// `getsno`. If nothing is found, it returns early and leaves the totals and `txtBillNo`
        /// unchanged.
        /// </summary>
        public void GetBillNo(string strbill)
        {
            try
            {

                // Marks the bill as a held one before the query runs, so the flag is set even when
                // no rows come back or the load fails.
                getbilltype = "Hold";

                // AUTO_SAVEITEM holds the line items of bills that were saved but not finalised.
                // All five filters must match, so the same bill number under another POS, session
                // or firm is not picked up.
                string str = "select S_No,Item_Code,Item_Description,Rate,Quantity,SubTotal,NetAmount,Discount_Percentage,VAT_Percentage,Discount,VAT,Taxable_Amt,Tax_Code,Free_With,Type,NonTax_Amt,Round_Value,Item_Rate,ST,ST_Value,VT,VT_Value,MRP from AUTO_SAVEITEM where POS_Code=@POS_Code and Bill_No=@Bill_No  and Location=@Location and Session=@Session and Firm=@Firm ";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                // Null values among the filter fields become empty strings, so the parameters are
                // never null, and a missing value simply matches no rows.
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", strbill ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                dt = new System.Data.DataTable();
                da.Fill(dt);
                // Automatic columns are turned off and the designer columns are bound by position.
                // The totals loop below reads cells by these same indexes, so moving a designer
                // column breaks both the binding and the sums.
                dgvITEM.AutoGenerateColumns = false;
                dgvITEM.Columns[0].Name = "S_No";
                dgvITEM.Columns[0].DataPropertyName = "S_No";
                dgvITEM.Columns[1].Name = "Item_Code";
                dgvITEM.Columns[1].DataPropertyName = "Item_Code";
                dgvITEM.Columns[2].Name = "Item_Description";
                dgvITEM.Columns[2].DataPropertyName = "Item_Description";
                dgvITEM.Columns[3].Name = "Rate";
                dgvITEM.Columns[3].DataPropertyName = "Rate";
                dgvITEM.Columns[4].Name = "Quantity";
                dgvITEM.Columns[4].DataPropertyName = "Quantity";
                dgvITEM.Columns[5].Name = "SubTotal";
                dgvITEM.Columns[5].DataPropertyName = "SubTotal";
                // Only some indexes are mapped. The columns in between (6 to 8, 10, 11 and 18 to
                // 21) keep whatever binding the designer gave them, and the query does not fill
                // them.
                dgvITEM.Columns[9].Name = "NetAmount";
                dgvITEM.Columns[9].DataPropertyName = "NetAmount";
                dgvITEM.Columns[12].Name = "Discount_Percentage";
                dgvITEM.Columns[12].DataPropertyName = "Discount_Percentage";
                dgvITEM.Columns[13].Name = "VAT_Percentage";
                dgvITEM.Columns[13].DataPropertyName = "VAT_Percentage";
                dgvITEM.Columns[14].Name = "Discount";
                dgvITEM.Columns[14].DataPropertyName = "Discount";
                dgvITEM.Columns[15].Name = "VAT";
                dgvITEM.Columns[15].DataPropertyName = "VAT";
                dgvITEM.Columns[16].Name = "Taxable_Amt";
                dgvITEM.Columns[16].DataPropertyName = "Taxable_Amt";
                dgvITEM.Columns[17].Name = "Tax_Code";
                dgvITEM.Columns[17].DataPropertyName = "Tax_Code";
                dgvITEM.Columns[22].Name = "Type";
                dgvITEM.Columns[22].DataPropertyName = "Type";
                dgvITEM.Columns[23].Name = "FreeWith";
                dgvITEM.Columns[23].DataPropertyName = "FreeWith";
                dgvITEM.Columns[24].Name = "NonTax_Amt";
                dgvITEM.Columns[24].DataPropertyName = "NonTax_Amt";
                dgvITEM.Columns[25].Name = "Round_Value";
                dgvITEM.Columns[25].DataPropertyName = "Round_Value";
                dgvITEM.Columns[26].Name = "Item_Rate";
                dgvITEM.Columns[26].DataPropertyName = "Item_Rate";
                dgvITEM.Columns[27].Name = "ST";
                dgvITEM.Columns[27].DataPropertyName = "ST";
                dgvITEM.Columns[28].Name = "ST_Value";
                dgvITEM.Columns[28].DataPropertyName = "ST_Value";
                dgvITEM.Columns[29].Name = "VT";
                dgvITEM.Columns[29].DataPropertyName = "VT";
                dgvITEM.Columns[30].Name = "VT_Value";
                dgvITEM.Columns[30].DataPropertyName = "VT_Value";
                dgvITEM.Columns[31].Name = "MRP";
                dgvITEM.Columns[31].DataPropertyName = "MRP";

                // Binding replaces any rows already in the grid with the loaded bill's items.
                dgvITEM.DataSource = dt;

                // The last item is selected and made the current cell so the cashier continues
                // from the end of the list.
                dgvITEM.ClearSelection();
                if (dgvITEM.Rows.Count > 0)
                {
                    int lastRow = dgvITEM.Rows.Count - 1;
                    dgvITEM.Rows[lastRow].Selected = true;
                    dgvITEM.CurrentCell = dgvITEM.Rows[lastRow].Cells[0];
                    if (dgvITEM.Rows.Count > 1)
                    {
                        // With more than one row, the view scrolls down by one row so the selected
                        // last row stays in view.
                        dgvITEM.FirstDisplayedScrollingRowIndex = (dgvITEM.FirstDisplayedScrollingRowIndex + 1);
                    }

                }

                // The next serial number is one more than the highest S_No. For example, items
                // numbered 1, 2 and 5 give `getsno` = "6". Gaps are kept rather than renumbered.
                if (dgvITEM.Rows.Count > 0)
                {
                    int n = (from rows in dgvITEM.Rows.Cast<DataGridViewRow>()
                             select Convert.ToInt32(rows.Cells[0].Value)).Max();
                    n = n + 1;
                    getsno = n.ToString();
                }
                else
                {
                    // With no saved items, the method stops here. The bill number box and all
                    // totals keep their previous values.
                    return;
                }

                // The bill number box is set only after items are found, so an empty lookup does
                // not switch the form to that bill.
                txtBillNo.Text = strbill;
                // Every accumulator is reset, because these fields are shared with the rest of the
                // form and would otherwise add onto an earlier bill's totals.
                subtotal = 0;
                subtotal1 = 0;
                subtotal2 = 0;
                caldiscount = 0;
                totalquan = 0;
                calVAT = 0;
                totalTax = 0;
                totalNonTax = 0;
                sgst = 0; cgst = 0; igst = 0; totalCess = 0;
                // Each row adds its SubTotal (5), NetAmount (9), Quantity (4), Discount (14), VAT
                // (15) and Taxable_Amt (16). NonTax_Amt (24), ST_Value (28) and VT_Value (30) feed
                // the non-tax, SGST and CGST totals.
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    subtotal = subtotal + Convert.ToDouble(dgvITEM.Rows[i].Cells[5].Value);
                    subtotal1 = subtotal1 + Convert.ToDouble(dgvITEM.Rows[i].Cells[9].Value);
                    totalquan = totalquan + Convert.ToDouble(dgvITEM.Rows[i].Cells[4].Value);
                    caldiscount = caldiscount + Convert.ToDouble(dgvITEM.Rows[i].Cells[14].Value);
                    calVAT = calVAT + Convert.ToDouble(dgvITEM.Rows[i].Cells[15].Value);
                    totalTax = totalTax + Convert.ToDouble(dgvITEM.Rows[i].Cells[16].Value);
                    // These columns are read through FormattedValue, which is the displayed text,
                    // and then converted back to a number.
                    totalNonTax = totalNonTax + Convert.ToDouble(dgvITEM.Rows[i].Cells[24].FormattedValue);
                    sgst = sgst + Convert.ToDouble(dgvITEM.Rows[i].Cells[28].FormattedValue);
                    cgst = cgst + Convert.ToDouble(dgvITEM.Rows[i].Cells[30].FormattedValue);
                    // A row's VAT amount also counts toward IGST only when its tax code is exactly
                    // one of these four strings. Any other code adds nothing to IGST.
                    if (dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST5") || dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST12") || dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST18") || dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST28"))
                    {
                        igst = igst + Convert.ToDouble(dgvITEM.Rows[i].Cells[15].FormattedValue);
                    }
                    // The cess total is read from column 34, which this method does not bind, so
                    // its value depends on how that column is set up elsewhere.
                    totalCess = totalCess + Convert.ToDouble(dgvITEM.Rows[i].Cells[34].FormattedValue);

                }
                // The subtotal box shows the sum of SubTotal. The rounding below works on the
                // NetAmount sum (`subtotal1`) instead.
                txtSTOTAL.Text = subtotal.ToString("0.00");
                // The net sum is formatted to two decimals and split at the point. For example,
                // 123.45 gives "123" and "45".
                string[] roundoffvalue = subtotal1.ToString("0.00").Split('.');
                // `values` is the paise part as a whole number from 0 to 99. For example, 123.45
                // gives 45. It is later compared with `roundvalue` on the same scale.
                values = Convert.ToDouble(roundoffvalue[1]);

                // A net amount with no fractional part needs no rounding in any mode, so the
                // adjustment stays at 0.
                if (values == 0)
                {
                    subtotal2 = Convert.ToDouble(roundoffvalue[0]);
                    getroundValue = 0;
                }
                else if (valuetype == "Low")
                {
                    // In "Low" mode, the amount is only ever rounded down. With `roundvalue` 50,
                    // 123.45 becomes 123.00 with an adjustment of -0.45, while 123.60 stays as it
                    // is.
                    if (values < roundvalue)
                    {
                        subtotal2 = Math.Floor(subtotal1);
                        getroundValue = -(values / 100);
                    }
                    else
                    {
                        subtotal2 = subtotal1;
                        getroundValue = 0;
                    }

                }
                else if (valuetype == "Both")
                {
                    // In "Both" mode, a fraction below `roundvalue` rounds down and anything else
                    // rounds up. With `roundvalue` 50, 123.45 becomes 123.00 (-0.45) and 123.60
                    // becomes 124.00 (+0.40).
                    if (values < roundvalue)
                    {
                        subtotal2 = Math.Floor(subtotal1);
                        getroundValue = -(values / 100);
                    }
                    else
                    {
                        subtotal2 = Math.Ceiling(subtotal1);
                        // The upward adjustment is the distance to the next whole number. For
                        // example, values 60 gives (100 - 60) / 100 = 0.40.
                        getroundValue = (100 - values) / 100;
                    }

                }
                else if (valuetype == "High")
                {
                    // In "High" mode, the amount is only ever rounded up, and only when the
                    // fraction reaches `roundvalue`. Smaller fractions are left unrounded with no
                    // adjustment.
                    if (values >= roundvalue)
                    {
                        subtotal2 = Math.Ceiling(subtotal1);
                        getroundValue = (100 - values) / 100;
                    }
                    else
                    {
                        subtotal2 = subtotal1;
                        getroundValue = 0;
                    }

                }
                else
                {
                    // Any other `valuetype`, including empty, turns rounding off, so the net
                    // amount is shown as summed.
                    subtotal2 = subtotal1;
                    getroundValue = 0;
                }

                // The net amount box shows the rounded figure, and `getroundValue` holds the
                // signed difference from the unrounded sum.
                txtNAmount.Text = subtotal2.ToString("0.00");
                txtQTY.Text = totalquan.ToString();
                // The discount is always shown as negative. A value that is already negative
                // prints as is, while a positive one is formatted with a literal leading minus, so
                // 25 shows as "-25.00".
                if (caldiscount.ToString().Contains("-"))
                {
                    txtDiscount.Text = caldiscount.ToString("0.00");
                }
                else
                {
                    txtDiscount.Text = caldiscount.ToString("-0.00");
                }
                txtTAX.Text = calVAT.ToString("0.00");
                txtTAXAMT.Text = totalTax.ToString("0.00");
                // The non-tax total goes to a field rather than a text box, so other code picks it
                // up from `nontaxamt`.
                nontaxamt = totalNonTax.ToString("0.00");
                txtSGST.Text = sgst.ToString("0.00");
                txtCGST.Text = cgst.ToString("0.00");
                txtIGST.Text = igst.ToString("0.00");
                txtCESS.Text = totalCess.ToString("0.00");


            }
            catch (SqlException se1)
            {
                // SQL errors and other errors are reported with separate captions, and nothing is
                // rethrown, so the caller cannot tell that a load failed.
                MessageBox.Show(se1.Message, "ERROR 425", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 429", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // `da.Fill` opens and closes the connection itself when it starts closed, so this
                // Close only matters if something left `con` open.
                con.Close();
            }
        }

        /// <summary>
        /// Returns true when `txtBillNo` already exists in APOS_Billing for the current session and
        /// firm. Any error, including a failed Open, is swallowed and reported as false (not
        /// found).
        /// </summary>
        public bool checkBill()
        {
            string str;
            SqlDataReader reader;
            try
            {
                // When `sbs` is "Y", bill numbers are checked across all POS terminals. Otherwise
                // a number only counts as taken within the selected POS in `cmbPOS`.
                if (sbs == "Y")
                {
                    con.Open();
                    str = "select Bill_No from APOS_Billing where Bill_No=@Bill_No and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(str, con);
                    cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session ?? "");
                    cmd.Parameters.AddWithValue("@Firm", firm ?? "");
                    // Only whether any row exists matters. Closing the connection also ends this
                    // reader, so the reader is not closed separately.
                    reader = cmd.ExecuteReader();
                    if (reader != null && reader.HasRows)
                    {
                        con.Close();
                        return true;
                    }
                    else
                    {
                        con.Close();
                        return false;
                    }
                }
                else
                {
                    con.Open();
                    str = "select Bill_No from APOS_Billing where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(str, con);
                    cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session ?? "");
                    cmd.Parameters.AddWithValue("@Firm", firm ?? "");
                    reader = cmd.ExecuteReader();
                    if (reader != null && reader.HasRows)
                    {
                        con.Close();
                        return true;
                    }
                    else
                    {
                        con.Close();
                        return false;
                    }
                }
            }
            catch
            {
                // This catch does not close `con`, so a failure after Open can leave the shared
                // connection open for the next caller.
                return false;
            }

        }

        /// <summary>
        /// Calls the GETKOTSERIES procedure for the "KOT" transaction at POS `getposcode` and puts
        /// its output in `txtOrderNo`. The paired GETKOTCURRSERIES method does the same through a
        /// different procedure and output parameter.
        /// </summary>
        private void GETKOTSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETKOTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "KOT");
                cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // The output parameter has to be declared with its size before execution, or the
                // procedure's value cannot be read back afterwards.
                cmd.Parameters.Add("@CurrSeries", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The output value is read after the connection closes. Its text is empty if the
                // procedure returned NULL, because DBNull converts to an empty string.
                txtOrderNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (SqlException se1)
            {
                MessageBox.Show(se1.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Calling Close again on an already closed SqlConnection is harmless, so the
                // `finally` closes on both the success and failure paths.
                con.Close();
            }
        }

        private void GETKOTCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETKOTCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "KOT");
                cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtOrderNo.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException se1)
            {
                MessageBox.Show(se1.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void GETVOUCHERSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETVOUCHERSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Voucher");
                cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrSeries", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Only the field is updated. Nothing on screen changes here.
                voucher1 = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (SqlException se1)
            {
                MessageBox.Show(se1.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void GETVOUCHERCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETVOUCHERCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Voucher");
                cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                voucher1 = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException se1)
            {
                MessageBox.Show(se1.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void GETRECEIPTSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETRECEIPTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Receipt");
                cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);

                cmd.Parameters.Add("@CurrSeries", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                prefno = cmd.Parameters["@CurrSeries"].Value.ToString();
            }
            catch (SqlException se1)
            {
                MessageBox.Show(se1.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void GETRECEIPTCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETRECEIPTCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Receipt");
                cmd.Parameters.AddWithValue("@Transaction_Location", getposcode);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);

                cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                prefno = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException se1)
            {
                MessageBox.Show(se1.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Updates the loyalty customer's stored points after a bill. It reads the current balance,
        /// subtracts redeemed points (`pdiscount`), adds points earned on this bill, saves the new
        /// total under `billcustcode`, and then logs or sends the points message through GETSSMS.
        /// It reads `txtNAmount` and `txtTAXAMT`, so those must already hold the bill's totals.
        /// </summary>
        private void POINTCALCULATE()
        {
            try
            {
                // Nothing happens unless a card number is set and `validmember` is "Y". Even then
                // the database is not touched.
                if (!string.IsNullOrEmpty(loyaltycard) && validmember == "Y")
                {
                    // GETCUSTPOINT returns the card's current balance as text. An empty result is
                    // treated as a balance of 0.
                    cmd = new SqlCommand("GETCUSTPOINT", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Cust_Identifier", loyaltycard);
                    cmd.Parameters.Add("@CurrPoint", System.Data.SqlDbType.VarChar, 30);
                    cmd.Parameters["@CurrPoint"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    if (string.IsNullOrEmpty(cmd.Parameters["@CurrPoint"].Value.ToString()))
                    {
                        currpoint = 0;
                    }
                    else
                    {
                        currpoint = Convert.ToDouble(cmd.Parameters["@CurrPoint"].Value.ToString());
                    }

                    // An empty `pdiscount` means no points are redeemed on this bill. It is set to
                    // "0", and `lesspoint` is set to "0.00", so the later subtraction removes
                    // nothing.
                    if (string.IsNullOrEmpty(pdiscount))
                    {
                        pdiscount = "0";
                        lesspoint = "0.00";
                    }
                    else
                    {

                        if (damt == "0.00" || damt == "0" || damt == "00" || damt == "0.00")
                        {
                            calpoint = 0;
                        }
                        else
                        {
                            calpoint = Convert.ToDouble(upoint) / Convert.ToDouble(damt);
                        }

                        // The redeemed points are kept as a two-decimal string and converted back
                        // to a number in each total formula below.
                        lesspoint = Convert.ToDouble(pdiscount).ToString("0.00");
                    }

                    calpoint = 0;
                    // An empty `point` setting means this bill earns nothing, so the new total is
                    // just the balance minus redeemed points. For example, 100 minus 20 gives
                    // "80.00".
                    if (string.IsNullOrEmpty(point))
                    {
                        point = "0.00";
                        totalpoint = (currpoint - Convert.ToDouble(lesspoint)).ToString("0.00");
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(point))
                        {
                            point = "0";
                        }

                        // When `pointtype` is "P", `point` is a percentage of an amount. Otherwise
                        // it is a fixed number of points added per bill.
                        if (pointtype == "P")
                        {
                            if (pntg == "A")
                            {
                                // When `pntg` is "A", the percentage applies to the net amount,
                                // and otherwise to the taxable amount. For example, a net amount
                                // of 500 at 2 earns 10 points, and a balance of 100 with 5
                                // redeemed gives "105.00".
                                calpoint = (Convert.ToDouble(txtNAmount.Text.Trim()) * Convert.ToDouble(point)) / 100;
                            }
                            else
                            {
                                calpoint = (Convert.ToDouble(txtTAXAMT.Text.Trim()) * Convert.ToDouble(point)) / 100;
                            }
                            totalpoint = (currpoint + calpoint - Convert.ToDouble(lesspoint)).ToString("0.00");
                        }
                        else
                        {
                            // A fixed award ignores the bill value. For example, `point` 5 on a
                            // balance of 100 with nothing redeemed gives "105.00".
                            calpoint = Convert.ToDouble(point);
                            totalpoint = (currpoint + calpoint - Convert.ToDouble(lesspoint)).ToString("0.00");
                        }
                    }

                    // For `custtype` "N", the total is saved only when `scatbill` is "Y", and if
                    // `ftmpnt` is "N" it is zeroed first. For any other customer type it is always
                    // saved.
                    if (custtype == "N")
                    {
                        if (scatbill == "Y")
                        {
                            if (ftmpnt == "N")
                            {
                                totalpoint = "0.00";
                            }

                            cmd = new SqlCommand("CUSTOMERRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "PBREFCUSTUPDATE");
                            cmd.Parameters.AddWithValue("@Cust_Code", billcustcode);
                            cmd.Parameters.AddWithValue("@Point", totalpoint);
                            cmd.Parameters.AddWithValue("@PreviousPoint", currpoint);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                    else
                    {
                        // The same PBREFCUSTUPDATE call as above. It passes both the new total and
                        // the balance before this bill.
                        cmd = new SqlCommand("CUSTOMERRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "PBREFCUSTUPDATE");
                        cmd.Parameters.AddWithValue("@Cust_Code", billcustcode);
                        cmd.Parameters.AddWithValue("@Point", totalpoint);
                        cmd.Parameters.AddWithValue("@PreviousPoint", currpoint);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    // The message step runs whenever the card and membership check passed,
                    // including when a "N" customer's points were not saved.
                    GETSSMS();
                }

            }
            catch (SqlException SE1)
            {
                MessageBox.Show(SE1.Message, "ERROR - 804", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception me)
            {
                MessageBox.Show(me.Message, "ERROR - 808", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// When a contact number is known, records a points message for `getcntno` through
        /// PNTSMSRECORD. It then sends the message only if both sending switches are on, using
        /// WhatsApp automation or SMS depending on `defmsgtype`.
        /// </summary>
        private void GETSSMS()
        {
            try
            {
                // Without a contact number, nothing is recorded or sent.
                if (!string.IsNullOrEmpty(getcntno))
                {
                    // The logged text combines the firm name, customer name, card number and the
                    // new total from POINTCALCULATE, so `totalpoint` must be set before this runs.
                    smsg = firm + "\n\nDEAR " + getcname + ", YOUR CARD NO IS " + loyaltycard + ". YOUR TOTAL POINT IS " + totalpoint + ". THANKS FOR VISIT HERE & TRUSTING US ENJOY SHOPPING!";
                    cmd = new SqlCommand("PNTSMSRECORD", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MobileNo", getcntno);
                    cmd.Parameters.AddWithValue("@smstext", smsg);
                    cmd.Parameters.AddWithValue("@CUSTCARD", loyaltycard);
                    cmd.Parameters.AddWithValue("@CURRPOINT", currpoint);
                    cmd.Parameters.AddWithValue("@TOTALPOINT", totalpoint);
                    cmd.Parameters.AddWithValue("@DPOS", getposcode);
                    // The record is written with "Success" before any send is tried, and a later
                    // send is not reflected back into it.
                    cmd.Parameters.AddWithValue("@sResponse", "Success");
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Sending needs both `pntsms` equal to "Y" and `sendcustsms` equal to the
                    // string "True". Otherwise the message is only logged.
                    if (pntsms == "Y" && sendcustsms == "True")
                    {
                        // Only an exact match of "Whats App Automation" uses the WhatsApp sender.
                        // Any other message type goes through SENDCPOINTSMS with the same
                        // arguments.
                        if (defmsgtype.Equals("Whats App Automation"))
                        {
                            POS.Class.WHATSAPPAUTOMATION.SendCPointSms(getcname, loyaltycard, totalpoint, getcntno, defmsgtype, firm, session);
                        }
                        else
                        {
                            POS.Class.SENDCPOINTSMS.SendSms(getcname, loyaltycard, totalpoint, getcntno, defmsgtype, firm, session);
                        }
                    }
                }
            }
            catch (SqlException SE1)
            {
                MessageBox.Show(SE1.Message, "ERROR 864", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception me)
            {
                MessageBox.Show(me.Message, "ERROR 868", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
