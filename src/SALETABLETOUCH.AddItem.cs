/*
 * Sets up one sale line on the touch sale screen: it finds the discount rule for the item, chooses
 * the rate to use, and makes sure an order number exists. It also reads the bill number and prefix
 * from a stored procedure and turns the item's tax structure into a combined tax factor in vat.
 * ADDITEM and QRADDITEM choose the rate and then call addItemGrid or QRaddItemGrid. Those fill
 * txtOrderNo if it is empty, then run the tax lookup followed by the calculation step. All methods
 * share the form's con, da, cmd and dataset fields and pass their results through fields, so the
 * order of calls decides which values later steps see. Every method except CheckManual closes con
 * in a finally block, and CheckManual leaves opening and closing to the adapter's Fill.
 */
using System;

namespace POS
{
    partial class SALETABLETOUCH
    {
        private void GETDISCOUNT()
        {
            try
            {
                // ItemFixed also reads the free-goods terms (Billed, Free_Qty, Free_Item), then
                // looks up the free item's rate and its stock. For example, a rule with Free_Item
                // X leads to one Rate query for X and one stock query for X.
                if (cdisctype == "ItemFixed")
                {
                    string sqlquery = "select Discount,Discount_Type,DiscRange_From,DiscRange_To,Billed,Free_Qty,Free_Item from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(sqlquery, con);
                    da.SelectCommand.Parameters.AddWithValue("@Code", geticode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds);
                    // Only the first matching row is used; any further rows for the same code and
                    // discount code are ignored.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // The discount is kept in the local gd because ds is replaced by the
                        // free-item queries below. It is only copied into getcaldisc after those
                        // queries finish.
                        string gd = ds.Tables[0].Rows[0]["Discount"].ToString();
                        disctype = ds.Tables[0].Rows[0]["Discount_Type"].ToString();
                        discrangefrm = ds.Tables[0].Rows[0]["DiscRange_From"].ToString();
                        discrangeto = ds.Tables[0].Rows[0]["DiscRange_To"].ToString();
                        billed = ds.Tables[0].Rows[0]["Billed"].ToString();
                        fqty = ds.Tables[0].Rows[0]["Free_Qty"].ToString();
                        freeitem = ds.Tables[0].Rows[0]["Free_Item"].ToString();

                        // The free item's selling rate is looked up by item code, firm and POS.
                        // frate becomes "0" when the free item has no master row for this POS, for
                        // example when Free_Item is empty.
                        string fdesc = "select Rate from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm and POS_Code=@POS_Code";
                        da = new System.Data.SqlClient.SqlDataAdapter(fdesc, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode ?? "");
                        ds = new System.Data.DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            frate = ds.Tables[0].Rows[0]["Rate"].ToString();
                        }
                        else
                        {
                            frate = "0";
                        }

                        // Stock on hand, free quantity and description of the free item come from
                        // the purchase table for the default location defloc. If there is no row,
                        // iqoh, ifqty and fdescription keep whatever they held before.
                        string freeitmdetl = "select QOH,Free_Qty,Item_Description from APOS_PurchaseMaster where Item_Code=@Item_Code and Firm=@Firm and Location=@Location";
                        da = new System.Data.SqlClient.SqlDataAdapter(freeitmdetl, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                        ds = new System.Data.DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            iqoh = ds.Tables[0].Rows[0]["QOH"].ToString();
                            ifqty = ds.Tables[0].Rows[0]["Free_Qty"].ToString();
                            fdescription = ds.Tables[0].Rows[0]["Item_Description"].ToString();
                        }
                        // getcaldisc is set only after both free-item queries succeed. If one of
                        // them throws, disctype and the range fields have already changed while
                        // getcaldisc has not.
                        getcaldisc = gd;
                    }
                    else
                    {
                        getcaldisc = "0";
                    }
                }

