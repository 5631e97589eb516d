using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class PAYMENTMODE : Form
    {
        public delegate void delPassData(string get, string pcode);

        /// <summary>
        /// Reads the round-off settings and the default customer, then starts on cash with focus in
        /// the tender box. Only the first row of each query is used, and with no round-off row
        /// those fields keep their earlier values.
        /// </summary>
        private void PAYMENTMODE_Load(object sender, EventArgs e)
        {
            // The billing form stays disabled until OK or X (btnCLOSE_Click) enables it again.
            Owner.Enabled = false;
            mname = Environment.MachineName;
            string defcust = "";
            try
            {
                da = new SqlDataAdapter("select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from APOS_RoundOff", con);
                ds = new DataSet();
                da.Fill(ds, "APOS_RoundOff");
                if (ds.Tables["APOS_RoundOff"].Rows.Count > 0)
                {
                    roundtax = Convert.ToDouble(ds.Tables["APOS_RoundOff"].Rows[0]["RoundOffTax"].ToString());
                    roundvalue = Convert.ToDouble(ds.Tables["APOS_RoundOff"].Rows[0]["RoundOffValue"].ToString());
                    taxtype = ds.Tables["APOS_RoundOff"].Rows[0]["Tax_Type"].ToString();
                    valuetype = ds.Tables["APOS_RoundOff"].Rows[0]["Value_Type"].ToString();
                }
                // If several customers carry DefCust 'Y', whichever row the server returns first
                // becomes the default.
                da = new SqlDataAdapter("select Cust_Code from APOS_Customer where DefCust=@DefCust", con);
                da.SelectCommand.Parameters.AddWithValue("@DefCust", "Y");
                ds = new DataSet();
                da.Fill(ds, "APOS_Customer");
                if (ds.Tables["APOS_Customer"].Rows.Count > 0)
                    defcust = ds.Tables["APOS_Customer"].Rows[0]["Cust_Code"].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes the connection itself when it finds it closed, so this
                // Close matters only if the connection was left open.
                con.Close();
            }
            cmbORDERTYPE.Text = ordertype;
            // no customer chosen yet: the values txtLCARDNO_TextChanged gives an unknown card
            label60.Text = "0"; label62.Text = "0"; label31.Text = "SILVER"; label44.Text = ""; label47.Text = "N";
            // the bill has no customer yet: the default customer (DefCust 'Y'), filled in by txtCustomer_TextChanged; a customer picked later replaces it
            txtCustomer.Text = defcust;
            rbtnCASH.Checked = true;
            txtTENDER.Focus();
        }

        void GETCUSTSERIES()
        {
            try
            {
                rbtnCUSTN.Checked = true;
                cmd = new SqlCommand("GETCUSTSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Customer Code");
                // A variable-length output parameter needs an explicit size, so the series value
                // has to fit in 30 characters.
                cmd.Parameters.Add("@CurrSeries", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrSeries"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Output values are read only after ExecuteNonQuery has finished. A NULL output
                // gives an empty customer code.
                txtCustomer.Text = cmd.Parameters["@CurrSeries"].Value.ToString();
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

        void GETCUSTCURRSERIES()
        {
            try
            {
                cmd = new SqlCommand("GETCUSTCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Customer Code");
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                txtCustomer.Text = cmd.Parameters["@CurrNo"].Value.ToString();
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

        // Keypads: both enter into the tendered amount.
        private void KEYPAD(string key)
        {
            // "C" clears the tender. A "." is appended only while the text has none, so pressing
            // it twice after "12" leaves "12.". Digits are never limited in number.
            if (key == "C")
                txtTENDER.Text = "";
            else if (key != "." || !txtTENDER.Text.Contains("."))
                txtTENDER.Text += key;
        }

        private void btn0_Click(object sender, EventArgs e) { KEYPAD("0"); }
        private void btn1_Click(object sender, EventArgs e) { KEYPAD("1"); }
        private void btn2_Click(object sender, EventArgs e) { KEYPAD("2"); }
        private void btn3_Click(object sender, EventArgs e) { KEYPAD("3"); }
        private void btn4_Click(object sender, EventArgs e) { KEYPAD("4"); }
        private void btn5_Click(object sender, EventArgs e) { KEYPAD("5"); }
        private void btn6_Click(object sender, EventArgs e) { KEYPAD("6"); }
        private void btn7_Click(object sender, EventArgs e) { KEYPAD("7"); }
        private void btn8_Click(object sender, EventArgs e) { KEYPAD("8"); }
        private void btn9_Click(object sender, EventArgs e) { KEYPAD("9"); }
        private void btnDOT_Click(object sender, EventArgs e) { KEYPAD("."); }
        private void btnC_Click(object sender, EventArgs e) { KEYPAD("C"); }
        private void btnT0_Click(object sender, EventArgs e) { KEYPAD("0"); }
        private void btnT1_Click(object sender, EventArgs e) { KEYPAD("1"); }
        private void btnT2_Click(object sender, EventArgs e) { KEYPAD("2"); }
        private void btnT3_Click(object sender, EventArgs e) { KEYPAD("3"); }
        private void btnT4_Click(object sender, EventArgs e) { KEYPAD("4"); }
        private void btnT5_Click(object sender, EventArgs e) { KEYPAD("5"); }
        private void btnT6_Click(object sender, EventArgs e) { KEYPAD("6"); }
        private void btnT7_Click(object sender, EventArgs e) { KEYPAD("7"); }
        private void btnT8_Click(object sender, EventArgs e) { KEYPAD("8"); }
        private void btnT9_Click(object sender, EventArgs e) { KEYPAD("9"); }
        private void btnTDOT_Click(object sender, EventArgs e) { KEYPAD("."); }
        private void btnTC_Click(object sender, EventArgs e) { KEYPAD("C"); }

        // Balance to return = tendered - bill amount.
        private void txtTENDER_TextChanged(object sender, EventArgs e)
        {
            double t;
            // Example: 500 tendered against 432.50 in label43 gives 67.50, and 400 gives -32.50.
            // Tender text that does not parse, such as a lone ".", shows 0.00, but label43 itself
            // must always parse.
            if (double.TryParse(txtTENDER.Text.Trim(), out t))
                txtBALANCE.Text = (t - Convert.ToDouble(label43.Text.Trim())).ToString("0.00");
            else
                txtBALANCE.Text = "0.00";
        }

        private void AMOUNTKEY(TextBox box, KeyPressEventArgs e)
        {
            // A "." is refused only when the box already holds one. Any other key passes only if
            // it is a digit or a control key such as Backspace.
            if (e.KeyChar == '.' ? box.Text.Contains(".") : (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)))
                e.Handled = true;
        }

        private void DIGITKEY(KeyPressEventArgs e)
        {
            // Only digits and control keys pass, so these numbers cannot hold spaces, dashes or a
            // "+" prefix.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void txtTENDER_KeyPress(object sender, KeyPressEventArgs e) { AMOUNTKEY(txtTENDER, e); }
        /// <summary>
        /// The balance is derived from the tender, so every key is swallowed, Backspace included.
        /// </summary>
        private void txtBALANCE_KeyPress(object sender, KeyPressEventArgs e) { e.Handled = true; }
        private void txtCARDNO_KeyPress(object sender, KeyPressEventArgs e) { DIGITKEY(e); }
        private void txtCHEQUENO_KeyPress(object sender, KeyPressEventArgs e) { DIGITKEY(e); }
        private void txtContactNo_KeyPress(object sender, KeyPressEventArgs e) { DIGITKEY(e); }
        private void txtDPMobileNo_KeyPress(object sender, KeyPressEventArgs e) { DIGITKEY(e); }
        private void txtUPI_KeyPress(object sender, KeyPressEventArgs e) { AMOUNTKEY(txtUPI, e); }
        private void txtPhonePe_KeyPress(object sender, KeyPressEventArgs e) { AMOUNTKEY(txtPhonePe, e); }

        // Split mode: a blank box goes back to "0", and credit is what is still owed.
        private void ZEROLEAVE(TextBox box)
        {
            if (string.IsNullOrEmpty(box.Text.Trim()))
                box.Text = "0";
        }

        private void txtUPI_Leave(object sender, EventArgs e) { ZEROLEAVE(txtUPI); }
        private void txtGPay_Leave(object sender, EventArgs e) { ZEROLEAVE(txtGPay); }
        private void txtPhonePe_Leave(object sender, EventArgs e) { ZEROLEAVE(txtPhonePe); }
        private void txtDPoint_Leave(object sender, EventArgs e) { ZEROLEAVE(txtDPoint); }

        private void SPLITCREDIT()
        {
            try
            {
                // Nine boxes are summed, and txtDPoint and txtCREDIT are not part of the total.
                // Example: a bill of 1000 with cash 600 and UPI 250 gives a credit of 150.00.
                TextBox[] boxes = { txtCASH, txtCHEQUE, txtCBCARD, txtLCARD, txtBTRANSFER, txtPAYTM, txtUPI, txtGPay, txtPhonePe };
                double paid = 0;
                foreach (TextBox b in boxes)
                    paid += string.IsNullOrEmpty(b.Text.Trim()) ? 0 : Convert.ToDouble(b.Text.Trim());
                txtCREDIT.Text = (Convert.ToDouble(label43.Text.Trim()) - paid).ToString("0.00");
            }
            catch (Exception ex)
            {
                // An unparsable box, or a label43 that is not a number, throws here, and credit
                // keeps its previous value.
                ex.ToString();
            }
        }

        private void txtUPI_TextChanged(object sender, EventArgs e) { SPLITCREDIT(); }
        private void txtGPay_TextChanged(object sender, EventArgs e) { SPLITCREDIT(); }
        private void txtPhonePe_TextChanged(object sender, EventArgs e) { SPLITCREDIT(); }

        // Single wallet/aggregator modes: like rbtnPAYTM_CheckedChanged.
        private void rbtnUPI_CheckedChanged(object sender, EventArgs e) { rbtnPAYTM_CheckedChanged(sender, e); }
        /// <summary>
        /// The wallet handler turns the QR option on, so it has to run before this line turns it
        /// off again.
        /// </summary>
        private void rbtnZOMATO_CheckedChanged(object sender, EventArgs e) { rbtnPAYTM_CheckedChanged(sender, e); chkPaymentQR.Enabled = false; }
        private void rbtnSWIGGY_CheckedChanged(object sender, EventArgs e) { rbtnPAYTM_CheckedChanged(sender, e); chkPaymentQR.Enabled = false; }

        private void rbtnCARD_CheckedChanged(object sender, EventArgs e)
        {
            // The cheque handler disables every split box, clears both numbers and enables cheque
            // entry. The lines after it swap cheque entry for card entry, so they must stay after
            // the call.
            rbtnCHEQUE_CheckedChanged(sender, e);
            txtCHEQUENO.Enabled = false;
            cmbCardType.Enabled = true;
            txtCARDNO.Enabled = true;
            txtCARDNO.Focus();
        }

        // Customer icons: the help icon opens the customer list as F1 does; the new icon starts a new customer
        // under the next code, as an unknown loyalty card does.
        private void pictureBox2_Click(object sender, EventArgs e) { PAYMENTMODE_KeyDown(sender, new KeyEventArgs(Keys.F1)); }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The fields are cleared after the series fetch, so anything the customer loader
            // filled in for the new code is wiped.
            GETCUSTSERIES();
            txtCustName.Text = "";
            txtGSTIN.Text = "";
            txtContactNo.Text = "";
            txtCustName.Focus();
        }

        // A known mobile no. picks its customer; txtCustomer_TextChanged fills the rest.
        private void txtContactNo_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtContactNo.Text.Trim()))
                return;
            try
            {
                da = new SqlDataAdapter("select Cust_Code from APOS_Customer where Cust_MobileNo=@Cust_MobileNo", con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_MobileNo", txtContactNo.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "APOS_Customer");
                // When several customers share a mobile number, the first row returned wins. The
                // code is reassigned only when it differs, so the same customer is not reloaded.
                if (ds.Tables["APOS_Customer"].Rows.Count > 0 && txtCustomer.Text.Trim() != ds.Tables["APOS_Customer"].Rows[0]["Cust_Code"].ToString())
                {
                    txtCustomer.Text = ds.Tables["APOS_Customer"].Rows[0]["Cust_Code"].ToString();
                    rbtnCUSTM.Checked = true;
                }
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

        private void txtGSTIN_Leave(object sender, EventArgs e)
        {
            // The GSTIN is kept trimmed and in upper case, whatever was typed.
            txtGSTIN.Text = txtGSTIN.Text.Trim().ToUpper();
        }
    }
}
