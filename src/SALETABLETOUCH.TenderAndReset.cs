/*
 * Handles the touch sale screen's bill-level actions: tendering, discarding an order, resetting,
 * closing, resolving typed item text, quantity and price overrides, and kitchen-order saving. Each
 * handler reads the form's shared fields (con, cmd, da, ds, firm, session, kotseries and others)
 * and runs stored procedures or parameterised SQL on the single shared connection. Most paths then
 * hand off to a modeless child form that receives this form as its owner. String flags such as
 * kotseries, showtbltime, kotremark, productkeyup, quantityoverride and priceoverride decide which
 * branch runs. Every handler that opens con also closes it in finally, so a failed query does not
 * leave the shared connection open for the next click.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace POS
{
    public partial class SALETABLETOUCH : Form
    {
        #region Button Click Events

        /// <summary>
        /// Validates the bill, asks the database whether another bill is permitted, and only then
        /// opens the payment form.
        /// </summary>
        private void btnTENDER_Click(object sender, EventArgs e)
        {
            try
            {
                // An order number is required only when kotseries is exactly "False"; with any
                // other value an empty order number passes, and only the item count is checked.
                if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()) && kotseries == "False")
                {
                    MessageBox.Show("ORDER NO. SHOULDN'T EMPTY", "EMPTY", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else if (dgvITEM.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE ITEM IN A BILL", "EMPTY", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtDescription.Focus();
                    return;
                }
                else
                {
                    // SP_CHECKDBCONFIG with action Bill decides whether one more bill may be
                    // created for this plan, date, session and firm, and answers in the
                    // 45-character output @TEXTRETURN.
                    cmd = new SqlCommand("SP_CHECKDBCONFIG", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "Bill");
                    cmd.Parameters.AddWithValue("@TN", tn);
                    cmd.Parameters.AddWithValue("@PLANTYPE", plantype);
                    cmd.Parameters.AddWithValue("@DF", df);
                    // date is parsed with Convert.ToDateTime; text that can't be parsed throws a
                    // FormatException and ends up in the general catch below.
                    cmd.Parameters.AddWithValue("@TranDate", Convert.ToDateTime(date));
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Only the exact, case-sensitive text Allow proceeds; a database NULL output
                    // becomes an empty string through ToString and lands in the refusal branch.
                    if (cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
                    {
                        // PAYMENTMODE receives the order number, net amount and POS controls
                        // themselves along with the current bill settings, and it is shown
                        // modelessly, so this handler returns before any payment is taken.
                        PAYMENTMODE ptenderform = new PAYMENTMODE(this);
                        ptenderform.DATA(txtOrderNo, txtNAmount, cmbPOS, otrate, sordertype, str, date, mscheck, defmsgtype, qeno, qetype, qecustcode, session, firm);
                        ptenderform.Owner = this;
                        ptenderform.Show();
                    }
                    else
                    {
                        MessageBox.Show("You can't create more than " + tn + " Bill...For further please contact to administrator...https://vendor.example...");
                    }
                }
            }
            catch (SqlException ex)
            {
                // Database failures and all other failures get separate captions, so the user's
                // report shows which kind occurred.
                MessageBox.Show(ex.Message, "ERROR 7821", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 7825", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnDISCBILL_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a kotseries value of exactly "False" discards through the order tables
                // here; any other value defers to TABLEKOTDETAIL.
                if (kotseries == "False")
                {
                    // Looks for a print record matching order number, POS code, location, session
                    // and firm; if none exists, no database change is made.
                    string qry = "select Order_No from APOS_OrderPrint where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    // A null location or session is sent as DBNull.Value because AddWithValue
                    // cannot pass a C# null as a parameter value.
                    da.SelectCommand.Parameters.AddWithValue("@Location", (object)defloc ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Session", (object)session ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm.Replace("'", "''").Replace("''", "'"));
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        //discard the order
                        string sqlqr = "update APOS_OrderPrint set Order_Status=@Order_Status where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        // Marks the matching print record as Cancel.
                        cmd = new SqlCommand(sqlqr, con);
                        cmd.Parameters.AddWithValue("@Order_Status", "Cancel");
                        cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // ORDERRECORD with action TBLORDERDISCARD applies the same Cancel status
                        // under the same five keys; it is a separate command, so if it throws, the
                        // print record stays cancelled.
                        cmd = new SqlCommand("ORDERRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "TBLORDERDISCARD");
                        cmd.Parameters.AddWithValue("@Order_Status", "Cancel");
                        cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // When table timing is on, the table's timing entry is closed through
                        // action 2 with status N.
                        if (showtbltime == "True")
                        {
                            cmd = new SqlCommand("SP_TABLETIME_MASTER", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "2");
                            cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                            // Formatting to HH:mm:ss and parsing back gives today's date with the
                            // time cut to whole seconds; for example, 14:05:09.734 becomes today
                            // at 14:05:09.
                            cmd.Parameters.AddWithValue("@EndTime", Convert.ToDateTime(DateTime.Now.ToString("HH:mm:ss")));
                            cmd.Parameters.AddWithValue("@TableStatus", "N");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                            cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                    // getClear runs whether or not a print record was found, so the screen is
                    // emptied and the success message is shown in both cases.
                    getClear();
                    return;
                }
                else
                {
                    // Shown modelessly; any discarding is done by TABLEKOTDETAIL after this
                    // handler has returned.
                    TABLEKOTDETAIL tblkotform = new TABLEKOTDETAIL(this);
                    // The table box, KOT print settings, POS combo, location, session and firm are
                    // handed to the detail form, which works from these values.
                    tblkotform.TBLKOTDATA(txtTABLE, ocopies, optype, kotprntname, mname, sno, cmbPOS, defloc, session, firm);
                    tblkotform.Owner = this;
                    tblkotform.Show();
                    return;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 7907", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 7911", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Empties the grid, the bill text boxes and per-bill fields, sets the bill type back to
        /// B-Bill and getsno to 1, calls DISCCHECK, and then confirms the discard. Unlike getRESET,
        /// it leaves overalldisc, overallamt and n as they are and never calls CANCELKOTITEM.
        /// </summary>
        void getClear()
        {
            try
            {
                // The DataSource is detached first because Rows.Clear throws on a data-bound
                // DataGridView.
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                txtBillNo.Text = "";
                txtDescription.Text = "";
                txtSTOTAL.Text = "";
                txtDiscount.Text = "";
                txtCESS.Text = "";
                txtTAXAMT.Text = "";
                txtQTY.Text = "";
                txtTAX.Text = "";
                txtSGST.Text = "";
                txtCGST.Text = "";
                txtIGST.Text = "";
                txtOrderNo.Text = "";
                mstval = "0";
                commper = "0";
                commamt = "0.00";
                cmbtp = "N";
                combopckcode = "";
                savekotremark = "";
                ceLearningToggleTax.IsOn = false;
                grpTAX.Visible = false;
                getbilltype = "B-Bill";
                txtNAmount.Text = "";
                getsno = "1";
                // DISCCHECK is called only after every field is reset, so it runs against the
                // cleared bill.
                DISCCHECK();
                MessageBox.Show("ORDER/KOT DISCARDED SUCCESSFULLY", "DISCARD", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch(SqlException ex)
            {
                MessageBox.Show(ex.Message, "Clear Error 7954", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear Error 7958", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Resets the same screen state as getClear, and also resets the overall discount and
        /// amount to "0" and n to 1, without showing a message. Only when kotseries is exactly
        /// "True" does it call CANCELKOTITEM before DISCCHECK.
        /// </summary>
        void getRESET()
        {
            try
            {
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                txtBillNo.Text = "";
                txtDescription.Text = "";
                txtSTOTAL.Text = "";
                txtDiscount.Text = "";
                txtCESS.Text = "";
                txtTAXAMT.Text = "";
                txtQTY.Text = "";
                txtTAX.Text = "";
                txtSGST.Text = "";
                txtCGST.Text = "";
                txtIGST.Text = "";
                txtOrderNo.Text = "";
                mstval = "0";
                commper = "0";
                commamt = "0.00";
                overalldisc = "0";
                overallamt = "0";
                getbilltype = "B-Bill";
                txtNAmount.Text = "";
                cmbtp = "N";
                combopckcode = "";
                savekotremark = "";
                ceLearningToggleTax.IsOn = false;
                grpTAX.Visible = false;
                getsno = "1";
                n = 1;
                if (kotseries == "True")
                {
                    CANCELKOTITEM();
                }
                DISCCHECK();
            }
            catch(SqlException ex)
            {
                MessageBox.Show(ex.Message, "Clear Error 8007", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear Error 8011", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnRECEIPTNO_Click(object sender, EventArgs e)
        {
        }

        private void btnCLS_Click(object sender, EventArgs e)
        {
            // On OK, the owner form's GETREFRESH runs before Close, while this form is still open;
            // Cancel leaves everything unchanged.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                ownerForm.GETREFRESH();
                Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // Same confirm, refresh and close sequence as btnCLS_Click, triggered from the tool
            // strip item.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                ownerForm.GETREFRESH();
                Close();
            }
        }
        #endregion

        /// <summary>
        /// Down arrow moves into the suggestion list, and Return resolves the description text to
        /// an item code, then either opens OTITEM or calls get().
        /// </summary>
        private void txtDescription_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Down is handled only when productkeyup is Y, and focus moves to the product list
                // even if it has no rows.
                if (e.KeyCode == Keys.Down && productkeyup.Equals("Y"))
                {
                    ActiveControl = dgvProductList;
                    if (dgvProductList.RowCount > 0 && dgvProductList.SelectedRows.Count > 0)
                    {
                        int totalrow = dgvProductList.Rows.Count;
                        int rowindex = dgvProductList.SelectedCells[0].OwningRow.Index;
                        // On the last row the selection stays where it is; otherwise the next row
                        // is selected and made current. For example, with 5 rows and row 2
                        // selected, row 3 becomes current.
                        if (rowindex * 1 == totalrow - 1)
                            return;
                        dgvProductList.ClearSelection();
                        dgvProductList.Rows[rowindex * 1 + 1].Selected = true;
                        dgvProductList.CurrentCell = dgvProductList.Rows[rowindex * 1 + 1].Cells[0];
                    }
                }
                if (e.KeyCode == Keys.Return)
                {
                    if (productkeyup.Equals("Y"))
                    {
                        // With the list visible, the first cell of the list's first row replaces
                        // the typed text, and the list is hidden before the lookup.
                        if (dgvProductList.Visible == true && dgvProductList.Rows.Count > 0)
                        {
                            txtDescription.Text = dgvProductList.Rows[0].Cells[0].FormattedValue.ToString();
                            dgvProductList.Visible = false;
                            if (!string.IsNullOrEmpty(txtDescription.Text.Trim()))
                            {
                                getiname = txtDescription.Text.Trim();
                                // The same text is offered as item code, barcode, short code,
                                // description and EAN, so a match on any of them resolves it; only
                                // active items for this POS and firm are searched.
                                cmd = new SqlCommand("ITEMCODEBILLINGSEARCH", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Item_Code", getiname);
                                cmd.Parameters.AddWithValue("@BarCode", getiname);
                                cmd.Parameters.AddWithValue("@Short_Code", getiname);
                                cmd.Parameters.AddWithValue("@Description", getiname);
                                cmd.Parameters.AddWithValue("@EANCode", getiname);
                                cmd.Parameters.AddWithValue("@Active", "Y");
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.Add("@ICODE", SqlDbType.VarChar, 20);
                                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 65);
                                cmd.Parameters["@ICODE"].Direction = ParameterDirection.Output;
                                cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                // An empty @TEXTRETURN means success, with @ICODE holding the
                                // code; any other text is a message that is shown before focus
                                // returns to the description box.
                                if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                                {
                                    geticode = cmd.Parameters["@ICODE"].Value.ToString();
                                    // A second lookup checks the resolved code as type ITEM for
                                    // this POS and firm; an empty @OTTEXTRETURN opens OTITEM for
                                    // the code, and any other text falls through to get().
                                    cmd = new SqlCommand("OTITEMCODEBILLINGSEARCH", con);
                                    cmd.CommandType = CommandType.StoredProcedure;
                                    cmd.Parameters.AddWithValue("@OT_ICode", geticode);
                                    cmd.Parameters.AddWithValue("@OI_Type", "ITEM");
                                    cmd.Parameters.AddWithValue("@OT_POSCode", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@OT_Firm", firm);
                                    cmd.Parameters.Add("@OTICODE", SqlDbType.VarChar, 20);
                                    cmd.Parameters.Add("@OTTEXTRETURN", SqlDbType.VarChar, 35);
                                    cmd.Parameters["@OTICODE"].Direction = ParameterDirection.Output;
                                    cmd.Parameters["@OTTEXTRETURN"].Direction = ParameterDirection.Output;
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                    if (string.IsNullOrEmpty(cmd.Parameters["@OTTEXTRETURN"].Value.ToString()))
                                    {
                                        OTITEM item = new OTITEM(this);
                                        item.DATA(geticode, sordertype, cmbPOS, defloc, firm, str);
                                        item.Owner = this;
                                        item.Show();
                                    }
                                    else
                                    {
                                        get();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(cmd.Parameters["@TEXTRETURN"].Value.ToString());
                                    txtDescription.Focus();
                                }
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(txtDescription.Text.Trim()))
                    {
                        getiname = txtDescription.Text.Trim();
                        cmd = new SqlCommand("ITEMCODEBILLINGSEARCH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Item_Code", getiname);
                        cmd.Parameters.AddWithValue("@BarCode", getiname);
                        cmd.Parameters.AddWithValue("@Short_Code", getiname);
                        cmd.Parameters.AddWithValue("@Description", getiname);
                        cmd.Parameters.AddWithValue("@EANCode", getiname);
                        cmd.Parameters.AddWithValue("@Active", "Y");
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.Add("@ICODE", SqlDbType.VarChar, 20);
                        cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 65);
                        cmd.Parameters["@ICODE"].Direction = ParameterDirection.Output;
                        cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                        {
                            geticode = cmd.Parameters["@ICODE"].Value.ToString();
                            cmd = new SqlCommand("OTITEMCODEBILLINGSEARCH", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@OT_ICode", geticode);
                            cmd.Parameters.AddWithValue("@OI_Type", "ITEM");
                            cmd.Parameters.AddWithValue("@OT_POSCode", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@OT_Firm", firm);
                            cmd.Parameters.Add("@OTICODE", SqlDbType.VarChar, 20);
                            cmd.Parameters.Add("@OTTEXTRETURN", SqlDbType.VarChar, 35);
                            cmd.Parameters["@OTICODE"].Direction = ParameterDirection.Output;
                            cmd.Parameters["@OTTEXTRETURN"].Direction = ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            if (string.IsNullOrEmpty(cmd.Parameters["@OTTEXTRETURN"].Value.ToString()))
                            {
                                OTITEM item = new OTITEM(this);
                                item.DATA(geticode, sordertype, cmbPOS, defloc, firm, str);
                                item.Owner = this;
                                item.Show();
                            }
                            else
                            {
                                get();
                            }
                        }
                        else
                        {
                            MessageBox.Show(cmd.Parameters["@TEXTRETURN"].Value.ToString());
                            txtDescription.Focus();
                        }
                    }
                }
                return;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 8526", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 8530", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Works only when quantityoverride is Y and the grid has rows; it reads the current row
        /// and opens QUANTITYOVERRIDE modelessly with that row index.
        /// </summary>
        private void btnQTYOVER_Click(object sender, EventArgs e)
        {
            if (quantityoverride.Equals("Y"))
            {
                int row = -1;
                string userid = "", rate = "", name = "", icode = "", type="";
                if (dgvITEM.Rows.Count > 0)
                {
                    row = dgvITEM.CurrentCell.RowIndex;
                    // Columns 26, 4, 12, 17 and 33 are read by position into userid, name, icode,
                    // rate and type, so reordering grid columns changes what the override form
                    // receives.
                    userid = dgvITEM[26, row].Value.ToString();
                    name = dgvITEM[4, row].Value.ToString();
                    icode = dgvITEM[12, row].Value.ToString();
                    rate = dgvITEM[17, row].Value.ToString();
                    type = dgvITEM[33, row].Value.ToString();

                    QUANTITYOVERRIDE frm = new QUANTITYOVERRIDE(this);
                    frm.DATA(row, name, rate, userid, icode, type, str);
                    frm.Owner = this;
                    frm.Show();
                }
            }
        }

        /// <summary>
        /// Reads the same row columns as btnQTYOVER_Click but is gated by priceoverride, and opens
        /// PRICEOVERRIDE instead.
        /// </summary>
        private void btnPRICEOVER_Click(object sender, EventArgs e)
        {
            if (priceoverride.Equals("Y"))
            {
                if (dgvITEM.Rows.Count > 0)
                {
                    var row = -1;
                    string userid = "", rate = "", name = "", icode = "", type = "";
                    row = dgvITEM.CurrentCell.RowIndex;
                    userid = dgvITEM[26, row].Value.ToString();
                    name = dgvITEM[4, row].Value.ToString();
                    icode = dgvITEM[12, row].Value.ToString();
                    rate = dgvITEM[17, row].Value.ToString();
                    type = dgvITEM[33, row].Value.ToString();

                    PRICEOVERRIDE frm = new PRICEOVERRIDE(this);
                    frm.DATA(row, name, rate, userid, icode, type, str);
                    frm.Owner = this;
                    frm.Show();
                }
            }
        }

        private void btnKORDER_Click(object sender, EventArgs e)
        {
            try
            {
                // When kotremark is exactly "True", HOLDKOTREMARK opens with STT and a single
                // space to collect a remark; any other value calls KOTORDERSAVE immediately.
                if (kotremark == "True")
                {
                    string empty = "STT";
                    HOLDKOTREMARK mskfrm = new HOLDKOTREMARK(this);
                    mskfrm.ODDATA(empty," ",cmbPOS,session,firm);
                    mskfrm.Owner = this;
                    mskfrm.Show();
                }
                else
                {
                    KOTORDERSAVE();
                }
                return;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 8481", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 8485", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