                // Item-level rule: same key as ItemFixed (geticode), but only the discount value,
                // type and range are read, and no free-item data is touched.
                if (cdisctype == "Item")
                {
                    string getitmdisc = "select Discount,Discount_Type,DiscRange_From,DiscRange_To from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(getitmdisc, con);
                    da.SelectCommand.Parameters.AddWithValue("@Code", geticode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        string gd = ds.Tables[0].Rows[0]["Discount"].ToString();
                        disctype = ds.Tables[0].Rows[0]["Discount_Type"].ToString();
                        discrangefrm = ds.Tables[0].Rows[0]["DiscRange_From"].ToString();
                        discrangeto = ds.Tables[0].Rows[0]["DiscRange_To"].ToString();
                        getcaldisc = gd;
                    }
                    else
                    {
                        getcaldisc = "0";
                    }
                }

                // Category rule: identical query, keyed on ic instead of the item code.
                if (cdisctype == "Category")
                {
                    string getitmdisc = "select Discount,Discount_Type,DiscRange_From,DiscRange_To from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(getitmdisc, con);
                    da.SelectCommand.Parameters.AddWithValue("@Code", ic ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        string gd = ds.Tables[0].Rows[0]["Discount"].ToString();
                        disctype = ds.Tables[0].Rows[0]["Discount_Type"].ToString();
                        discrangefrm = ds.Tables[0].Rows[0]["DiscRange_From"].ToString();
                        discrangeto = ds.Tables[0].Rows[0]["DiscRange_To"].ToString();
                        getcaldisc = gd;
                    }
                    else
                    {
                        getcaldisc = "0";
                    }
                }

                // Group rule: identical query, keyed on ig.
                if (cdisctype == "Group")
                {
                    string getitmdisc = "select Discount,Discount_Type,DiscRange_From,DiscRange_To from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(getitmdisc, con);
                    da.SelectCommand.Parameters.AddWithValue("@Code", ig ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cdisccode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        string gd = ds.Tables[0].Rows[0]["Discount"].ToString();
                        disctype = ds.Tables[0].Rows[0]["Discount_Type"].ToString();
                        discrangefrm = ds.Tables[0].Rows[0]["DiscRange_From"].ToString();
                        discrangeto = ds.Tables[0].Rows[0]["DiscRange_To"].ToString();
                        getcaldisc = gd;
                    }
                    else
                    {
                        getcaldisc = "0";
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // The exception text is discarded and the method just returns, so the discount
                // fields stay as far as they were filled.
                ex.ToString();
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return;
            }
            finally
            {
                // Runs on every path, including the early returns in the catch blocks.
                con.Close();
            }
        }

