/*
 * Loads the line items, totals and customer of bills for three lookup panels (pending, cancelled
 * and paid), and blocks or filters typing in the form's display and amount fields. Changing a
 * panel's terminal combo first works out the location into the shared defloc field, using the
 * terminal's assigned location or else the firm's default. It then fills that panel's bill-number
 * combo. Changing the bill number reads the bill's lines, header amount, settlement mode and
 * customer, filtered on that same defloc, session and firm. The terminal handler must therefore
 * run before the bill handler for the location filter to be right. All queries reuse the shared
 * da, ds, dt and con fields, and each query handler closes con in its finally block.
 */
namespace POS
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class BillOperation : Form
    {
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only OK closes the form. Cancel, or dismissing the box, leaves the form open with
            // its current state.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Shows a bill from the pending panel. It loads the bill's line items into dataGridView3,
        /// then its header amount, settlement mode and customer code, then the customer's name.
        /// Every query is keyed on the terminal text in cmbBPOS plus defloc, session and firm, so
        /// defloc must already have been set by cmbBPOS_TextChanged.
        /// </summary>
        private void cmbBBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The customer fields are cleared first so that a bill with no header row cannot
                // leave the previous bill's customer code behind. The name lookup at the end would
                // otherwise reuse that old code.
                this.txtBCId.Text = "";
                this.txtBCustName.Text = "";
                this.txtComment.Text = "";
                // Bill number and terminal come from the combos' trimmed text. A typed value that
                // matches no bill returns no rows instead of raising an error.
                this.da = new SqlDataAdapter("select Item_Code,Item_Description,Quantity,MRP,Rate,Discount_Percentage,VAT_Percentage,NetAmount,Type from APOS_Billing where POS_Code=@POS_Code and Bill_No=@Bill_No and Location=@Location and Session=@Session and Firm=@Firm", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbBBillNo.Text.Trim());
                // A null location or session is sent as an empty string. SqlClient treats a
                // parameter whose value is null as not supplied, and the query would fail.
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                // The grid is only rebound when the bill has lines. An unknown or blank bill
                // number takes the else branch and empties the grid.
                if (this.dt.Rows.Count > 0)
                {
                    // With AutoGenerateColumns off, the grid keeps only its designer columns. Each
                    // of those is bound by DataPropertyName to one of the nine selected columns in
                    // order, so the grid needs at least nine columns. With fewer, the indexer
                    // throws and the general catch below reports it.
                    this.dataGridView3.AutoGenerateColumns = false;
                    this.dataGridView3.Columns[0].Name = "Item_Code";
                    this.dataGridView3.Columns[0].DataPropertyName = "Item_Code";
                    this.dataGridView3.Columns[1].Name = "Item_Description";
                    this.dataGridView3.Columns[1].DataPropertyName = "Item_Description";
                    this.dataGridView3.Columns[2].Name = "Quantity";
                    this.dataGridView3.Columns[2].DataPropertyName = "Quantity";
                    this.dataGridView3.Columns[3].Name = "MRP";
                    this.dataGridView3.Columns[3].DataPropertyName = "MRP";
                    this.dataGridView3.Columns[4].Name = "Rate";
                    this.dataGridView3.Columns[4].DataPropertyName = "Rate";
                    this.dataGridView3.Columns[5].Name = "Discount_Percentage";
                    this.dataGridView3.Columns[5].DataPropertyName = "Discount_Percentage";
                    this.dataGridView3.Columns[6].Name = "VAT_Percentage";
                    this.dataGridView3.Columns[6].DataPropertyName = "VAT_Percentage";
                    this.dataGridView3.Columns[7].Name = "NetAmount";
                    this.dataGridView3.Columns[7].DataPropertyName = "NetAmount";
                    this.dataGridView3.Columns[8].Name = "Type";
                    this.dataGridView3.Columns[8].DataPropertyName = "Type";
                    this.dataGridView3.DataSource = this.dt;
                    // Binding selects the first row by default. Clearing the selection leaves no
                    // item highlighted after a lookup.
                    this.dataGridView3.ClearSelection();
                }
                else
                {
                    // Unbinding first and then clearing rows empties the grid whether it was
                    // data-bound or holds unbound rows.
                    this.dataGridView3.DataSource = null;
                    this.dataGridView3.Rows.Clear();
                }
                // Header lookup for the same bill key. It reads the net amount, settlement mode
                // and customer code.
                this.da = new SqlDataAdapter("select Amount,Sett_Mode,Cust_Code from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbBBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_BillPrint");
                // Only the first returned header row is read. When none is found, txtNAmt and
                // custsett are left as they were.
                if (this.ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    this.txtNAmt.Text = this.ds.Tables["APOS_BillPrint"].Rows[0]["Amount"].ToString();
                    // custsett is written by all three bill handlers in this file. It ends up
                    // holding the settlement mode of whichever bill was looked up last.
                    this.custsett = this.ds.Tables["APOS_BillPrint"].Rows[0]["Sett_Mode"].ToString();
                    this.txtBCId.Text = this.ds.Tables["APOS_BillPrint"].Rows[0]["Cust_Code"].ToString();
                }
                // This runs even when no header row was found, in which case it searches with the
                // customer code cleared at the top.
                this.da = new SqlDataAdapter("select Cust_Name from APOS_Customer where Cust_Code=@Cust_Code", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Cust_Code", this.txtBCId.Text.Trim());
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Customer");
                if (this.ds.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    this.txtBCustName.Text = this.ds.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                }
            }
            catch (SqlException exception)
            {
                // The caption numbers differ per handler and per exception kind. A reported
                // message can be traced to this handler and to whether SQL Server raised it.
                MessageBox.Show(exception.Message, "Error 3876", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message, "Error 3880", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Fill opens and closes a closed connection by itself, but it leaves an already
                // open connection open. Closing here makes sure con ends up closed after every
                // outcome, errors included.
                this.con.Close();
            }
        }

        /// <summary>
        /// Refreshes the pending-bill list for the terminal in cmbBPOS. It first recomputes date,
        /// assignloc and defloc, which the bill lookup then relies on, and finishes by blanking the
        /// bill number, amount and customer fields.
        /// </summary>
        private void cmbBPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The working date is the first digits/digits/digits sequence found in the MDI
                // parent's caption, and any surrounding text is ignored. MdiParent must be set; if
                // it is null this line throws, and the general catch reports it.
                string input = this.MdiParent.Text;
                Match match = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(input);
                this.date = match.Value;
                // The firm's default location goes into assignloc. The field is only overwritten
                // when such a row exists, so otherwise it keeps whatever value it already had.
                this.da = new SqlDataAdapter("select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_DefaultLocation");
                if (this.ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    this.assignloc = this.ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }
                // A location assigned to this terminal takes precedence. With none, defloc falls
                // back to assignloc.
                this.da = new SqlDataAdapter("select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                // Fill without a table name puts the result in Tables[0], which is why the next
                // line indexes by position.
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.defloc = this.ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    this.defloc = this.assignloc;
                }
                // Users at level T or Admin see every pending bill for the terminal, location and
                // session, whatever its date. All other users take the else branch and see only
                // bills dated on the caption's date.
                if ((this.userlevel == "T") || (this.userlevel == "Admin"))
                {
                    this.da = new SqlDataAdapter("select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No", this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_BillPrint");
                    if (this.ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        // When pending bills are found, they replace the drop-down's list.
                        // Otherwise the list is emptied below.
                        this.cmbBBillNo.DataSource = this.ds.Tables["APOS_BillPrint"];
                        this.cmbBBillNo.DisplayMember = "Bill_No";
                        // Index -1 leaves no bill chosen after binding, so no bill is loaded until
                        // the user picks or types one.
                        this.cmbBBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        this.cmbBBillNo.DataSource = null;
                    }
                    // These fields are blanked in both branches so nothing from the previous
                    // terminal's bill stays on screen. Setting the combo's Text raises TextChanged
                    // when the text actually changes, which runs the bill lookup with the blank
                    // number.
                    this.txtNAmt.Text = "";
                    this.cmbBBillNo.Text = "";
                    this.txtBCId.Text = "";
                    this.txtBCustName.Text = "";
                    this.txtComment.Text = "";
                }
                else
                {
                    // Convert style 103 reads @Date as day/month/year. The caption's date must be
                    // in that order to match stored dates, and text that is not a valid date makes
                    // SQL Server raise an error, which the SqlException catch shows.
                    this.da = new SqlDataAdapter("select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No", this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Date", this.date);
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_BillPrint");
                    if (this.ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        this.cmbBBillNo.DataSource = this.ds.Tables["APOS_BillPrint"];
                        this.cmbBBillNo.DisplayMember = "Bill_No";
                        this.cmbBBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        this.cmbBBillNo.DataSource = null;
                    }
                    this.txtNAmt.Text = "";
                    this.cmbBBillNo.Text = "";
                    this.txtBCId.Text = "";
                    this.txtBCustName.Text = "";
                    this.txtComment.Text = "";
                }
            }
            catch (SqlException exception)
            {
                // The caption numbers identify this terminal handler and the kind of exception.
                MessageBox.Show(exception.Message, "Error 3801", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message, "Error 3805", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Closes the shared connection after every outcome, as in the bill handler.
                this.con.Close();
            }
        }

        /// <summary>
        /// Typing into the comment box hides any tooltip shown on it. Handled is not set, so the
        /// key still goes through.
        /// </summary>
        private void cmbComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.tooltip.Hide(this.cmbComment);
        }

        /// <summary>
        /// Marking the key as handled discards every typed character, Backspace included. Choosing
        /// from the list and assignments from code still change the value.
        /// </summary>
        private void cmbCBank_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Discards typed characters, as for cmbCBank.
        /// </summary>
        private void cmbCCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Discards typed characters, as for cmbCBank.
        /// </summary>
        private void cmbSMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Discards typed characters, as for cmbCBank.
        /// </summary>
        private void cmbTBName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same flow as the pending-bill lookup, but for the cancelled panel. Both the line and
        /// header queries add Bill_Status='Cancelled'. A bill that exists only in another status
        /// therefore leaves dataGridView4 empty and the customer fields blank.
        /// </summary>
        private void cmbUBBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtUBCustId.Text = "";
                this.txtUBCustName.Text = "";
                this.cmbUBComments.Text = "";
                this.da = new SqlDataAdapter("select Item_Code,Item_Description,Quantity,MRP,Rate,Discount_Percentage,VAT_Percentage,NetAmount,Type from APOS_Billing where POS_Code=@POS_Code and Bill_No=@Bill_No and Bill_Status='Cancelled' and Location=@Location and Session=@Session and Firm=@Firm", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUBPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbUBBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                if (this.dt.Rows.Count > 0)
                {
                    // Uses the same nine-column binding as dataGridView3, applied to
                    // dataGridView4.
                    this.dataGridView4.AutoGenerateColumns = false;
                    this.dataGridView4.Columns[0].Name = "Item_Code";
                    this.dataGridView4.Columns[0].DataPropertyName = "Item_Code";
                    this.dataGridView4.Columns[1].Name = "Item_Description";
                    this.dataGridView4.Columns[1].DataPropertyName = "Item_Description";
                    this.dataGridView4.Columns[2].Name = "Quantity";
                    this.dataGridView4.Columns[2].DataPropertyName = "Quantity";
                    this.dataGridView4.Columns[3].Name = "MRP";
                    this.dataGridView4.Columns[3].DataPropertyName = "MRP";
                    this.dataGridView4.Columns[4].Name = "Rate";
                    this.dataGridView4.Columns[4].DataPropertyName = "Rate";
                    this.dataGridView4.Columns[5].Name = "Discount_Percentage";
                    this.dataGridView4.Columns[5].DataPropertyName = "Discount_Percentage";
                    this.dataGridView4.Columns[6].Name = "VAT_Percentage";
                    this.dataGridView4.Columns[6].DataPropertyName = "VAT_Percentage";
                    this.dataGridView4.Columns[7].Name = "NetAmount";
                    this.dataGridView4.Columns[7].DataPropertyName = "NetAmount";
                    this.dataGridView4.Columns[8].Name = "Type";
                    this.dataGridView4.Columns[8].DataPropertyName = "Type";
                    this.dataGridView4.DataSource = this.dt;
                    this.dataGridView4.ClearSelection();
                }
                else
                {
                    this.dataGridView4.DataSource = null;
                    this.dataGridView4.Rows.Clear();
                }
                // The parameters are added in a different order from the SQL text. This has no
                // effect, because SqlClient matches parameters by name.
                this.da = new SqlDataAdapter("select Amount,Sett_Mode,Cust_Code from APOS_BillPrint where Bill_No=@Bill_No and Bill_Status='Cancelled' and Location=@Location and POS_Code=@POS_Code and Session=@Session and Firm=@Firm", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbUBBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUBPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_BillPrint");
                if (this.ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    this.txtUBNAmt.Text = this.ds.Tables["APOS_BillPrint"].Rows[0]["Amount"].ToString();
                    // custsett is overwritten here as well, so after this lookup it holds the
                    // cancelled bill's settlement mode.
                    this.custsett = this.ds.Tables["APOS_BillPrint"].Rows[0]["Sett_Mode"].ToString();
                    this.txtUBCustId.Text = this.ds.Tables["APOS_BillPrint"].Rows[0]["Cust_Code"].ToString();
                }
                // Looks up the name from the customer code just filled in, or from the cleared
                // code when no header matched.
                this.da = new SqlDataAdapter("select Cust_Name from APOS_Customer where Cust_Code=@Cust_Code", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Cust_Code", this.txtUBCustId.Text.Trim());
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_Customer");
                if (this.ds.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    this.txtUBCustName.Text = this.ds.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                }
            }
            catch (SqlException exception)
            {
                // The caption numbers identify the cancelled-bill lookup and the kind of
                // exception.
                MessageBox.Show(exception.Message, "Error 4036", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message, "Error 4040", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.con.Close();
            }
        }

        /// <summary>
        /// Refreshes the cancelled-bill list for the terminal in cmbUBPOS. It resolves date,
        /// assignloc and defloc the same way as the pending panel, then blanks the cancelled
        /// panel's bill, amount and customer fields.
        /// </summary>
        private void cmbUBPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string input = this.MdiParent.Text;
                Match match = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(input);
                this.date = match.Value;
                this.da = new SqlDataAdapter("select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_DefaultLocation");
                if (this.ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    this.assignloc = this.ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }
                this.da = new SqlDataAdapter("select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUBPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.defloc = this.ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    this.defloc = this.assignloc;
                }
                // T and Admin users see cancelled bills of any date. Other users see only those
                // dated on the caption's date.
                if ((this.userlevel == "T") || (this.userlevel == "Admin"))
                {
                    this.da = new SqlDataAdapter("select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Cancelled' and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No", this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUBPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_BillPrint");
                    if (this.ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        this.cmbUBBillNo.DataSource = this.ds.Tables["APOS_BillPrint"];
                        this.cmbUBBillNo.DisplayMember = "Bill_No";
                        // Leaves the bill combo without a selection after binding.
                        this.cmbUBBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        this.cmbUBBillNo.DataSource = null;
                    }
                    this.txtUBNAmt.Text = "";
                    this.cmbUBBillNo.Text = "";
                    this.txtUBCustId.Text = "";
                    this.txtUBCustName.Text = "";
                    this.cmbUBComments.Text = "";
                }
                else
                {
                    this.da = new SqlDataAdapter("select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Cancelled' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No", this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUBPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Date", this.date);
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_BillPrint");
                    if (this.ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        this.cmbUBBillNo.DataSource = this.ds.Tables["APOS_BillPrint"];
                        this.cmbUBBillNo.DisplayMember = "Bill_No";
                        this.cmbUBBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        this.cmbUBBillNo.DataSource = null;
                    }
                    this.txtUBNAmt.Text = "";
                    this.cmbUBBillNo.Text = "";
                    this.txtUBCustId.Text = "";
                    this.txtUBCustName.Text = "";
                    this.cmbUBComments.Text = "";
                }
            }
            catch (SqlException exception)
            {
                MessageBox.Show(exception.Message, "Error 3961", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message, "Error 3965", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.con.Close();
            }
        }

        /// <summary>
        /// Refreshes the paid-bill list when a terminal is picked in cmbUPOS. Unlike the other two
        /// panels, both branches filter by date. T and Admin users query the date shown in
        /// dateTimePicker2, and everyone else the date from the caption.
        /// </summary>
        private void cmbUPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string input = this.MdiParent.Text;
                Match match = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(input);
                this.date = match.Value;
                this.da = new SqlDataAdapter("select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_DefaultLocation");
                if (this.ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    this.assignloc = this.ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }
                this.da = new SqlDataAdapter("select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.defloc = this.ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    this.defloc = this.assignloc;
                }
                if ((this.userlevel == "T") || (this.userlevel == "Admin"))
                {
                    this.da = new SqlDataAdapter("select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Paid' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No", this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUPOS.Text.Trim());
                    // The picker's formatted Text is sent as the date, and Convert style 103
                    // parses it as day/month/year. The picker's display format must produce that
                    // order for paid bills to match.
                    this.da.SelectCommand.Parameters.AddWithValue("@Date", this.dateTimePicker2.Text);
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_BillPrint");
                    if (this.ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        this.cmbUBillNo.DataSource = this.ds.Tables["APOS_BillPrint"];
                        this.cmbUBillNo.DisplayMember = "Bill_No";
                        this.cmbUBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        this.cmbUBillNo.DataSource = null;
                    }
                    // The grid is unbound along with the text fields, so lines from the previous
                    // terminal's bill do not stay on screen.
                    this.dataGridView2.DataSource = null;
                    this.cmbUBillNo.Text = "";
                    this.txtNTotal.Text = "";
                    this.txtCCode.Text = "";
                    this.txtUCName.Text = "";
                    this.cmbComment.Text = "";
                }
                else
                {
                    this.da = new SqlDataAdapter("select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Paid' and Date=Convert(DateTime,@Date,103) and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No", this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUPOS.Text.Trim());
                    // Other users are limited to the date found in the MDI parent's caption.
                    this.da.SelectCommand.Parameters.AddWithValue("@Date", this.date);
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_BillPrint");
                    if (this.ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        this.cmbUBillNo.DataSource = this.ds.Tables["APOS_BillPrint"];
                        this.cmbUBillNo.DisplayMember = "Bill_No";
                        this.cmbUBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        this.cmbUBillNo.DataSource = null;
                    }
                    this.dataGridView2.DataSource = null;
                    this.cmbUBillNo.Text = "";
                    this.txtNTotal.Text = "";
                    this.txtCCode.Text = "";
                    this.txtUCName.Text = "";
                    this.cmbComment.Text = "";
                }
            }
            catch (SqlException exception)
            {
                MessageBox.Show(exception.Message, "Error 3648", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message, "Error 3652", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.con.Close();
            }
        }

        /// <summary>
        /// Shows a paid bill. It loads the bill's lines joined to the bill header, then the header
        /// amount and settlement mode, then the customer code, name and comment stored with the
        /// bill in APOS_CustBill.
        /// </summary>
        private void cmbUBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtCCode.Text = "";
                this.txtUCName.Text = "";
                this.cmbComment.Text = "";
                // Items are joined to their header on bill number, terminal and session. Status,
                // location and firm are filtered on the item table. Sett_Date and Billing_Time are
                // selected but have no grid column.
                this.da = new SqlDataAdapter("select B.Item_Code,B.Item_Description,B.Quantity,B.MRP,B.Rate,B.NetAmount,BP.Voucher_No,BP.Sett_Type,BP.Sett_Date,BP.Billing_Time,B.Type from APOS_Billing as B Inner Join APOS_BillPrint as BP on B.Bill_No=BP.Bill_No and B.POS_Code=BP.POS_Code and B.Session=BP.Session where B.Bill_Status='Paid' and B.Bill_No=@Bill_No and B.POS_Code=@POS_Code and B.Location=@Location and B.Session=@Session and B.Firm=@Firm", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbUBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                // Unlike the other two panels, the grid is rebound even when no rows come back. A
                // bill number with no paid lines simply shows an empty grid.
                this.dataGridView2.AutoGenerateColumns = false;
                this.dataGridView2.Columns[0].Name = "Item_Code";
                this.dataGridView2.Columns[0].DataPropertyName = "Item_Code";
                this.dataGridView2.Columns[1].Name = "Item_Description";
                this.dataGridView2.Columns[1].DataPropertyName = "Item_Description";
                this.dataGridView2.Columns[2].Name = "Quantity";
                this.dataGridView2.Columns[2].DataPropertyName = "Quantity";
                this.dataGridView2.Columns[3].Name = "MRP";
                this.dataGridView2.Columns[3].DataPropertyName = "MRP";
                this.dataGridView2.Columns[4].Name = "Rate";
                this.dataGridView2.Columns[4].DataPropertyName = "Rate";
                // Columns 5 to 7 hold NetAmount, Voucher_No and Sett_Type, where the other two
                // grids hold discount, VAT and net amount. Column 8 is Type in all three.
                this.dataGridView2.Columns[5].Name = "NetAmount";
                this.dataGridView2.Columns[5].DataPropertyName = "NetAmount";
                this.dataGridView2.Columns[6].Name = "Voucher_No";
                this.dataGridView2.Columns[6].DataPropertyName = "Voucher_No";
                this.dataGridView2.Columns[7].Name = "Sett_Type";
                this.dataGridView2.Columns[7].DataPropertyName = "Sett_Type";
                this.dataGridView2.Columns[8].Name = "Type";
                this.dataGridView2.Columns[8].DataPropertyName = "Type";
                this.dataGridView2.DataSource = this.dt;
                this.dataGridView2.ClearSelection();
                // Unlike the line query, the header query has no status filter.
                this.da = new SqlDataAdapter("select Amount,Sett_Mode from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbUBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_BillPrint");
                // When no header row exists, txtNTotal was blanked by the terminal handler or
                // still shows the previous bill's total.
                if (this.ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                {
                    this.txtNTotal.Text = this.ds.Tables["APOS_BillPrint"].Rows[0]["Amount"].ToString();
                    this.custsett = this.ds.Tables["APOS_BillPrint"].Rows[0]["Sett_Mode"].ToString();
                }
                // The customer comes from the record stored with this bill, not from
                // APOS_Customer, so the comment saved with the bill is shown as well.
                this.da = new SqlDataAdapter("Select Cust_Code,Cust_Name,Comments from APOS_CustBill where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm", this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@Bill_No", this.cmbUBillNo.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUPOS.Text.Trim());
                this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_CustBill");
                if (this.ds.Tables["APOS_CustBill"].Rows.Count > 0)
                {
                    this.txtCCode.Text = this.ds.Tables["APOS_CustBill"].Rows[0]["Cust_Code"].ToString();
                    this.txtUCName.Text = this.ds.Tables["APOS_CustBill"].Rows[0]["Cust_Name"].ToString();
                    this.cmbComment.Text = this.ds.Tables["APOS_CustBill"].Rows[0]["Comments"].ToString();
                }
            }
            catch (SqlException exception)
            {
                MessageBox.Show(exception.Message, "Error 3716", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message, "Error 3720", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.con.Close();
            }
        }

        /// <summary>
        /// Typed characters are discarded, so the balance cannot be edited by typing.
        /// </summary>
        private void txtBalAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Read-only to typing. The pending-bill lookup fills this field from the bill header.
        /// </summary>
        private void txtBCId_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Read-only to typing. The pending-bill lookup fills this field from APOS_Customer.
        /// </summary>
        private void txtBCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Accepts digits, control keys such as Backspace, and at most one decimal point. With
        /// "12.5" in the box a further '.' is discarded, while with "125" it is accepted.
        /// </summary>
        private void txtCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtCash.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Read-only to typing. The paid-bill lookup fills this field from APOS_CustBill.
        /// </summary>
        private void txtCCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Typed characters are discarded.
        /// </summary>
        private void txtCName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtCash.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Typed characters are discarded.
        /// </summary>
        private void txtGrossPay_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Read-only to typing. The pending-bill lookup fills this field with the header amount.
        /// </summary>
        private void txtNAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Read-only to typing. The paid-bill lookup fills this field with the header amount.
        /// </summary>
        private void txtNTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Applies the same one-decimal-point rule as txtCash, checked against txtTAmt's own text.
        /// With "40." in the box, another '.' is dropped.
        /// </summary>
        private void txtTAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtTAmt.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Hides any tooltip on the field, then discards the key, so the field stays read-only to
        /// typing.
        /// </summary>
        private void txtTSBAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.tooltip.Hide(this.txtTSBAmt);
            e.Handled = true;
        }

        /// <summary>
        /// Read-only to typing. The cancelled-bill lookup fills this field from the bill header.
        /// </summary>
        private void txtUBCustId_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Read-only to typing. The cancelled-bill lookup fills this field from APOS_Customer.
        /// </summary>
        private void txtUBCustName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Read-only to typing. The cancelled-bill lookup fills this field with the header amount.
        /// </summary>
        private void txtUBNAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Read-only to typing. The paid-bill lookup fills this field from APOS_CustBill.
        /// </summary>
        private void txtUCName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Typing into the voucher box is blocked only while no equals 1. Any other value lets
        /// every key through unfiltered.
        /// </summary>
        private void txtVoucher_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.no == 1)
            {
                e.Handled = true;
            }
            else
            {
                // Handled is set to false explicitly, so keys pass whenever no is not 1.
                e.Handled = false;
            }
        }
    }
}
