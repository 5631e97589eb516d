using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public partial class OrderBooking : Form
    {
        DataLAccess dlac = new DataLAccess();

        public OrderBooking()
        {
            // All queries on this form go through con, a separate SqlConnection built from dlac's
            // connection string, so opening or closing con leaves dlac.SqlCon as it is.
            dlac.CreateConnection(); con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // The Mono check below runs after InitializeComponent, so its AutoSize value is the
            // one that stays, whatever the designer set.
            InitializeComponent();
            // Mono repaints an auto-sized maximized MDI child without end
            if (Type.GetType("Mono.Runtime") != null) AutoSize = false;
        }

        /// <summary>Customer picked in ListofUser ("Order Booking").</summary>
        public void PassValue(string get)
        {
            // The picked customer goes into the phone / card box, whose handler fills the customer's fields.
            da = new SqlDataAdapter("select Cust_MobileNo,Cust_Identifier from APOS_Customer where Cust_Code=@Cust_Code", con);
            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", get);
            ds = new DataSet();
            da.Fill(ds);
            // searchcustid holds the Active text read at load. Only "False" shows the mobile
            // number, and any other text shows Cust_Identifier. With no matching customer the
            // phone box keeps its old text, but txtCustCode is still set below.
            if (ds.Tables[0].Rows.Count > 0)
                txtCustPhoneNo.Text = ds.Tables[0].Rows[0][searchcustid == "False" ? "Cust_MobileNo" : "Cust_Identifier"].ToString();
            txtCustCode.Text = get;
        }

        /// <summary>Item picked in ListofUser ("Item Code").</summary>
        public void PassValue1(string get, string nm)
        {
            txtCode.Text = get;
            txtDescription.Text = nm;
            // get() looks the code up again and overwrites the description with the master one.
            // The name passed in stays only when no item matches the current POS and firm.
            this.get();
        }

        /// <summary>MRP batch picked in MRPLIST.</summary>
        public void PassMRP(string mrp)
        {
            txtMRP.Text = mrp;
        }

        /// <summary>Fills the entry boxes with the item whose code is in txtCode.</summary>
        private void get()
        {
            try
            {
                // Items are matched on code, POS and firm here, while addModifyItemGrid later
                // reads the tax code on the item code alone.
                da = new SqlDataAdapter("select Description,Rate,MRP,Tax from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                ds = new DataSet();
                da.Fill(ds, "APOS_Item_Master");
                // When no item matches, the boxes, taxcode, itemrateget and cessper all keep their
                // earlier values and focus does not move.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dr = ds.Tables[0].Rows[0];
                    txtDescription.Text = dr["Description"].ToString();
                    txtRate.Text = dr["Rate"].ToString();
                    txtMRP.Text = dr["MRP"].ToString();
                    taxcode = dr["Tax"].ToString();
                    // itemrateget keeps the master rate even if txtRate is edited afterwards. It
                    // is what the grid's Item_Rate column receives.
                    itemrateget = dr["Rate"].ToString();
                    da = new SqlDataAdapter("select CessPer from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm", con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    // Cess comes from the first purchase row for this item at the default
                    // location. No row, or a null CessPer, gives 0.
                    cessper = ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0] != DBNull.Value ? Convert.ToDouble(ds.Tables[0].Rows[0][0]) : 0;
                    // Focus moves to the quantity box, where Enter adds the line through
                    // button5_Click.
                    numericUpDown3.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close on an already closed SqlConnection does not throw, so this can run after
                // the self-managed Fills above.
                con.Close();
            }
        }

        /// <summary>Clears the screen after an order is saved, printed or cancelled.</summary>
        private void GETRESET()
        {
            txtOrderNo.Text = "";
            // Serial numbers restart at 1 for the next order.
            txtSNo.Text = "1";
            txtCustCode.Text = "";
            txtCustName.Text = "";
            txtCustPhoneNo.Text = "";
            txtRemark.Text = "";
            txtAdvanceAmt.Text = "";
            txtDiscount1.Text = "";
            txtSTotal.Text = "";
            txtDiscount.Text = "";
            txtTaxAmt.Text = "";
            txtVAT.Text = "";
            txtOtherTax.Text = "";
            txtNAmount.Text = "";
            txtTotalAmount.Text = "";
            ITEMRESET();
            dgvORDER.Rows.Clear();
            // Save stays off until button5_Click adds at least one row.
            btnSaveOrder.Enabled = false;
            cmbOOperation.Focus();
        }

        /// <summary>Reset after a modify or cancel; the operation stays selected.</summary>
        private void MGETRESET()
        {
            string op = cmbOOperation.Text;
            GETRESET();
            cmbOOperation.Text = op;
        }

        private void ITEMRESET()
        {
            txtCode.Text = "";
            txtDescription.Text = "";
            txtRate.Text = "";
            txtMRP.Text = "";
            txtDisc.Text = "";
            // The discount box is emptied here, while addModifyItemGrid leaves it at "0". Both
            // parse as no discount.
            numericUpDown3.Value = 1;
        }

        private void OrderBooking_Load(object sender, EventArgs e)
        {
            try
            {
                // Session, firm and working date are all read from the parent or owner window
                // title. With neither window, every pattern below finds nothing.
                string mdi = this.MdiParent != null ? this.MdiParent.Text : (this.Owner != null ? this.Owner.Text : "");
                // IndexOf returns −1 when the title has no "--", and Substring(0) then searches
                // the whole title. Session is the first digits-dash-digits run, such as "12-34".
                Match mtc = new Regex(@"(\d+)[-](\d+)").Match(mdi.Substring(mdi.IndexOf("--") + 1));
                session = mtc.Value;
                // Firm is the text between "->" and the next "-@-", trimmed. Without both markers
                // it is empty, and the queries below run with an empty firm.
                firm = Regex.Match(mdi, @"->(.*?)-@-").Groups[1].Value.Trim();
                date = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(mdi).Value;
                // The picker keeps its own value when the title holds no d/d/d date. date is then
                // read back from the picker either way.
                if (date != "") dateOrder.Text = date;
                date = dateOrder.Text;
                mname = Environment.MachineName;
                da = new SqlDataAdapter("select POS_Code from APOS_DefaultPOS where Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                    cmbPOS.Text = ds.Tables[0].Rows[0]["POS_Code"].ToString();
                // This query uses the POS code set just above, so it has to come after the default
                // POS lookup.
                da = new SqlDataAdapter("select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                // Round-off settings come from the first row, with no filter. With no row,
                // roundtax, roundvalue, taxtype and valuetype keep their field values. A null in
                // either numeric column fails the conversion and skips every later load step.
                da = new SqlDataAdapter("select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from APOS_RoundOff", con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    roundtax = Convert.ToDouble(ds.Tables[0].Rows[0]["RoundOffTax"].ToString());
                    roundvalue = Convert.ToDouble(ds.Tables[0].Rows[0]["RoundOffValue"].ToString());
                    taxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                    valuetype = ds.Tables[0].Rows[0]["Value_Type"].ToString();
                }
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Search Cust. Identifier Wise");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // A missing attribute row counts as "False", so customers are then shown by mobile
                // number.
                searchcustid = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["Active"].ToString() : "False";
                // SelectedIndex 0 needs at least one item in the type list, or the rest of the
                // load is skipped.
                cmbOType.SelectedIndex = 0;
                oetype = cmbOType.Text.Trim();
                cmbOOperation.Enabled = true;
                // The handler is called directly because setting Enabled does not raise
                // TextChanged, so its work runs once at load even though the text has not changed.
                cmbOOperation_TextChanged(cmbOOperation, EventArgs.Empty);
                msmode = "N";
                btransfer = "N";
                cmbOOperation.Focus();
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

        private void OrderBooking_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The owner is enabled again on close, whatever its state was.
            if (Owner != null) Owner.Enabled = true;
        }

        private void OrderBooking_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                Close();
            // F1 opens the matching list for whichever of the two code boxes has focus.
            if (e.KeyCode == Keys.F1 && txtCode.Focused) ItemHelp();
            if (e.KeyCode == Keys.F1 && txtCustCode.Focused) CustomerHelp();
        }

        private void ItemHelp()
        {
            // The list gets this form so a pick can come back, through PassValue1 for an item and
            // PassValue for a customer.
            ListofUser f4 = new ListofUser(this);
            f4.TXTData("Item Code", cmbPOS, firm);
            f4.Owner = this;
            f4.Show();
        }

        private void CustomerHelp()
        {
            ListofUser f4 = new ListofUser(this);
            f4.TXTData("Order Booking", cmbPOS, firm);
            f4.Owner = this;
            f4.Show();
        }

        private void NextOnEnter(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress stops Enter from reaching the control as a key press, so no
                // beep or line break is added.
                e.SuppressKeyPress = true;
                // This moves to the next tab stop, going into nested containers and wrapping from
                // the last control to the first.
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        private void NumberOnly(KeyPressEventArgs e)
        {
            // Only digits, '.' and control keys such as Backspace get through.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        private void toolStripButton1_Click(object sender, EventArgs e) { Close(); }
        private void btnClose_Click(object sender, EventArgs e) { Close(); }
        private void toolStripNew_Click(object sender, EventArgs e) { cmbOOperation.Text = "N-New"; }
        private void btnCANCELORDER_Click(object sender, EventArgs e) { cmbOOperation.Text = "C-Cancel"; }
        private void btnFKOT_Click(object sender, EventArgs e) { btnSaveOrder_Click(sender, e); }
        private void orderDetailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PENDINGQE f = new PENDINGQE();
            f.MdiParent = this.MdiParent;
            f.Show();
        }
        private void chkBTransfer_CheckedChanged(object sender, EventArgs e) { btransfer = chkBTransfer.Checked ? "Y" : "N"; }
        private void chkMSMode_CheckedChanged(object sender, EventArgs e) { msmode = chkMSMode.Checked ? "Y" : "N"; }
        private void cmbTR_SelectedIndexChanged(object sender, EventArgs e) { }
        private void cmbTR_KeyDown(object sender, KeyEventArgs e) { NextOnEnter(e); }
        private void cmbTR_KeyPress(object sender, KeyPressEventArgs e) { }
        private void cmbTR_MouseClick(object sender, MouseEventArgs e) { cmbTR.DroppedDown = true; }
        private void dateOrder_ValueChanged(object sender, EventArgs e) { date = dateOrder.Text; }
        private void cmbOType_TextChanged(object sender, EventArgs e) { oetype = cmbOType.Text.Trim(); }
        private void cmbOType_KeyDown(object sender, KeyEventArgs e) { NextOnEnter(e); }
        /// <summary>
        /// Typing is blocked, so the order type can only be picked from the list.
        /// </summary>
        private void cmbOType_KeyPress(object sender, KeyPressEventArgs e) { e.Handled = true; }
        private void cmbPOS_TextChanged(object sender, EventArgs e) { }
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e) { e.Handled = true; }
        private void txtCustCode_TextChanged(object sender, EventArgs e) { }
        private void txtMRP_TextChanged(object sender, EventArgs e) { }
        private void numericUpDown3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter adds the line, and the return skips NumberOnly for that key.
            if (e.KeyChar == (char)Keys.Return) { e.Handled = true; button5_Click(sender, e); return; }
            NumberOnly(e);
        }
        private void button5_Click(object sender, EventArgs e)
        {
            // Both code and rate must be filled, which get() does when the code is found.
            if (string.IsNullOrEmpty(txtCode.Text.Trim()) || string.IsNullOrEmpty(txtRate.Text.Trim())) { txtCode.Focus(); return; }
            // An operation text starting with "M" merges into existing lines through
            // addModifyItemGrid.
            if (cmbOOperation.Text.StartsWith("M")) addModifyItemGrid(); else addItemGrid();
            btnSaveOrder.Enabled = dgvORDER.Rows.Count > 0;
            ITEMRESET();
            txtCode.Focus();
        }
        private void txtDisc_TextChanged(object sender, EventArgs e) { }
        /// <summary>
        /// '+' is let through after NumberOnly so that a compound discount such as "10+5" can be
        /// typed.
        /// </summary>
        private void txtDisc_KeyPress(object sender, KeyPressEventArgs e) { NumberOnly(e); if (e.KeyChar == '+') e.Handled = false; }
        private void txtRate_KeyDown(object sender, KeyEventArgs e) { NextOnEnter(e); }
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e) { NumberOnly(e); }
        private void txtDescription_KeyPress(object sender, KeyPressEventArgs e) { }
        private void pictureBox3_Click(object sender, EventArgs e) { ItemHelp(); }
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // An empty code opens the item list. Otherwise the code is looked up directly.
                if (string.IsNullOrEmpty(txtCode.Text.Trim())) ItemHelp(); else get();
            }
        }
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e) { }
        private void txtSNo_KeyPress(object sender, KeyPressEventArgs e) { e.Handled = true; }
        private void txtSChrgPer_TextChanged(object sender, EventArgs e) { }
        private void txtSChrgPer_KeyPress(object sender, KeyPressEventArgs e) { NumberOnly(e); }
        private void txtSChrgAmt_TextChanged(object sender, EventArgs e) { }
        private void txtSChrgAmt_KeyPress(object sender, KeyPressEventArgs e) { NumberOnly(e); }
        private void cmbTitle_KeyPress(object sender, KeyPressEventArgs e) { }
        private void pictureBox2_Click(object sender, EventArgs e) { CustomerHelp(); }
        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e) { }
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            CustomerProfile f = new CustomerProfile();
            f.MdiParent = this.MdiParent;
            f.Show();
        }
    }
}
