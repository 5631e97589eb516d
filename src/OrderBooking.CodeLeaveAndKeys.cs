/*
 * Locks several order-entry text boxes against the Delete key and resolves whatever the user typed
 * into txtCode once that box loses focus. txtCode_Leave runs five separate existence checks
 * against APOS_Item_Master, matching the text as an item code, barcode, short code, description or
 * EAN code, each limited to the POS chosen in cmbPOS and to the current firm. The first kind that
 * matches, in that order, is turned into the real Item_Code and written back into txtCode. That
 * code is then checked for Active='Y', and looked up in APOS_SubItem to decide between opening
 * ChooseSubItem and calling get(). Every query opens and closes the shared con field itself, and
 * reuses the form-level cmd, da and ds fields, so con has to be closed whenever this handler
 * starts.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Resources;

namespace POS
{
    public partial class OrderBooking : Form
    {
        /// <summary>
        /// Only the Delete key is intercepted here: Backspace, typed characters and paste still
        /// reach the order number box.
        /// </summary>
        private void txtOrderNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Allow to stop delete removing 
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                // Marking the event handled stops the Delete keystroke from being passed on to the
                // text box's default key processing.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same Delete-only block, applied to the sub total box; every other key passes through
        /// unchanged.
        /// </summary>
        private void txtSTotal_KeyDown(object sender, KeyEventArgs e)
        {
            // Allow to stop delete removing 
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                // Handled is set only for Delete, so other keys keep their normal behaviour.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same Delete-only block for the discount box; editing by Backspace or typing is still
        /// possible.
        /// </summary>
        private void txtDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            // Allow to stop delete removing 
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same Delete-only block for the tax amount box.
        /// </summary>
        private void txtTaxAmt_KeyDown(object sender, KeyEventArgs e)
        {
            // Allow to stop delete removing 
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same Delete-only block for the VAT box.
        /// </summary>
        private void txtVAT_KeyDown(object sender, KeyEventArgs e)
        {
            // Allow to stop delete removing 
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same Delete-only block for the other-tax box.
        /// </summary>
        private void txtOtherTax_KeyDown(object sender, KeyEventArgs e)
        {
            // Allow to stop delete removing 
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same Delete-only block for the net amount box.
        /// </summary>
        private void txtNAmount_KeyDown(object sender, KeyEventArgs e)
        {
            // Allow to stop delete removing 
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same Delete-only block for the serial number box.
        /// </summary>
        private void txtSNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Allow to stop delete removing 
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same Delete-only block for the description box; the handler does not check which control
        /// raised the event, so it could be shared, but each box has its own copy.
        /// </summary>
        private void txtDescription_KeyDown(object sender, KeyEventArgs e)
        {
            // Allow to stop delete removing 
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Signature that ChooseSubItem.IDATA must match; txtCode_Leave binds IDATA to it and calls
        /// it to hand the code box, date, form type, POS combo, default location and firm to the
        /// sub-item form before that form is shown.
        /// </summary>
        private delegate void delSubItem(TextBox txtCode, string date, string frmtype, ComboBox cmbPOS, string defloc, string firm);

        /// <summary>
        /// Turns the text in txtCode into an item code and moves on to loading the item, choosing a
        /// sub-item, or rejecting the entry. Each of the five lookups is a separate round trip, all
        /// five run before any branch is chosen, and only then does the precedence below decide
        /// which meaning of the text is used.
        /// </summary>
        private void txtCode_Leave(object sender, EventArgs e)
        {
            try
            {
                // checking whether the code exist in server or not

                con.Open();
                // Each flag starts false, and stays false for blank or whitespace-only input, so
                // an empty box skips every lookup and also the "not found" message at the end.
                bool itmcode = false;
                if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    itmcode = false;
                }
                else
                {
                    string qry2 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm ";
                    // The shared cmd field is overwritten by each lookup; nothing from an earlier
                    // command is kept.
                    cmd = new SqlCommand(qry2, con);
                    cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    // All five lookups filter by POS_Code from cmbPOS and by the firm field, so an
                    // item that exists only under another POS or firm counts as not found.
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr = null;
                    dr = cmd.ExecuteReader();
                    // HasRows is true when at least one row matches, so duplicates simply count as
                    // a match; only existence is recorded, the row values are not read here.
                    itmcode = ((dr != null) && (dr.HasRows));
                }
                // Each check closes con after its own query, so the next check can open it again.
                con.Close();

                //checking whether the EAN exist in server or not

                con.Open();
                bool barcode = false;
                if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    barcode = false;
                }
                else
                {
                    // Second check: the same text compared against the BarCode column.
                    string qry4 = "select BarCode from APOS_Item_Master where BarCode=@BarCode and POS_Code=@POS_Code and Firm=@Firm";
                    cmd = new SqlCommand(qry4, con);
                    cmd.Parameters.AddWithValue("@BarCode", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr2 = null;
                    dr2 = cmd.ExecuteReader();
                    barcode = ((dr2 != null) && (dr2.HasRows));
                }
                con.Close();

                //checking whether the short code exist in server or not

                con.Open();
                bool shortCode = false;
                if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    shortCode = false;
                }
                else
                {
                    // Third check: the same text compared against Short_Code.
                    string qry5 = "Select Short_Code from APOS_Item_Master where Short_Code=@Short_Code and POS_Code=@POS_Code and Firm=@Firm";
                    cmd = new SqlCommand(qry5, con);
                    cmd.Parameters.AddWithValue("@Short_Code", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr3 = null;
                    dr3 = cmd.ExecuteReader();
                    shortCode = ((dr3 != null) && (dr3.HasRows));
                }
                con.Close();

                //checking whether the product description exist in server or not

                con.Open();
                bool desc = false;
                if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    desc = false;
                }
                else
                {
                    // Fourth check: an equality match on Description, so the whole description
                    // must be typed; a part of it does not match.
                    string qry6 = "Select Description from APOS_Item_Master where Description=@Description and POS_Code=@POS_Code and Firm=@Firm";
                    cmd = new SqlCommand(qry6, con);
                    cmd.Parameters.AddWithValue("@Description", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr4 = null;
                    dr4 = cmd.ExecuteReader();
                    desc = ((dr4 != null) && (dr4.HasRows));
                }
                con.Close();

                //checking whether the product eancode exist in server or not

                con.Open();
                bool eancode = false;
                if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    eancode = false;
                }
                else
                {
                    // Fifth check: the same text compared against EANCode.
                    string qry6 = "Select EANCode from APOS_Item_Master where EANCode=@EANCode and POS_Code=@POS_Code and Firm=@Firm";
                    cmd = new SqlCommand(qry6, con);
                    cmd.Parameters.AddWithValue("@EANCode", txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader dr5 = null;
                    dr5 = cmd.ExecuteReader();
                    eancode = ((dr5 != null) && (dr5.HasRows));
                }
                con.Close();
                // Precedence is item code, barcode, short code, description, then EAN code. For
                // example, if "1001" is both one item's Item_Code and another item's Short_Code,
                // only the item-code branch runs and the short-code match is ignored.
                if (itmcode == true)
                {
                    // The text is already a valid Item_Code, so this branch only needs to confirm
                    // that the item is active before going on.
                    string qry7 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Active='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(qry7, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    // No row back means the code exists but Active is not 'Y' for this POS and
                    // firm.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        con.Open();
                        // The sub-item check uses only Item_Code and does not filter by POS or
                        // firm.
                        string qry8 = "select Item_Code from APOS_SubItem where Item_Code=@Item_Code";
                        cmd = new SqlCommand(qry8, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        SqlDataReader dr8 = cmd.ExecuteReader();
                        bool issubitm = ((dr8 != null) && (dr8.HasRows));
                        con.Close();
                        if (issubitm == true)
                        {
                            // The shared frmtype field is set before the delegate call so
                            // ChooseSubItem receives this form's type.
                            frmtype = "Order Booking";
                            ChooseSubItem frm2 = new ChooseSubItem(this);
                            //Show selected form
                            delSubItem del1 = frm2.IDATA;
                            // Calling IDATA through the delegate passes the current values to the
                            // new form before it is displayed.
                            del1(txtCode, date,
                            frmtype, cmbPOS, defloc, firm);
                            frm2.Owner = this;
                            // Show opens the form without blocking, so this handler returns right
                            // away and the sub-item choice is completed from that form.
                            frm2.Show();
                        }
                        else
                        {
                            get();
                        }
                    }
                    else
                    {
                        // An inactive item is rejected: the box is cleared and focus returns to it
                        // so another code can be entered.
                        MessageBox.Show("Item Code not Active");
                        txtCode.Text = "";
                        txtCode.Focus();
                    }
                }
                else if (barcode == true)
                {
                    // Barcode branch: first fetch the Item_Code that owns this barcode.
                    string qry9 = "select Item_Code from APOS_Item_Master where BarCode=@BarCode and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(qry9, con);
                    da.SelectCommand.Parameters.AddWithValue("@BarCode", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    DataRow dr9;
                    // Rows[0] is safe only because the earlier barcode check found a row; if
                    // several items share the barcode, the first returned row wins.
                    dr9 = ds.Tables["APOS_Item_Master"].Rows[0];
                    // txtCode is rewritten to the real item code, so the active check, the
                    // sub-item check and get() all work from the item code instead of the barcode.
                    txtCode.Text = dr9["Item_Code"].ToString();
                    // From here the barcode branch repeats the item-code branch, using the
                    // resolved code.
                    string qry10 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Active='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(qry10, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        con.Open();
                        string qry11 = "select Item_Code from APOS_SubItem where Item_Code=@Item_Code";
                        cmd = new SqlCommand(qry11, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        SqlDataReader dr11 = cmd.ExecuteReader();
                        bool issubitm = ((dr11 != null) && (dr11.HasRows));
                        con.Close();
                        if (issubitm == true)
                        {
                            frmtype = "Order Booking";
                            ChooseSubItem frm2 = new ChooseSubItem(this);
                            //Show selected form
                            delSubItem del1 = frm2.IDATA;
                            del1(txtCode, date,
                            frmtype, cmbPOS, defloc, firm);
                            frm2.Owner = this;
                            frm2.Show();
                        }
                        else
                        {
                            get();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Item Code not Active");
                        txtCode.Text = "";
                        txtCode.Focus();
                    }
                }
                else if (shortCode == true)
                {
                    // Short-code branch: same resolve-then-check sequence as the barcode branch,
                    // keyed on Short_Code.
                    string qry12 = "select Item_Code from APOS_Item_Master where Short_Code=@Short_Code and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(qry12, con);
                    da.SelectCommand.Parameters.AddWithValue("@Short_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    DataRow dr12;
                    // Takes the first row returned for this short code; the earlier existence
                    // check guarantees at least one.
                    dr12 = ds.Tables["APOS_Item_Master"].Rows[0];
                    // After this line the box holds the item code, not the short code the user
                    // typed.
                    txtCode.Text = dr12["Item_Code"].ToString();
                    string qry13 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Active='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(qry13, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        con.Open();
                        string qry14 = "select Item_Code from APOS_SubItem where Item_Code=@Item_Code";
                        cmd = new SqlCommand(qry14, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        SqlDataReader dr14 = cmd.ExecuteReader();
                        bool issubitm = ((dr14 != null) && (dr14.HasRows));
                        con.Close();
                        if (issubitm == true)
                        {
                            frmtype = "Order Booking";
                            ChooseSubItem frm2 = new ChooseSubItem(this);
                            //Show selected form
                            delSubItem del1 = frm2.IDATA;
                            del1(txtCode, date,
                            frmtype, cmbPOS, defloc, firm);
                            frm2.Owner = this;
                            frm2.Show();
                        }
                        else
                        {
                            get();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Item Code not Active");
                        txtCode.Text = "";
                        txtCode.Focus();
                    }
                }
                else if (desc == true)
                {
                    // Description branch: the whole typed description is resolved to its
                    // Item_Code.
                    string qry15 = "select Item_Code from APOS_Item_Master where Description=@Description and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(qry15, con);
                    da.SelectCommand.Parameters.AddWithValue("@Description", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    DataRow dr15;
                    // When two items share the same description, the first row returned decides
                    // which item is picked.
                    dr15 = ds.Tables["APOS_Item_Master"].Rows[0];
                    txtCode.Text = dr15["Item_Code"].ToString();
                    string qry16 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Active='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(qry16, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        con.Open();
                        string qry17 = "select Item_Code from APOS_SubItem where Item_Code=@Item_Code";
                        cmd = new SqlCommand(qry17, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        SqlDataReader dr17 = cmd.ExecuteReader();
                        bool issubitm = ((dr17 != null) && (dr17.HasRows));
                        con.Close();
                        if (issubitm == true)
                        {
                            frmtype = "Order Booking";
                            ChooseSubItem frm2 = new ChooseSubItem(this);
                            //Show selected form
                            delSubItem del1 = frm2.IDATA;
                            del1(txtCode, date,
                            frmtype, cmbPOS, defloc, firm);
                            frm2.Owner = this;
                            frm2.Show();
                        }
                        else
                        {
                            get();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Item Code not Active");
                        txtCode.Text = "";
                        txtCode.Focus();
                    }
                }
                else if (eancode == true)
                {
                    // EAN branch: the last fallback before "not found", resolved the same way as
                    // the barcode branch.
                    string qry18 = "select Item_Code from APOS_Item_Master where EANCode=@EANCode and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(qry18, con);
                    da.SelectCommand.Parameters.AddWithValue("@EANCode", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    DataRow dr18;
                    // The earlier EAN existence check guarantees this row exists.
                    dr18 = ds.Tables["APOS_Item_Master"].Rows[0];
                    txtCode.Text = dr18["Item_Code"].ToString();
                    string qry19 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Active='Y' and Firm=@Firm";
                    da = new SqlDataAdapter(qry19, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "APOS_Item_Master");
                    con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        con.Open();
                        string qry20 = "select Item_Code from APOS_SubItem where Item_Code=@Item_Code";
                        cmd = new SqlCommand(qry20, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                        SqlDataReader dr20 = cmd.ExecuteReader();
                        bool issubitm = ((dr20 != null) && (dr20.HasRows));
                        con.Close();
                        if (issubitm == true)
                        {
                            frmtype = "Order Booking";
                            ChooseSubItem frm2 = new ChooseSubItem(this);
                            //Show selected form
                            delSubItem del1 = frm2.IDATA;
                            // Same hand-off to ChooseSubItem as in the other branches, written on
                            // one line.
                            del1(txtCode, date,frmtype, cmbPOS, defloc, firm);
                            frm2.Owner = this;
                            frm2.Show();
                        }
                        else
                        {
                            get();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Item Code not Active");
                        txtCode.Text = "";
                        txtCode.Focus();
                    }
                }
                else 
                {
                    // Reached only when none of the five checks matched; a blank box falls through
                    // silently so focus can leave an empty field.
                    if (!string.IsNullOrEmpty(txtCode.Text.Trim()))
                    {
                        // Unmatched text is rejected, and the line's entry fields are reset so no
                        // values from an earlier item remain.
                        MessageBox.Show("Item Code Not Found");
                        txtCode.Text = "";
                        txtDescription.Text = "";
                        // Rate and discount are reset to the text "0" rather than emptied.
                        txtRate.Text = "0";
                        txtDisc.Text = "0";

                        // numericUpDown3 goes back to 1 with no decimal places.
                        numericUpDown3.Value = 1;
                        numericUpDown3.DecimalPlaces = 0;
                        // Clearing the picture box removes any picture left from an earlier
                        // lookup.
                        PRODUCTPIC.Image = null;
                        // Focus goes back to txtCode so the user can type the code again.
                        txtCode.Focus();

                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                // Any database failure during the lookups shows the same fixed message and leaves
                // the handler, and the finally block still runs.
                MessageBox.Show("RunTime Error 40053", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
                // Other failures, such as opening an already open connection or a row index out of
                // range, get the same message.
                MessageBox.Show("RunTime Error 40053", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs on every exit path, so a failure in the middle of a lookup does not leave
                // con open for the next event; closing an already closed connection does nothing.
                con.Close();
            }
        }
    }
}