        /// <summary>
        /// Chooses the rate for the item being added and hands over to addItemGrid. Normally
        /// itemrateget is copied from getrate.
        /// </summary>
        private void ADDITEM()
        {
            try
            {
                itemrateget = getrate;
                // With weighval equal to 1 (a weighed item), the weighed values replace the rate,
                // purchase tax and purchase cost. getrate is overwritten too, so later reads of
                // getrate see the weighed rate. Any other weighval keeps the normal rate and
                // leaves purtax and purcost unchanged.
                if (weighval == 1)
                {
                    itemrateget = getweighrate;
                    getrate = getweighrate;
                    purtax = getweighptax;
                    purcost = getweighpcost;
                }
                // addItemGrid catches and reports its own SQL and general exceptions, so the
                // handlers below only see failures from the assignments above.
                addItemGrid();  
            }
            catch (System.Data.SqlClient.SqlException sqex)
            {
                System.Windows.Forms.MessageBox.Show(sqex.Message, "ERROR 4581", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR 4585", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Closing an already closed connection does nothing, so this is harmless after
                // addItemGrid has closed it.
                con.Close();
            }
        }

        /// <summary>
        /// Rate selection for items added through the QR path. itemrateget comes from qrcurrrate
        /// with no weighed-item override, then QRaddItemGrid continues with the QR tax and
        /// calculation steps.
        /// </summary>
        private void QRADDITEM()
        {            
            try
            {
                itemrateget = qrcurrrate;
                QRaddItemGrid();
            }
            catch (System.Data.SqlClient.SqlException sqex)
            {
                System.Windows.Forms.MessageBox.Show(sqex.Message, "ERROR 4602", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR 4606", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }
        }
           
        /// <summary>
        /// Returns true only when the series row for this POS, the order/bill type and the session
        /// has Manual exactly equal to "Y". It returns false for any other value, for a missing
        /// row, or on any exception. As a side effect it stores the Manual value in manual, but
        /// only when a row was found.
        /// </summary>
        public bool CheckManual()
        {
            try
            {
                string gettype = "select Manual from APOS_Series_Master where POS_Code=@POS_Code and OrderBill=@OrderBill and Session=@Session and Firm=@Firm";
                da = new System.Data.SqlClient.SqlDataAdapter(gettype, con);
                // The POS code here is read straight from the combo box text, trimmed, not from
                // getposcode as the other queries in this class do.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@OrderBill", type ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new System.Data.DataSet();
                // Filling into a named table lets the result be read by name below. Fill opens and
                // closes con itself when it is closed.
                da.Fill(ds, "APOS_Series_Master");
                if (ds.Tables["APOS_Series_Master"].Rows.Count > 0)
                {
                    manual = ds.Tables["APOS_Series_Master"].Rows[0]["Manual"].ToString();
                    if (manual == "Y")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Every error, including a lost connection, is treated as "not manual" and is not
                // reported.
                return false;
            }
        }


        /// <summary>
        /// Asks the GETCURRSERIES stored procedure for the current bill number and its prefix. It
        /// shows the number in txtBillNo and stores the prefix in serprefix. Errors are shown in a
        /// message box and the two outputs are left as they were.
        /// </summary>
        private void gBILLNO()
        {
            try
            {
                    // sbs equal to "Y" sends @SBS "Y" with @Type "1". Any other value, including
                    // null, sends "N" with "0". Apart from these two values, both branches pass
                    // the same arguments.
                    if (sbs == "Y")
                    {
                        cmd = new System.Data.SqlClient.SqlCommand("GETCURRSERIES", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@OrderBill", type);
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@SBS", "Y");
                        cmd.Parameters.AddWithValue("@Type", "1");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);

                        // Output parameters of VarChar(30) receive the number and the prefix. A
                        // procedure value longer than 30 characters would come back cut to that
                        // size.
                        cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                        cmd.Parameters.Add("@Prefix", System.Data.SqlDbType.VarChar, 30);
                        cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                        cmd.Parameters["@Prefix"].Direction = System.Data.ParameterDirection.Output;
                        // ExecuteNonQuery needs an open connection, unlike the adapter Fill calls
                        // elsewhere, so con is opened around the call and closed right after.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Output values can be read only after execution. A NULL output becomes
                        // DBNull, whose ToString gives an empty string, so the bill number box
                        // would be blank.
                        txtBillNo.Text = cmd.Parameters["@CurrNo"].Value.ToString();
                        serprefix = cmd.Parameters["@Prefix"].Value.ToString();
                    }
                    else
                    {
                        cmd = new System.Data.SqlClient.SqlCommand("GETCURRSERIES", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@OrderBill", type);
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@SBS", "N");
                        cmd.Parameters.AddWithValue("@Type", "0");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30);
                        cmd.Parameters.Add("@Prefix", System.Data.SqlDbType.VarChar, 30);
                        cmd.Parameters["@CurrNo"].Direction = System.Data.ParameterDirection.Output;
                        cmd.Parameters["@Prefix"].Direction = System.Data.ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        txtBillNo.Text = cmd.Parameters["@CurrNo"].Value.ToString();
                        serprefix = cmd.Parameters["@Prefix"].Value.ToString();
                    }
            }
            catch (System.Data.SqlClient.SqlException sqex)
            {
                System.Windows.Forms.MessageBox.Show(sqex.Message, "Error 4693", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error 4697", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Also covers the case where ExecuteNonQuery throws while con is open.
                con.Close();
            }
        }

        /// <summary>
        /// Makes sure the sale has an order number, then works out tax and amounts for the current
        /// item. Errors are reported in a message box and not passed on, so ADDITEM's own handlers
        /// never see them.
        /// </summary>
        private void addItemGrid()
        {
            try
            {

                // An order number is drawn only while txtOrderNo is empty, which is when the first
                // item is added. Later items reuse the number already shown, and a number with
                // only spaces counts as empty.
                if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                {
                    // kotseries is compared with the exact text "False". Any other value,
                    // including null or "false", goes to GETKOTSERIES instead of GETORDER.
                    if (kotseries == "False")
                    {
                        if (sbs == "Y")
                        {
                            cmd = new System.Data.SqlClient.SqlCommand("GETORDER", con);
                            cmd.CommandType = System.Data.CommandType.StoredProcedure;
                            // The order/bill type is always the fixed "O-Order" here, unlike
                            // gBILLNO, which passes the form's type.
                            cmd.Parameters.AddWithValue("@OrderBill", "O-Order");
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@SBS", "Y");
                            cmd.Parameters.AddWithValue("@Type", "1");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.Add("@CurrSeries", System.Data.SqlDbType.VarChar, 30);
                            cmd.Parameters["@CurrSeries"].Direction = System.Data.ParameterDirection.Output;
                            // Same explicit open and close as in gBILLNO, because ExecuteNonQuery
                            // does not open the connection itself.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The new order number is written into the text box, which later calls
                            // use to decide that the order already exists.
                            txtOrderNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
                        }
                        else
                        {
                            cmd = new System.Data.SqlClient.SqlCommand("GETORDER", con);
                            cmd.CommandType = System.Data.CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@OrderBill", "O-Order");
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@SBS", "N");
                            cmd.Parameters.AddWithValue("@Type", "0");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.Add("@CurrSeries", System.Data.SqlDbType.VarChar, 30);
                            cmd.Parameters["@CurrSeries"].Direction = System.Data.ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            txtOrderNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
                        }
                    }
                    else
                    {
                        // Uses the KOT numbering path instead of GETORDER when kotseries is not
                        // "False".
                        GETKOTSERIES();
                    }

                    // GetVAT runs before GetCalculate, so any use GetCalculate makes of vat,
                    // Structaxtype and the other tax fields sees this item's tax structure.
                    GetVAT();
                    GetCalculate();
                }
                else
                {
                    // An order already exists, so only tax and amounts are worked out for the new
                    // item.
                    GetVAT();
                    GetCalculate();
                }
            }
            catch (System.Data.SqlClient.SqlException sqex)
            {
                System.Windows.Forms.MessageBox.Show(sqex.Message, "ERROR 4763", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR 4767", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// QR counterpart of addItemGrid, with the same order-number logic, but it calls QRGetVAT
        /// and QRGetCalculate. The tax lookup is then keyed on the QR item's tax code, qrcurrgst.
        /// </summary>
        private void QRaddItemGrid()
        {
            try
            {                
                if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                {
                    if (kotseries == "False")
                    {
                        if (sbs == "Y")
                        {
                            cmd = new System.Data.SqlClient.SqlCommand("GETORDER", con);
                            cmd.CommandType = System.Data.CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@OrderBill", "O-Order");
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@SBS", "Y");
                            cmd.Parameters.AddWithValue("@Type", "1");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.Add("@CurrSeries", System.Data.SqlDbType.VarChar, 30);
                            cmd.Parameters["@CurrSeries"].Direction = System.Data.ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            txtOrderNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
                        }
                        else
                        {
                            cmd = new System.Data.SqlClient.SqlCommand("GETORDER", con);
                            cmd.CommandType = System.Data.CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@OrderBill", "O-Order");
                            cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                            cmd.Parameters.AddWithValue("@SBS", "N");
                            cmd.Parameters.AddWithValue("@Type", "0");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.Add("@CurrSeries", System.Data.SqlDbType.VarChar, 30);
                            cmd.Parameters["@CurrSeries"].Direction = System.Data.ParameterDirection.Output;
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            txtOrderNo.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
                        }
                    }
                    else
                    {
                        // Same KOT numbering path as the non-QR flow.
                        GETKOTSERIES();
                    }
                    // As in addItemGrid, the tax lookup must run before the calculation step that
                    // follows it.
                    QRGetVAT();
                    QRGetCalculate();
                }
                else
                {
                    QRGetVAT();
                    QRGetCalculate();
                }
            }
            catch (System.Data.SqlClient.SqlException sqex)
            {
                System.Windows.Forms.MessageBox.Show(sqex.Message, "ERROR 4834", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR 4838", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }
        }




        /// <summary>
        /// Turns the tax structure code in taxcode into a total factor in vat and fills the related
        /// tax fields. If the structure's TaxOn is "On Tax", vat is the sum of the linked
        /// structure's factor and this structure's own factor; otherwise it is this structure's
        /// factor alone. An unknown taxcode makes the item non-taxable with vat 0.
        /// </summary>
        private void GetVAT()
        {
            try
            {
                // The first query only decides which path to take. A missing code (a null taxcode
                // is sent as an empty string) leads to the non-taxable branch at the end.
                string taxcodeselect = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                da = new System.Data.SqlClient.SqlDataAdapter(taxcodeselect, con);
                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode ?? "");
                dsTXN = new System.Data.DataSet();
                da.Fill(dsTXN, "APOS_Tax_Structure");
                if (dsTXN.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();

                    // The exact text "On Tax" means this structure's tax is charged on top of
                    // another structure's tax, so two factors are added.
                    if (taxon == "On Tax")
                    {
                        // Re-reads the same structure for its serial link. Rows[0] is read without
                        // a count check, relying on the previous query having found this code.
                        string getsrlno = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new System.Data.SqlClient.SqlDataAdapter(getsrlno, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode ?? "");
                        dsTSN = new System.Data.DataSet();
                        da.Fill(dsTSN, "APOS_Tax_Structure");
                        tsn = dsTSN.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Serial_No"].ToString();

                        // A link of "0" or an empty value means there is no structure to chain to,
                        // and vat becomes 0 for the whole item.
                        if (tsn != "0" && !string.IsNullOrEmpty(tsn))
                        {
                            // The linked structure is found by its S_No. Its STax,
                            // Cummulative_Type and Tax_Type go into stax, cumtype and
                            // Structaxtype, and its own TaxOn into taxon1.
                            string sqtaxquery = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                            da = new System.Data.SqlClient.SqlDataAdapter(sqtaxquery, con);
                            da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                            dsETAX = new System.Data.DataSet();
                            da.Fill(dsETAX, "APOS_Tax_Structure");
                            if (dsETAX.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                            {
                                taxon1 = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                                string getvat = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["Factor"].ToString();
                                // taxenbl is compared with the exact texts "True" and "False".
                                // "True" forces a zero factor, "False" uses the stored Factor, and
                                // any other value leaves vat1 as it was.
                                if (taxenbl == "True")
                                {
                                    vat1 = 0;
                                }
                                if (taxenbl == "False")
                                {
                                    if (string.IsNullOrEmpty(getvat))
                                    {
                                        vat1 = 0;
                                    }
                                    else
                                    {
                                        vat1 = Convert.ToDouble(getvat);
                                    }
                                }
                            }
                            else
                            {
                                // A link that points to no row adds nothing and marks the item
                                // non-taxable, although this structure's own factor is still added
                                // below.
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }

                            // This structure's own values go into the "1" fields (stax1, cumtype1,
                            // Structaxtype1), kept apart from the linked structure's values read
                            // above. taxon is refreshed from the same row.
                            string standardtax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                            da = new System.Data.SqlClient.SqlDataAdapter(standardtax, con);
                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode ?? "");
                            dsFACTOR1 = new System.Data.DataSet();
                            da.Fill(dsFACTOR1, "APOS_Tax_Structure");
                            if (dsFACTOR1.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                            {
                                taxon = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                                stax1 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["STax"].ToString();
                                cumtype1 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype1 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                                // The TaxOnDiscount setting is read only on this chained path. The
                                // single-structure branch below does not change taxod.
                                taxod = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["TaxOnDiscount"].ToString();
                                string getvat = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["Factor"].ToString();
                                if (taxenbl == "True")
                                {
                                    vat2 = 0;
                                }
                                if (taxenbl == "False")
                                {
                                    if (string.IsNullOrEmpty(getvat))
                                    {
                                        vat2 = 0;
                                    }
                                    else
                                    {
                                        vat2 = Convert.ToDouble(getvat);
                                    }
                                }
                            }
                            // Example: with taxenbl "False", a linked Factor of 2.5 and an own
                            // Factor of 5 give vat 7.5.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            // Structaxtype is not changed here, so it keeps the value from the
                            // previous item.
                            vat = 0;
                        }
                    }
                    else
                    {
                        // Single structure: its Factor is the whole rate, and its fields go into
                        // the plain (not the "1") fields.
                        string sqtaxquery = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new System.Data.SqlClient.SqlDataAdapter(sqtaxquery, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode ?? "");
                        dsFACTOR2 = new System.Data.DataSet();
                        da.Fill(dsFACTOR2, "APOS_Tax_Structure");
                        if (dsFACTOR2.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                            string getvat = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["Factor"].ToString();
                            if (taxenbl == "True")
                            {
                                vat = 0;
                            }
                            if (taxenbl == "False")
                            {
                                if (string.IsNullOrEmpty(getvat))
                                {
                                    vat = 0;
                                }
                                else
                                {
                                    // Example: Factor "12" with taxenbl "False" gives vat 12. An
                                    // empty Factor gives 0.
                                    vat = Convert.ToDouble(getvat);
                                }
                            }
                        }
                        else
                        {
                            vat = 0;
                            Structaxtype = "N-NonTaxable";
                        }
                    }
                }
                else
                {
                    // No structure with this code: zero tax, and the item is marked non-taxable.
                    vat = 0;
                    Structaxtype = "N-NonTaxable";
                }
            }
            catch (System.Data.SqlClient.SqlException sqex)
            {
                // Errors are reported in a message box but not passed on, so addItemGrid goes on
                // to GetCalculate with whatever tax fields were set before the failure.
                System.Windows.Forms.MessageBox.Show(sqex.Message, "ERROR 4978", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR 4982", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }
        }


        /// <summary>
        /// Same tax lookup as GetVAT, keyed on qrcurrgst for items added through the QR path. It
        /// writes the same shared fields (vat, vat1, vat2, Structaxtype and the rest), so whichever
        /// of the two methods ran last decides their values.
        /// </summary>
        private void QRGetVAT()
        {
            try
            {
                string taxcodeselect = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                da = new System.Data.SqlClient.SqlDataAdapter(taxcodeselect, con);
                // qrcurrgst is the only input that differs from GetVAT. A null value is sent as an
                // empty string and ends in the non-taxable branch.
                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", qrcurrgst ?? "");
                dsTXN = new System.Data.DataSet();
                da.Fill(dsTXN, "APOS_Tax_Structure");
                if (dsTXN.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();

                    if (taxon == "On Tax")
                    {
                        string getsrlno = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new System.Data.SqlClient.SqlDataAdapter(getsrlno, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", qrcurrgst ?? "");
                        dsTSN = new System.Data.DataSet();
                        da.Fill(dsTSN, "APOS_Tax_Structure");
                        // As in GetVAT, Rows[0] is read without a count check, relying on the
                        // first query having found this code.
                        tsn = dsTSN.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Serial_No"].ToString();

                        if (tsn != "0" && !string.IsNullOrEmpty(tsn))
                        {
                            string sqtaxquery = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                            da = new System.Data.SqlClient.SqlDataAdapter(sqtaxquery, con);
                            da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                            dsETAX = new System.Data.DataSet();
                            da.Fill(dsETAX, "APOS_Tax_Structure");
                            if (dsETAX.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                            {
                                taxon1 = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                                // The linked structure's values fill stax, cumtype and
                                // Structaxtype, and the structure's own values go into the "1"
                                // fields below.
                                stax = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                                string getvat = dsETAX.Tables["APOS_Tax_Structure"].Rows[0]["Factor"].ToString();
                                // Only the exact texts "True" and "False" are handled, as in
                                // GetVAT.
                                if (taxenbl == "True")
                                {
                                    vat1 = 0;
                                }
                                if (taxenbl == "False")
                                {
                                    if (string.IsNullOrEmpty(getvat))
                                    {
                                        vat1 = 0;
                                    }
                                    else
                                    {
                                        vat1 = Convert.ToDouble(getvat);
                                    }
                                }
                            }
                            else
                            {
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }

                            string standardtax = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                            da = new System.Data.SqlClient.SqlDataAdapter(standardtax, con);
                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", qrcurrgst ?? "");
                            dsFACTOR1 = new System.Data.DataSet();
                            da.Fill(dsFACTOR1, "APOS_Tax_Structure");
                            if (dsFACTOR1.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                            {
                                taxon = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                                stax1 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["STax"].ToString();
                                cumtype1 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype1 = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                                taxod = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["TaxOnDiscount"].ToString();
                                string getvat = dsFACTOR1.Tables["APOS_Tax_Structure"].Rows[0]["Factor"].ToString();
                                if (taxenbl == "True")
                                {
                                    vat2 = 0;
                                }
                                if (taxenbl == "False")
                                {
                                    if (string.IsNullOrEmpty(getvat))
                                    {
                                        vat2 = 0;
                                    }
                                    else
                                    {
                                        vat2 = Convert.ToDouble(getvat);
                                    }
                                }
                            }
                            // Same sum as GetVAT: for example, 2.5 from the linked row plus 5 from
                            // this row gives 7.5.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            vat = 0;
                        }
                    }
                    else
                    {
                        // Not "On Tax": this structure's single Factor becomes vat directly.
                        string sqtaxquery = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new System.Data.SqlClient.SqlDataAdapter(sqtaxquery, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", qrcurrgst ?? "");
                        dsFACTOR2 = new System.Data.DataSet();
                        da.Fill(dsFACTOR2, "APOS_Tax_Structure");
                        if (dsFACTOR2.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
                            string getvat = dsFACTOR2.Tables["APOS_Tax_Structure"].Rows[0]["Factor"].ToString();
                            if (taxenbl == "True")
                            {
                                vat = 0;
                            }
                            if (taxenbl == "False")
                            {
                                if (string.IsNullOrEmpty(getvat))
                                {
                                    vat = 0;
                                }
                                else
                                {
                                    vat = Convert.ToDouble(getvat);
                                }
                            }
                        }
                        else
                        {
                            vat = 0;
                            Structaxtype = "N-NonTaxable";
                        }
                    }
                }
                else
                {
                    // An unknown QR tax code gives zero tax and a non-taxable item.
                    vat = 0;
                    Structaxtype = "N-NonTaxable";
                }
            }
            catch (System.Data.SqlClient.SqlException sqex)
            {
                System.Windows.Forms.MessageBox.Show(sqex.Message, "ERROR 5122", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR 5126", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Closes con on every path, including after a shown error.
                con.Close();
            }
        }
    }
}
