/*
 * Reverses a finished bill from one of two tabs of a point-of-sale form: the first handler cancels
 * a pending bill, and the second unsettles a paid bill back to pending. Both handlers share the
 * form's connection, command, adapter and dataset fields, plus its firm, session, location,
 * user-level and date values. Each database step opens the shared connection, runs one statement
 * and closes it again. The steps run one after another with no enclosing transaction, so an
 * exception stops the sequence where it occurs and leaves the earlier statements applied. After
 * the writes, each handler reloads its bill combo box so it shows the bills still open to that
 * operation.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
namespace POS
{
    public partial class BillOperation : Form
    {
        #region BILL CANCELLATION
        /// <summary>
        /// Cancels the bill named in cmbBBillNo for the POS in cmbBPOS. It runs three
        /// stored-procedure calls first. It then marks the matching rows in the settlement,
        /// billing, bill-print, day-book and bank-balance tables as "Cancelled", writes the
        /// customer fields, and reloads the list of pending bills.
        /// </summary>
        private void btrnBOk_Click(object sender, EventArgs e)
        {
                        // The wait cursor is reset in both catch blocks and again at the end of
                        // the method, so every exit path restores the default cursor.
                        Cursor.Current = Cursors.WaitCursor;
            // The handler acts only when the selected tab's caption is exactly "Bill
            // Cancellation". On any other tab it does nothing except reset the cursor.
            if (tabControl1.SelectedTab.Text == "Bill Cancellation")
            {
                // The text is trimmed first, so a bill number made only of spaces counts as empty.
                // The tooltip shown here stays visible until cmbBBillNo_MouseHover hides it.
                if (string.IsNullOrEmpty(cmbBBillNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Select";
                    tooltip.Show("Please Select Bill No.",cmbBBillNo);
                    cmbBBillNo.Focus();
                }
                else
                {
                    try
                    {
                        // Every later step uses the same trimmed bill number and POS code, read
                        // fresh from the controls each time. Editing those controls while this
                        // runs would not change the values already bound.
                        cmd = new SqlCommand("SP_MANAGEBBMQOH", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@Bill_No", cmbBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // This call repeats the previous one with every parameter the same except
                        // @Action, which is "2" here. The procedure therefore runs action 1 and
                        // then action 2 for the same bill, in that order.
                        cmd = new SqlCommand("SP_MANAGEBBMQOH", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "2");
                        cmd.Parameters.AddWithValue("@Bill_No", cmbBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // This procedure names its parameters @BillNo and @POSCode, not @Bill_No
                        // and @POS_Code. SqlClient binds stored-procedure parameters by name, so a
                        // parameter list copied from the neighbouring calls would not bind here.
                        cmd = new SqlCommand("SP_MANAGEBBMBOM", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@ItemType", "Billed");
                        cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@BillNo", cmbBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POSCode", cmbBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // The settlement lookup runs only when custsett is "ACR" or "Credit"
                        // (compared without regard to case) or is null or empty. For any other
                        // value the settlement row is left untouched.
                        if (string.Equals(custsett, "ACR", StringComparison.InvariantCultureIgnoreCase) || string.Equals(custsett, "Credit", StringComparison.InvariantCultureIgnoreCase) || string.IsNullOrEmpty(custsett))
                        {
                            con.Open();
                            string RefQ3 = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(RefQ3, con);
                            cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr = cmd.ExecuteReader();
                            // HasRows is read while the connection is still open, because closing
                            // the connection also closes the reader. The boolean carries the
                            // answer past the Close call.
                            bool hasrows = dr != null && dr.HasRows;
                            con.Close();
                            // This query and the update below filter on receipt number, POS,
                            // session and firm but not on Location. A matching receipt is
                            // therefore cancelled whatever its location.
                            if (hasrows)
                            {
                                string RefQ4 = "update APOS_AR_CustSettlement set Status=@Status where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(RefQ4, con);
                                cmd.Parameters.AddWithValue("@Status", "Cancelled");
                                cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbBBillNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        // Bill_Status is set on both APOS_Billing and APOS_BillPrint. The list
                        // refresh further down reads only APOS_BillPrint, looking for "Pending",
                        // so this second update is what removes the bill from the combo box.
                        string RefQ = "update APOS_Billing set Bill_Status=@Bill_Status where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(RefQ, con);
                        cmd.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@Bill_No", cmbBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        string RefM = "update APOS_BillPrint set Bill_Status=@Bill_Status where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(RefM, con);
                        cmd.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@Bill_No", cmbBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // This call passes the "CSTATUSBOMITEM" action with the bill, POS,
                        // location, session and firm. It runs after the BOM procedure call above.
                        cmd = new SqlCommand("SP_DELETECONSUMEBOM", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "CSTATUSBOMITEM");
                        cmd.Parameters.AddWithValue("@Bill_No", cmbBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Day-book rows are linked to the bill through Narration, which holds the
                        // bill number. Every matching row is marked as cancelled.
                        string RefQA = "update APOS_DayBook_Management set Status=@Status where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(RefQA, con);
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@Narration", cmbBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Bank-balance rows are linked through RPNO, which holds the bill number.
                        string RefQY = "update AUTO_BANKBALANCE set Status=@Status where RPNO=@RPNO and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(RefQY, con);
                        cmd.Parameters.AddWithValue("@Status", "Cancelled");
                        cmd.Parameters.AddWithValue("@RPNO", cmbBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // The customer code, name and comment text boxes are written as they
                        // stand. Blank boxes overwrite the stored values with empty strings.
                        string RefQC = "update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Comments=@Comments where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(RefQC, con);
                        cmd.Parameters.AddWithValue("@Cust_Code", txtBCId.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtBCustName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Comments", txtComment.Text.Trim());
                        cmd.Parameters.AddWithValue("@Bill_No", cmbBBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Users at level "T" or "Admin" see every pending bill for the POS. All
                        // other users see only the pending bills dated on the form's date value.
                        if (userlevel == "T" || userlevel == "Admin")
                        {
                            string BQ = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status=@Bill_Status and Location=@Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(BQ, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Pending");
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_BillPrint");
                            // The combo box is rebound only when at least one pending bill
                            // remains. With none left, it stays bound to its earlier list.
                            if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                            {
                                cmbBBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                                cmbBBillNo.DisplayMember = "Bill_No";
                                // Setting the index to -1 leaves no bill preselected, so the next
                                // cancellation needs a fresh choice.
                                cmbBBillNo.SelectedIndex = -1;
                            }
                        }
                        else
                        {
                            string BQ = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status=@Bill_Status and Date=@Date and Location=@Location and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(BQ, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbBPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Pending");
                            // Convert.ToDateTime parses the date text using the current culture.
                            // Text the culture cannot read throws, and the generic catch reports
                            // it after every update above has already run.
                            da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_BillPrint");
                            if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                            {
                                cmbBBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                                cmbBBillNo.DisplayMember = "Bill_No";
                                cmbBBillNo.SelectedIndex = -1;
                            }
                        }
                        // The success message comes before the fields are cleared. With cmbBBillNo
                        // emptied, a second click stops at the empty-bill check.
                        MessageBox.Show("Bill Cancelled Successfully");
                        txtBCId.Text = "";
                        txtBCustName.Text = "";
                        txtComment.Text = "";
                        cmbBBillNo.Text = "";
                        txtNAmt.Text = "";
                    }
                    catch (SqlException ex)
                    {
                        // SQL errors and all other errors get different titles, so the dialog
                        // title shows which kind stopped the cancellation.
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(ex.Message, "Error 1812", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch(Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(ex.Message, "Error 1817", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Close is also called on the success path, where the connection is
                        // already closed. Calling Close on a closed SqlConnection does nothing.
                        con.Close();
                    }
                }
            }
            // This resets the cursor for the tab-mismatch path and the validation-failure path,
            // which skip the try block.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Hides the "Please Select Bill No." tooltip once the pointer rests on the bill combo box.
        /// </summary>
        private void cmbBBillNo_MouseHover(object sender, EventArgs e)
        {
            tooltip.Hide(cmbBBillNo);
        }
        #endregion

        #region BILL UNSETTLEMENT
        /// <summary>
        /// Hides any tooltip attached to cmbUBBillNo when the pointer rests on it.
        /// </summary>
        private void cmbUBBillNo_MouseHover(object sender, EventArgs e)
        {
            tooltip.Hide(cmbUBBillNo);
        }

        /// <summary>
        /// Hides the validation tooltips that btnOk_Click attaches to cmbUBillNo.
        /// </summary>
        private void cmbUBillNo_MouseHover(object sender, EventArgs e)
        {
            tooltip.Hide(cmbUBillNo);
        }
        /// <summary>
        /// Unsettles a paid bill. It reads the bill's cash and loyalty amounts, gives any loyalty
        /// amount back to the customer, and takes the bill's cash out of that day's cash-in-hand.
        /// It then zeroes the payment fields in the settlement, bill-print and day-book tables,
        /// sets the bill back to "Pending", and reloads the list of paid bills.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // cashamt stays null when the bill row is missing. csettamt stays null when the day's
            // cash-in-hand row is missing.
            string cashamt = null;
            string csettamt = null;
            // A bill number and a comment are both required. The comment is written to
            // APOS_CustBill later in this method.
            if (string.IsNullOrEmpty(cmbUBillNo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Bill No",cmbUBillNo);
                cmbUBillNo.Focus();
            }
            else if (string.IsNullOrEmpty(cmbComment.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Comment",cmbComment);
                cmbComment.Focus();
            }
            else
            {
                try
                {
                    // Cash, Date, Card_No and Loyality_Card are read before any write. The
                    // bill-print update further down zeroes or clears these same columns.
                    string AmountQ = "select Cash,Date,Card_No,Loyality_Card from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(AmountQ, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbUBillNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_BillPrint");
                    con.Close();

                    // With no matching row, the card values are cleared and bdate keeps whatever
                    // it already held. cashamt stays null in that case.
                    getmemcard = null;
                    getmemamt = null;
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow r = ds.Tables["APOS_BillPrint"].Rows[0];
                        cashamt = r["Cash"].ToString();
                        bdate = r["Date"].ToString();
                        getmemcard = r["Card_No"].ToString();
                        getmemamt = r["Loyality_Card"].ToString();
                    }

                    // The loyalty credit is applied only when the bill carries a card number. The
                    // Value column of every customer row with that identifier is set to the same
                    // new total.
                    if (!string.IsNullOrEmpty(getmemcard))
                    {
                        string setmemq = "select Value from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                        da=new SqlDataAdapter(setmemq,con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Identifier", getmemcard);
                        ds=new DataSet();
                        // The connection is closed at this point. SqlDataAdapter.Fill opens it for
                        // the query and closes it again afterwards.
                        da.Fill(ds);

                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // An empty or non-numeric Value throws a FormatException. No write has
                            // happened yet at that point, so the bill is left unchanged.
                            getmemval = Convert.ToDouble(ds.Tables[0].Rows[0]["Value"].ToString());
                        }
                        else
                        {
                            getmemval = 0;
                        }

                        // Example: a stored Value of 150 and a Loyality_Card of 25.50 give 175.50.
                        // When no customer row is found, the base is 0, and the update that
                        // follows changes no rows.
                        setmemval = getmemval + Convert.ToDouble(getmemamt);

                        string memberq = "update APOS_Customer set Value=@Value where Cust_Identifier=@Cust_Identifier";
                        cmd = new SqlCommand(memberq, con);
                        // The total is sent as text rounded to two decimals, so 175.5 is stored as
                        // "175.50".
                        cmd.Parameters.AddWithValue("@Value", setmemval.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@Cust_Identifier", getmemcard);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }


                    // SQL Server conversion style 103 reads @BDate as dd/mm/yyyy. The bill date
                    // read above must therefore be in that day-first form to match the day-book
                    // row.
                    string ICashin = "select CashIn_Hand from APOS_DayBook_CashHand where POS_Code=@POS_Code and Date=Convert(DateTime,@BDate,103) and Location=@Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(ICashin, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    // When no bill row was found, bdate may be null. The ?? operator sends an
                    // empty string instead of a null parameter value.
                    da.SelectCommand.Parameters.AddWithValue("@BDate", bdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_DayBook_CashHand");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        csettamt = ds.Tables["APOS_DayBook_CashHand"].Rows[0]["CashIn_Hand"].ToString();
                    }

                    if (cashamt == "")
                    {
                        cashamt = "0.00";
                        // With Cash empty, the subtraction takes away zero. Example: a
                        // cash-in-hand of 1000.00 is written back as "1000.00".
                        cash2 = (Convert.ToDouble(csettamt) - Convert.ToDouble(cashamt)).ToString("0.00");
                        string IAQ = "update APOS_DayBook_CashHand set CashIn_Hand=@CashIn_Hand where POS_Code=@POS_Code and Date=Convert(DateTime,@BDate,103) and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(IAQ, con);
                        cmd.Parameters.AddWithValue("@CashIn_Hand", cash2);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@BDate", bdate ?? "");
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    else
                    {
                        // Example: a cash-in-hand of 1000.00 and bill cash of 250.00 give
                        // "750.00". With no bill row, cashamt is null, it converts to 0, and the
                        // cash-in-hand is written back unchanged.
                        cash2 = (Convert.ToDouble(csettamt) - Convert.ToDouble(cashamt)).ToString("0.00");
                        string IAQA = "update APOS_DayBook_CashHand set CashIn_Hand=@CashIn_Hand where POS_Code=@POS_Code and Date=Convert(DateTime,@BDate,103) and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(IAQA, con);
                        cmd.Parameters.AddWithValue("@CashIn_Hand", cash2);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@BDate", bdate ?? "");
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    // As in the cancellation handler, HasRows is captured before Close, because
                    // closing the connection ends the reader.
                    con.Open();
                    string RefQ3 = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(RefQ3, con);
                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbUBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr = cmd.ExecuteReader();
                    bool hasrows = dr != null && dr.HasRows;
                    con.Close();
                    if (hasrows)
                    {
                        // All payment amounts on the settlement receipt are reset to "0.00", the
                        // cheque number is set to a single space, and the status goes back to
                        // "Pending". The filter leaves out Location, as in the cancellation
                        // handler.
                        string RefQ4 = "update APOS_AR_CustSettlement set Cash_Amt='0.00',CrCard_Amt='0.00',Cheque_Amt='0.00',Credit_Amt='0.00',Cheque_No=' ', Transfer_Amt='0.00',ACR='0.00',Loyality_Card='0.00',Status='Pending',DR='0.00',CR='0.00' where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(RefQ4, con);
                        cmd.Parameters.AddWithValue("@AR_ReceiptNo", cmbUBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    // The bill goes back to "Pending" in APOS_Billing. The cancellation handler's
                    // list of pending bills reads that status from APOS_BillPrint, which the next
                    // statement sets.
                    string RefQ = "update APOS_Billing set Bill_Status=@Bill_Status where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(RefQ, con);
                    cmd.Parameters.AddWithValue("@Bill_Status", "Pending");
                    cmd.Parameters.AddWithValue("@Bill_No", cmbUBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // This update zeroes Cash and clears Card_No. Running unsettlement again on
                    // the same bill therefore skips the loyalty step and subtracts 0 from the
                    // cash-in-hand.
                    string RefM = "update APOS_BillPrint set Bill_Status=@Bill_Status,Cash='0.00',Credit_Card='0.00',Cust_Credit='0.00',Cheque='0.00',Cheque_No=' ',CBank_Name=' ',Transfer_Amt='0.00',TBank_Name=' ',Sett_BillAmt='0.00',Sett_Mode='',ACR='0.00',Loyality_Card='0.00',Card_No='',Tender_Amt='0.00',Bal_Amt='0.00' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(RefM, con);
                    cmd.Parameters.AddWithValue("@Bill_Status", "Pending");
                    cmd.Parameters.AddWithValue("@Bill_No", cmbUBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Day-book rows found through the bill number in Narration have every payment
                    // column zeroed and their status set back to "Pending".
                    string RefQA = "update APOS_DayBook_Management set Settlement_Mode='',Cash='0.00',CBCard='0.00',Cheque='0.00',Credit='0.00',Transfer_Amt='0.00',ACR='0.00',Loyalty_Card='0.00',Wallet='0.00',Amount='0.00',Pay_Amount='0.00',Tender_Amt='0.00',Balance_Amt='0.00',Status=@Status where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(RefQA, con);
                    cmd.Parameters.AddWithValue("@Status", "Pending");
                    cmd.Parameters.AddWithValue("@Narration", cmbUBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();


                    // The comment written here is the one that the validation at the top of this
                    // method requires.
                    string RefQC = "update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Comments=@Comments where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(RefQC, con);
                    cmd.Parameters.AddWithValue("@Cust_Code", txtCCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Name", txtUCName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Comments", cmbComment.Text.Trim());
                    cmd.Parameters.AddWithValue("@Bill_No", cmbUBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // The success message appears before the list refresh. An error during the
                    // refresh therefore shows an error dialog after the success message.
                    MessageBox.Show("Bill Unsettled Successfully");
                    // Only level "T" sees every paid bill here. Unlike in the cancellation
                    // handler, "Admin" users take the date-filtered branch.
                    if (userlevel == "T")
                    {
                        string BQS = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status=@Bill_Status and Location=@Location and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(BQS, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Paid");
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds, "APOS_BillPrint");
                        // The combo box is rebound only when paid bills remain. Otherwise it keeps
                        // its earlier list, which may still include the bill just unsettled.
                        if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            cmbUBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                            cmbUBillNo.DisplayMember = "Bill_No";
                            cmbUBillNo.SelectedIndex = -1;
                        }
                    }
                    else
                    {
                        string BQS = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status=@Bill_Status and Date=@Date and Location=@Location and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(BQS, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbUPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Paid");
                        // The date text is parsed using the current culture. A parse failure lands
                        // in the generic catch after all the updates above have run.
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds, "APOS_BillPrint");
                        if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                        {
                            cmbUBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                            cmbUBillNo.DisplayMember = "Bill_No";
                            cmbUBillNo.SelectedIndex = -1;
                        }
                    }
                    // Clearing the bill and comment boxes means a repeat click fails validation
                    // until a new bill is chosen.
                    cmbUBillNo.Text = "";
                    dataGridView2.DataSource = null;
                    cmbComment.Text = "";
                    txtCCode.Text = "";
                    txtUCName.Text = "";
                    txtNTotal.Text = "";
                }
                catch (SqlException ex)
                {
                    // This handler never sets a wait cursor, so its catch blocks only show the
                    // message.
                    MessageBox.Show(ex.Message, "Error 2033", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error 2037", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The finally block closes the connection if a statement threw while it was
                    // open, so the next handler finds it closed.
                    con.Close();
                }
            }
        }
        #endregion
    }
}
