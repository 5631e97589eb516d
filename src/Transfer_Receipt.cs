/*
 * Records a stock transfer receipt between two locations. Rows come from an imported demand order
 * or an existing receipt, and are saved to APOS_Transfer_Receipt together with per-item stock
 * procedure calls. btnIPD_Click loads a demand order's items into dgvTR, fills the totals and
 * rounding fields, and sets the form field ipd to 1. btnCPD_Click and GETIPDRESET undo that
 * import. btnOK_Click validates the form, then writes every grid row inside one SqlTransaction on
 * the shared connection con. In modify mode it first deletes the receipt's old rows in that same
 * transaction. Every handler that touches con closes it in finally, so no handler leaves the
 * connection open for the next one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
namespace POS
{
    public partial class Transfer_Receipt : Form
    {
        /// <summary>
        /// Save handler. It runs cheap form checks first, then the config check for new receipts,
        /// then one transaction that writes all rows. Any failed check returns before the database
        /// is touched. Success and failure both end with con closed, and only success clears the
        /// form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            // Trim runs before the emptiness test, so a location made only of spaces counts as not
            // selected.
            if (string.IsNullOrEmpty(cmbLocation.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Location", cmbLocation);
                cmbLocation.Focus();
                return;
            }
            if (string.IsNullOrEmpty(cmbTLocation.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Location", cmbTLocation);
                cmbTLocation.Focus();
                return;
            }
            // string.Equals compares ordinally and is case-sensitive. After trimming, "Main " and
            // "Main" are rejected as the same, but "Main" and "main" pass.
            if (cmbLocation.Text.Trim().Equals(cmbTLocation.Text.Trim()))
            {
                MessageBox.Show("BOTH LOCATION SHOULD NOT BE SAME");
                cmbLocation.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtRefNo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Reference No. should not Empty", txtRefNo);
                txtRefNo.Focus();
                return;
            }
            // With no rows there would be nothing to insert and no stock procedure calls, so the
            // save is refused before any database work.
            if (dgvTR.Rows.Count <= 0)
            {
                MessageBox.Show("MUST BE ONE ITEM IN A TRANSFER RECEIPT");
                return;
            }

            // The duplicate transfer issue number check applies only to new receipts. In modify
            // mode the receipt already carries its own issue number.
            if (rbtnNEW.Checked)
            {
                if (checkTINO() == true)
                {
                    tooltip.ToolTipTitle = "Duplicate";
                    tooltip.Show("Transfer Issue No. Already Exist... Please Import another one", txtTINO);
                    txtTINO.Focus();
                    return;
                }
            }

            try
            {
                // In new mode, the database decides whether another receipt may be created before
                // the transaction starts. This uses its own open/close of con, outside the
                // transaction.
                if (rbtnNEW.Checked)
                {
                    cmd = new SqlCommand("SP_CHECKDBCONFIG", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "Receipt");
                    cmd.Parameters.AddWithValue("@TN", tn);
                    cmd.Parameters.AddWithValue("@PLANTYPE", plantype);
                    cmd.Parameters.AddWithValue("@DF", df);
                    cmd.Parameters.AddWithValue("@TranDate", Convert.ToDateTime(dateReceipt.Text));
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // VarChar output of length 45. The procedure's reply is read back from it
                    // after ExecuteNonQuery.
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Only the exact text "Allow" lets the save go on. A DBNull output becomes ""
                    // through ToString and is treated as a refusal.
                    if (cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
                    {
                        // On "Allow", GETTRCURRSERIES runs before the transaction opens, and the
                        // save continues with whatever it leaves in the form.
                        GETTRCURRSERIES();
                    }
                    else
                    {
                        // On refusal this returns inside try, so finally still closes con, even
                        // though it was already closed above.
                        MessageBox.Show("You can't create more than " + tn + " Transfer Receipt...For further please contact to administrator...https://support.example...");
                        return;
                    }
                }

                // From here on every command is created with trans. Their work is committed
                // together at Commit or not at all.
                con.Open();
                SqlTransaction trans = con.BeginTransaction();
                // In modify mode, the saved receipt is replaced rather than edited. Two procedure
                // calls keyed by Reference_No and Location run first, then its rows are deleted,
                // then the loop below re-inserts the grid.
                if (rbtnMODIFY.Checked)
                {
                    // Action "1" and then "2" run while the old rows still exist, because the
                    // delete comes after them in the same transaction.
                    cmd = new SqlCommand("SP_MANAGETRMQOH", con, trans);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "1");
                    cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                    cmd.Parameters.AddWithValue("@MachName", mname);
                    cmd.Parameters.AddWithValue("@POS_Code", defpos);
                    cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.ExecuteNonQuery();
                    cmd = new SqlCommand("SP_MANAGETRMQOH", con, trans);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "2");
                    cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                    cmd.Parameters.AddWithValue("@MachName", mname);
                    cmd.Parameters.AddWithValue("@POS_Code", defpos);
                    cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.ExecuteNonQuery();
                    // The delete is scoped by reference number, location, session and firm, so
                    // receipts with the same number under another firm or session are left alone.
                    string addquery2 = "delete from APOS_Transfer_Receipt where Reference_No=@Reference_No and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(addquery2, con, trans);
                    cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.ExecuteNonQuery();
                }
                // Each grid row is inserted and its stock procedures called inside one
                // transaction on a single open connection. A failure partway through closes the
                // connection in finally, which rolls back every change made by this save.
                for (int i = 0; i < dgvTR.Rows.Count; i++)
                {
                    // One insert per grid row. Header values (locations, dates, reference, remark,
                    // DM number, round value) are repeated on every row. The Turn_UOM column
                    // receives the second location from cmbTLocation.
                    string addquery = "insert into APOS_Transfer_Receipt(Location,Turn_UOM,Reference_No,Date,Remark,Item_Code,Item_Description,UOM,Rate,Quantity,Amount,Tax_Structure,Item_Remark,Cal_Vat,Cal_Amt,Pur_Cost,Tax_Amt,NonTax_Amt,DiscPer,DiscAmt,Session,Firm,VT,VT_Value,ST,ST_Value,MRP,CessPer,CessAmt,BARCODE,STAX,TICODE,TIDESC,RoundValue,Transfer_IssueNo,TransferDate,DM_No,DM_Date,TRSTATUS)values(@Location,@Turn_UOM,@Reference_No,@Date,@Remark,@Item_Code,@Item_Description,@UOM,@Rate,@Quantity,@Amount,@Tax_Structure,@Item_Remark,@Cal_Vat,@Cal_Amt,@Pur_Cost,@Tax_Amt,@NonTax_Amt,@DiscPer,@DiscAmt,@Session,@Firm,@VT,@VT_Value,@ST,@ST_Value,@MRP,@CessPer,@CessAmt,@BARCODE,@STAX,@TICODE,@TIDESC,@RoundValue,@Transfer_IssueNo,@TransferDate,@DM_No,@DM_Date,@TRSTATUS)";

                    cmd = new SqlCommand(addquery, con, trans);
                    cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                    cmd.Parameters.AddWithValue("@Turn_UOM", cmbTLocation.Text.Trim());
                    cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateReceipt.Text));
                    cmd.Parameters.AddWithValue("@Remark", txtRemark.Text.Trim());
                    // Cells 0 to 18 are read through Value.ToString(). A cell whose Value is null
                    // throws here, the generic catch shows the message, and the transaction is
                    // never committed.
                    cmd.Parameters.AddWithValue("@Item_Code", dgvTR.Rows[i].Cells[0].Value.ToString());
                    cmd.Parameters.AddWithValue("@Item_Description", dgvTR.Rows[i].Cells[1].Value.ToString());
                    cmd.Parameters.AddWithValue("@UOM", dgvTR.Rows[i].Cells[2].Value.ToString());
                    cmd.Parameters.AddWithValue("@Rate", dgvTR.Rows[i].Cells[3].Value.ToString());
                    cmd.Parameters.AddWithValue("@Quantity", dgvTR.Rows[i].Cells[4].Value.ToString());
                    cmd.Parameters.AddWithValue("@Amount", dgvTR.Rows[i].Cells[5].Value.ToString());
                    cmd.Parameters.AddWithValue("@Tax_Structure", dgvTR.Rows[i].Cells[6].Value.ToString());
                    cmd.Parameters.AddWithValue("@Item_Remark", dgvTR.Rows[i].Cells[7].Value.ToString());
                    cmd.Parameters.AddWithValue("@Cal_Vat", dgvTR.Rows[i].Cells[8].Value.ToString());
                    cmd.Parameters.AddWithValue("@Cal_Amt", dgvTR.Rows[i].Cells[9].Value.ToString());
                    cmd.Parameters.AddWithValue("@Pur_Cost", dgvTR.Rows[i].Cells[10].Value.ToString());
                    cmd.Parameters.AddWithValue("@Tax_Amt", dgvTR.Rows[i].Cells[11].Value.ToString());
                    cmd.Parameters.AddWithValue("@DiscPer", dgvTR.Rows[i].Cells[12].Value.ToString());
                    cmd.Parameters.AddWithValue("@DiscAmt", dgvTR.Rows[i].Cells[13].Value.ToString());
                    cmd.Parameters.AddWithValue("@NonTax_Amt", dgvTR.Rows[i].Cells[14].Value.ToString());
                    cmd.Parameters.AddWithValue("@VT", dgvTR.Rows[i].Cells[15].Value.ToString());
                    cmd.Parameters.AddWithValue("@VT_Value", dgvTR.Rows[i].Cells[16].Value.ToString());
                    cmd.Parameters.AddWithValue("@ST", dgvTR.Rows[i].Cells[17].Value.ToString());
                    cmd.Parameters.AddWithValue("@ST_Value", dgvTR.Rows[i].Cells[18].Value.ToString());
                    // Cells 19 to 24 are read through FormattedValue instead, so empty cells give
                    // their formatted text rather than throwing.
                    cmd.Parameters.AddWithValue("@MRP", dgvTR.Rows[i].Cells[19].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@CessPer", dgvTR.Rows[i].Cells[20].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@CessAmt", dgvTR.Rows[i].Cells[21].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@BARCODE", dgvTR.Rows[i].Cells[22].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TICODE", dgvTR.Rows[i].Cells[23].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@TIDESC", dgvTR.Rows[i].Cells[24].FormattedValue.ToString());
                    // The round value is saved as the text last written to txtRNDVALUE by the
                    // import totals, for example "-0.45".
                    cmd.Parameters.AddWithValue("@RoundValue", txtRNDVALUE.Text.Trim());
                    cmd.Parameters.AddWithValue("@Transfer_IssueNo", txtTINO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TransferDate", Convert.ToDateTime(dateTI.Text));
                    cmd.Parameters.AddWithValue("@DM_No", txtDMNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@DM_Date", Convert.ToDateTime(dateDM.Text));
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@STAX", cmbExtra.Text.Trim());
                    // Every saved row is marked "Completed". No other status is written by this
                    // form.
                    cmd.Parameters.AddWithValue("@TRSTATUS", "Completed");
                    cmd.ExecuteNonQuery();


                    // After each row insert, SP_MANAGETRQOH runs with Action "1" and then Action
                    // "2" for that item. The row quantity from cell 4 is passed in all three
                    // quantity parameters, the item type is fixed to "Billed", and MRP comes from
                    // cell 19.
                    cmd = new SqlCommand("SP_MANAGETRQOH", con, trans);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "1");
                    cmd.Parameters.AddWithValue("@Item_Code", dgvTR.Rows[i].Cells[0].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@imfqoh", dgvTR.Rows[i].Cells[4].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@imqoh", dgvTR.Rows[i].Cells[4].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@imfreeqty", dgvTR.Rows[i].Cells[4].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@ItemType", "Billed");
                    cmd.Parameters.AddWithValue("@MRP", dgvTR.Rows[i].Cells[19].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                    cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.ExecuteNonQuery();
                    cmd = new SqlCommand("SP_MANAGETRQOH", con, trans);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "2");
                    cmd.Parameters.AddWithValue("@Item_Code", dgvTR.Rows[i].Cells[0].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@imfqoh", dgvTR.Rows[i].Cells[4].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@imqoh", dgvTR.Rows[i].Cells[4].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@imfreeqty", dgvTR.Rows[i].Cells[4].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@ItemType", "Billed");
                    cmd.Parameters.AddWithValue("@MRP", dgvTR.Rows[i].Cells[19].FormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                    cmd.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.ExecuteNonQuery();
                }
                // Commit happens only after every row and its two procedure calls have succeeded.
                // Closing con here hands it back for the follow-up work below.
                trans.Commit();
                con.Close();

                // In new mode the save is logged and GETTRSERIES runs. Import controls are
                // re-enabled and ipd is set back to 0, ready for the next demand order.
                if (rbtnNEW.Checked)
                {
                    CAPTUREOPERATIONALLOG("SAVE");
                    GETTRSERIES();
                    btnIPD.Enabled = true;
                    btnCPD.Enabled = true;
                    txtDMNO.Enabled = true;
                    ipd = 0;
                }

                // A modified receipt is logged separately, and its reference number is cleared so
                // the next modify starts from an empty selection.
                if (rbtnMODIFY.Checked)
                {
                    CAPTUREOPERATIONALLOG("MODIFY");
                    txtRefNo.Text = "";
                }

                MessageBox.Show("Record Saved Successfully");

                // The grid and entry fields are cleared only after a successful commit. A failed
                // save keeps everything so the user can correct it and retry.
                cmbLocation.Enabled = true;
                cmbTLocation.Enabled = true;
                cmbSTType.Enabled = true;
                // DataSource must be set to null before Rows.Clear; after an import the grid is
                // data-bound.
                dgvTR.DataSource = null;
                dgvQOH.DataSource = null;
                dgvTR.Rows.Clear();
                txtRNDVALUE.Text = "";
                txtTranAmt.Text = "";
                txtICode.Text = "";
                txtIDescription.Text = "";
                txtUOM.Text = "";
                txtRate.Text = "";
                numericUpDown1.Value = 1;
                txtAmount.Text = "";
                cmbTSCode.Text = "";
                txtRemark.Text = "";
                cmbTLocation.Text = "";
                txtTILOCATION.Text = "";
                txtTINO.Text = "";
                label13.Text = "0.00";
                label17.Text = "0.00";
                label19.Text = "0";
                label21.Text = "0";
                txtDMNO.Text = "";
                // The DM date is set to today as text in "dd MMMM yyyy" form. The next save parses
                // it back with Convert.ToDateTime.
                dateDM.Text = DateTime.Now.ToString("dd MMMM yyyy");
                cmbTLocation.Focus();
                return;
            }
            catch (SqlException sqle)
            {
                // Database errors and all other errors get separate captions. The form keeps its
                // contents in both cases.
                MessageBox.Show(sqle.Message, "Error 3961", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 3965", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs on every exit path, including the early return for a refused config check.
                // Calling Close on an already closed SqlConnection does nothing.
                con.Close();
            }
        }
        /// <summary>
        /// Imports a demand order's items into the grid for a new receipt. The DM number must exist
        /// for this location, session and firm. No receipt at this location may already carry it.
        /// After loading the rows, the totals and rounding fields are recomputed. Nothing happens
        /// in modify mode.
        /// </summary>
        private void btnIPD_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnNEW.Checked)
                {
                    // An empty DM number only shows a tooltip. No query is run.
                    if (string.IsNullOrEmpty(txtDMNO.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("DEMAND NO. SHOULDN'T EMPTY", txtDMNO);
                        txtDMNO.Focus();
                    }
                    else
                    {
                        // Only Pur_OrderNo and Date are selected here. The lookup only confirms
                        // the order exists and supplies its date.
                        string getdm = "select Pur_OrderNo,Date from APOS_DemandOrder where Location=@Location and Reference_No=@Reference_No and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(getdm, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Reference_No", txtDMNO.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dsDM = new DataSet();
                        da.Fill(dsDM, "APOS_DemandOrder");
                        if (dsDM.Tables["APOS_DemandOrder"].Rows.Count > 0)
                        {
                            // Any receipt row at this location with the same DM number blocks the
                            // import, so one demand order is applied only once per location,
                            // session and firm.
                            string getextdm = "select DM_No from APOS_Transfer_Receipt where Location=@Location and DM_No=@DM_No and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(getextdm, con);
                            da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@DM_No", txtDMNO.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dsTRDM = new DataSet();
                            da.Fill(dsTRDM, "APOS_Transfer_Receipt");
                            if (dsTRDM.Tables["APOS_Transfer_Receipt"].Rows.Count > 0)
                            {
                                tooltip.ToolTipTitle = "EMPTY";
                                tooltip.Show("DEMAND NO. ALREADY APPLIED", txtDMNO);
                                txtDMNO.Focus();
                            }
                            else
                            {
                                // The import button is disabled and the grid reset before ipd is
                                // set to 1. This means a second click cannot stack a second order
                                // onto the grid.
                                btnIPD.Enabled = false;
                                GETIPDRESET();
                                ipd = 1;
                                // The DM date comes from the first matching demand order row.
                                // Every row of one order is expected to carry the same date.
                                dateDM.Text = dsDM.Tables["APOS_DemandOrder"].Rows[0]["Date"].ToString();

                                string getitems = "select Item_Code,Item_Description,UOM,Rate,Quantity,Amount,Tax,Remark,Cal_Vat,Cal_Amt,Pur_Cost,Tax_Amt,DiscPer,DiscAmt,NonTax_Amt,ST,ST_Value,VT,VT_Value,MRP,CessPer,CessAmt,BARCODE from APOS_DemandOrder where Location=@Location and Reference_No=@Reference_No and Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(getitems, con);
                                da.SelectCommand.Parameters.AddWithValue("@Location", cmbLocation.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Reference_No", txtDMNO.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    // Columns are mapped by index to the query's fields, so their
                                    // order must match the cell indexes used in btnOK_Click.
                                    // Column 6 is bound to Tax and column 7 to Remark. Columns 23
                                    // and 24 get no field here.
                                    dgvTR.AutoGenerateColumns = false;

                                    dgvTR.Columns[0].Name = "Item_Code";
                                    dgvTR.Columns[0].DataPropertyName = "Item_Code";

                                    dgvTR.Columns[1].Name = "Item_Description";
                                    dgvTR.Columns[1].DataPropertyName = "Item_Description";

                                    dgvTR.Columns[2].Name = "UOM";
                                    dgvTR.Columns[2].DataPropertyName = "UOM";

                                    dgvTR.Columns[3].Name = "Rate";
                                    dgvTR.Columns[3].DataPropertyName = "Rate";

                                    dgvTR.Columns[4].Name = "Quantity";
                                    dgvTR.Columns[4].DataPropertyName = "Quantity";

                                    dgvTR.Columns[5].Name = "Amount";
                                    dgvTR.Columns[5].DataPropertyName = "Amount";

                                    dgvTR.Columns[6].Name = "Tax_Structure";
                                    dgvTR.Columns[6].DataPropertyName = "Tax";

                                    dgvTR.Columns[7].Name = "Item_Remark";
                                    dgvTR.Columns[7].DataPropertyName = "Remark";

                                    dgvTR.Columns[8].Name = "Cal_Vat";
                                    dgvTR.Columns[8].DataPropertyName = "Cal_Vat";

                                    dgvTR.Columns[9].Name = "Cal_Amt";
                                    dgvTR.Columns[9].DataPropertyName = "Cal_Amt";

                                    dgvTR.Columns[10].Name = "Pur_Cost";
                                    dgvTR.Columns[10].DataPropertyName = "Pur_Cost";

                                    dgvTR.Columns[11].Name = "Tax_Amt";
                                    dgvTR.Columns[11].DataPropertyName = "Tax_Amt";

                                    dgvTR.Columns[12].Name = "DiscPer";
                                    dgvTR.Columns[12].DataPropertyName = "DiscPer";

                                    dgvTR.Columns[13].Name = "DiscAmt";
                                    dgvTR.Columns[13].DataPropertyName = "DiscAmt";

                                    dgvTR.Columns[14].Name = "NonTax_Amt";
                                    dgvTR.Columns[14].DataPropertyName = "NonTax_Amt";

                                    dgvTR.Columns[15].Name = "VT";
                                    dgvTR.Columns[15].DataPropertyName = "VT";

                                    dgvTR.Columns[16].Name = "VT_Value";
                                    dgvTR.Columns[16].DataPropertyName = "VT_Value";

                                    dgvTR.Columns[17].Name = "ST";
                                    dgvTR.Columns[17].DataPropertyName = "ST";

                                    dgvTR.Columns[18].Name = "ST_Value";
                                    dgvTR.Columns[18].DataPropertyName = "ST_Value";

                                    dgvTR.Columns[19].Name = "MRP";
                                    dgvTR.Columns[19].DataPropertyName = "MRP";

                                    dgvTR.Columns[20].Name = "CessPer";
                                    dgvTR.Columns[20].DataPropertyName = "CessPer";

                                    dgvTR.Columns[21].Name = "CessAmt";
                                    dgvTR.Columns[21].DataPropertyName = "CessAmt";

                                    dgvTR.Columns[22].Name = "BARCODE";
                                    dgvTR.Columns[22].DataPropertyName = "BARCODE";

                                    // Binding after the column mapping fills the designer columns
                                    // instead of generating new ones, because AutoGenerateColumns
                                    // is false.
                                    dgvTR.DataSource = dt;
                                    dgvTR.ClearSelection();
                                }
                                // All running totals are zeroed here because they are form fields
                                // that keep their values between imports.
                                subtotal = 0.00;
                                totdiscount = 0.00;
                                totnontaxamt = 0.00;
                                tottaxamt = 0.00;
                                tottax = 0.00;
                                totcess = 0.00;
                                tamt = 0.00;
                                subtotal2 = 0.00;
                                ti = 0;
                                tiq = 0;
                                for (int i = 0; i < dgvTR.Rows.Count; i++)
                                {
                                    // Subtotal sums rate times quantity per row. Rows with rate 10
                                    // and quantity 3, and rate 5 and quantity 2, give 30 + 10 =
                                    // 40.00.
                                    subtotal = subtotal + (Convert.ToDouble(dgvTR.Rows[i].Cells[3].FormattedValue) * Convert.ToDouble(dgvTR.Rows[i].Cells[4].FormattedValue));
                                    totdiscount = totdiscount + Convert.ToDouble(dgvTR.Rows[i].Cells[13].FormattedValue);
                                    totnontaxamt = totnontaxamt + Convert.ToDouble(dgvTR.Rows[i].Cells[14].FormattedValue);
                                    tottaxamt = tottaxamt + Convert.ToDouble(dgvTR.Rows[i].Cells[11].FormattedValue);
                                    // The GST box shows the sum of column 8, the Cal_Vat value,
                                    // not of the tax amount column 11.
                                    tottax = tottax + Convert.ToDouble(dgvTR.Rows[i].Cells[8].FormattedValue);
                                    totcess = totcess + Convert.ToDouble(dgvTR.Rows[i].Cells[21].FormattedValue);
                                    // tamt sums the stored Amount column and drives the rounding
                                    // below. The item count ti and quantity total tiq are taken in
                                    // the same pass.
                                    tamt = tamt + Convert.ToDouble(dgvTR.Rows[i].Cells[5].Value.ToString());
                                    ti = ti + 1;
                                    tiq = tiq + Convert.ToDouble(dgvTR.Rows[i].Cells[4].Value.ToString());
                                }
                                txtSUBTOTAL.Text = subtotal.ToString("0.00");
                                txtDiscount.Text = totdiscount.ToString("0.00");
                                txtNONTAX.Text = totnontaxamt.ToString("0.00");
                                txtTAXAMT.Text = tottaxamt.ToString("0.00");
                                txtGST.Text = tottax.ToString("0.00");
                                txtCESS.Text = totcess.ToString("0.00");
                                // Splitting on '.' needs the current culture to format with a '.'
                                // decimal separator. test[1] then holds the two fraction digits as
                                // a number from 0 to 99. For tamt = 123.45, values = 45.
                                string[] test = tamt.ToString("0.00").Split('.');
                                values = Convert.ToDouble(test[1]);
                                // A whole amount needs no rounding. For 250.00, subtotal2 = 250
                                // and the round value is 0.
                                if (values == 0.00)
                                {
                                    subtotal2 = Convert.ToDouble(test[0]);
                                    getroundValue = 0.00;
                                }
                                else
                                {
                                    // The "Low" rule only rounds down, and only when the fraction
                                    // is below roundvalue. With roundvalue 50, 123.45 becomes 123
                                    // with round value -0.45, while 123.67 stays unchanged.
                                    if (valuetype == "Low")
                                    {
                                        if (values < roundvalue)
                                        {
                                            subtotal2 = Math.Floor(tamt);
                                            getroundValue = 0 - (values / 100);
                                        }
                                        else
                                        {
                                            subtotal2 = tamt;
                                            getroundValue = 0.00;
                                        }
                                    }
                                    else if (valuetype == "Both")
                                    {
                                        // The "Both" rule rounds to the nearer whole amount around
                                        // roundvalue. With roundvalue 50, 123.45 gives 123 and
                                        // -0.45, and 123.67 gives 124 and (100 - 67) / 100 = 0.33.
                                        if (values < roundvalue)
                                        {
                                            subtotal2 = Math.Floor(tamt);
                                            getroundValue = 0 - (values / 100);
                                        }
                                        else
                                        {
                                            subtotal2 = Math.Ceiling(tamt);
                                            getroundValue = (100 - values) / 100;
                                        }
                                    }
                                    else if (valuetype == "High")
                                    {
                                        // The "High" rule only rounds up, when the fraction is at
                                        // least roundvalue. With roundvalue 50, 123.67 gives 124
                                        // and 0.33, and 123.45 stays unchanged.
                                        if (values >= roundvalue)
                                        {
                                            subtotal2 = Math.Ceiling(tamt);
                                            getroundValue = (100 - values) / 100;
                                        }
                                        else
                                        {
                                            subtotal2 = tamt;
                                            getroundValue = 0.00;
                                        }
                                    }
                                    else
                                    {
                                        // Any other valuetype, including null, leaves the amount
                                        // unrounded.
                                        subtotal2 = tamt;
                                        getroundValue = 0.00;
                                    }
                                }
                                txtTranAmt.Text = subtotal2.ToString("0.00");
                                // The round value uses default double formatting, so -0.45 is
                                // shown and later saved as "-0.45".
                                txtRNDVALUE.Text = getroundValue.ToString();
                                txtTOTITEM.Text = ti.ToString();
                                txtTIQTY.Text = tiq.ToString();
                                dgvTR.ClearSelection();
                                // The last row is selected and made current so the newest item is
                                // visible after the import.
                                if (dgvTR.Rows.Count > 0)
                                {
                                    int rowIndex = dgvTR.Rows.Count - 1;
                                    dgvTR.Rows[rowIndex].Selected = true;
                                    dgvTR.CurrentCell = dgvTR.Rows[rowIndex].Cells[0];
                                    if (dgvTR.Rows.Count > 1)
                                    {
                                        // The first visible row moves down by one only when there
                                        // is more than one row.
                                        dgvTR.FirstDisplayedScrollingRowIndex += 1;
                                    }
                                }

                            }
                        }
                        else
                        {
                            // This branch is reached when the DM number matches no demand order
                            // for this location, session and firm.
                            tooltip.ToolTipTitle = "WRONG INPUT";
                            tooltip.Show("DEMAND NO. NOT EMPTY", txtDMNO);
                            txtDMNO.Focus();
                        }
                    }
                }
                return;
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "Error 4159", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 4163", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Cancels a demand order import in new mode. It re-enables the import button, clears the
        /// DM number and grid, and sets ipd back to 0 so manual entry starts fresh. In modify mode
        /// it does nothing.
        /// </summary>
        private void btnCPD_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnNEW.Checked)
                {
                    btnIPD.Enabled = true;
                    txtDMNO.Text = "";
                    GETIPDRESET();
                    ipd = 0;
                }
                return;
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "Error 4186", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 4190", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The form closes only when OK is chosen. Cancel leaves it open with its data intact.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Filters remark typing to letters, whitespace and control keys such as Backspace. Digits
        /// and punctuation are dropped because Handled is set to true.
        /// </summary>
        private void txtRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || char.IsLetter(e.KeyChar) || char.IsWhiteSpace(e.KeyChar))
            {
                //Don't suppress
            }
            else
            {
                e.Handled = true;
                return;
            }
        }
        private void txtTranAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key press is swallowed, so the transfer amount can only be set by code, such
            // as the import totals.
            e.Handled = true;
        }
        /// <summary>
        /// Resets the form for the current mode. New mode calls GETTRSERIES and clears the grid,
        /// item fields, second location and DM number. It also re-enables the import buttons.
        /// Modify mode hands over to GETRESET and clears the reference number.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnNEW.Checked)
                {
                    GETTRSERIES();
                    cmbLocation.Enabled = true;
                    cmbTLocation.Enabled = true;
                    cmbSTType.Enabled = true;
                    dgvTR.DataSource = null;
                    dgvQOH.DataSource = null;
                    dgvTR.Rows.Clear();
                    txtTranAmt.Text = "";
                    txtICode.Text = "";
                    txtIDescription.Text = "";
                    txtUOM.Text = "";
                    txtRate.Text = "";
                    numericUpDown1.Value = 1;
                    txtAmount.Text = "";
                    cmbTSCode.Text = "";
                    txtIRemark.Text = "";
                    cmbTLocation.Text = "";
                    txtTILOCATION.Text = "";
                    txtTINO.Text = "";
                    txtDMNO.Text = "";
                    label13.Text = "0.00";
                    label17.Text = "0.00";
                    label19.Text = "0";
                    label21.Text = "0";
                    btnIPD.Enabled = true;
                    btnCPD.Enabled = true;
                    txtDMNO.Enabled = true;
                    ipd = 0;
                    cmbTLocation.Focus();
                }
                if (rbtnMODIFY.Checked)
                {
                    GETRESET();
                    txtRefNo.Text = "";
                }
                return;
            }
            catch (SqlException s)
            {
                // Any exception ends the reset quietly. The ToString results are discarded and no
                // message is shown.
                s.ToString();
                return;
            }
            catch (Exception f)
            {
                f.ToString();
                return;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Clears the grid and item entry fields and unlocks the location and type selectors. It
        /// leaves the DM number and second location as typed, so btnIPD_Click can call it just
        /// before loading a demand order.
        /// </summary>
        private void GETIPDRESET()
        {
            cmbLocation.Enabled = true;
            cmbTLocation.Enabled = true;
            cmbSTType.Enabled = true;
            // DataSource must be set to null before Rows.Clear; the grid may still be bound to an
            // imported table.
            dgvTR.DataSource = null;
            dgvQOH.DataSource = null;
            dgvTR.Rows.Clear();
            txtTranAmt.Text = "";
            txtICode.Text = "";
            txtIDescription.Text = "";
            txtUOM.Text = "";
            txtRate.Text = "";
            numericUpDown1.Value = 1;
            txtAmount.Text = "";
            cmbTSCode.Text = "";
            txtIRemark.Text = "";
            txtTINO.Text = "";
            label13.Text = "0.00";
            label17.Text = "0.00";
            label19.Text = "0";
            label21.Text = "0";
            cmbTLocation.Focus();
        }
    }
}
