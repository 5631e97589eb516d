/*
 * Event handlers for a payment window: radio buttons choose a payment mode, function keys pick
 * modes and move focus, and a member card number or customer code is looked up in SQL Server to
 * fill the customer fields. Each lookup also loads the redemption rates upoint and damt from
 * APOS_USEDPoint or APOS_CustomerLevel. The card lookup resets fdamt and perpoint to "0.00" and
 * writes label47 ("Y" or "N"); rbtnFixed, rbtnpercent and txtPoint_Leave read those values later.
 * In the split-payment mode, edits to the amount boxes rebuild txtCREDIT as label43 minus the sum
 * of the other amounts. The handlers share the con connection, the da adapter and several dataset
 * fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using System.Management;
using System.Web;
using System.Security.Cryptography;
using QRCoder;

namespace POS
{
    public partial class PAYMENTMODE : Form
    {
        /// <summary>
        /// Handles cheque mode. It enables only the cheque number box, clears the card and cheque
        /// numbers, and locks every split-amount box and the QR check box. The handler does not
        /// read rbtnCHEQUE.Checked, so WinForms runs the same steps when this button is set and
        /// when it is cleared.
        /// </summary>
        private void rbtnCHEQUE_CheckedChanged(object sender, EventArgs e)
        {
            cmbCardType.Enabled = false;
            txtCARDNO.Enabled = false;
            txtCHEQUENO.Enabled = true;
            txtCARDNO.Text = "";
            txtCHEQUENO.Text = "";
            txtCASH.Enabled = false;
            txtCBCARD.Enabled = false;
            txtCHEQUE.Enabled = false;
            txtLCARD.Enabled = false;
            txtBTRANSFER.Enabled = false;
            txtPAYTM.Enabled = false;
            txtUPI.Enabled = false;
            txtGPay.Enabled = false;
            txtPhonePe.Enabled = false;
            txtCREDIT.Enabled = false;
            chkPaymentQR.Enabled = false;
            // Focus goes to the cheque number, the only input this mode leaves enabled.
            txtCHEQUENO.Focus();
        }

        /// <summary>
        /// Loyalty-card mode uses the same lockdown as cheque mode, but the cheque number box stays
        /// disabled and focus moves to txtTENDER.
        /// </summary>
        private void rbtnLOYALTYCARD_CheckedChanged(object sender, EventArgs e)
        {
            cmbCardType.Enabled = false;
            txtCARDNO.Enabled = false;
            txtCHEQUENO.Enabled = false;
            txtCARDNO.Text = "";
            txtCHEQUENO.Text = "";
            txtCASH.Enabled = false;
            txtCBCARD.Enabled = false;
            txtCHEQUE.Enabled = false;
            txtLCARD.Enabled = false;
            txtBTRANSFER.Enabled = false;
            txtPAYTM.Enabled = false;
            txtUPI.Enabled = false;
            txtGPay.Enabled = false;
            txtPhonePe.Enabled = false;
            txtCREDIT.Enabled = false;
            chkPaymentQR.Enabled = false;
            txtTENDER.Focus();
        }

        /// <summary>
        /// Cash mode uses the same lockdown and leaves focus where it was. The F2 shortcut moves
        /// focus itself.
        /// </summary>
        private void rbtnCASH_CheckedChanged(object sender, EventArgs e)
        {
            cmbCardType.Enabled = false;
            txtCARDNO.Enabled = false;
            txtCHEQUENO.Enabled = false;
            txtCARDNO.Text = "";
            txtCHEQUENO.Text = "";
            txtCASH.Enabled = false;
            txtCBCARD.Enabled = false;
            txtCHEQUE.Enabled = false;
            txtLCARD.Enabled = false;
            txtBTRANSFER.Enabled = false;
            txtPAYTM.Enabled = false;
            txtUPI.Enabled = false;
            txtGPay.Enabled = false;
            txtPhonePe.Enabled = false;
            txtCREDIT.Enabled = false;
            chkPaymentQR.Enabled = false;
        }

        /// <summary>
        /// Bank transfer locks the same inputs as cash mode but enables chkPaymentQR.
        /// </summary>
        private void rbtnBANKTRANSFER_CheckedChanged(object sender, EventArgs e)
        {
            cmbCardType.Enabled = false;
            txtCARDNO.Enabled = false;
            txtCHEQUENO.Enabled = false;
            txtCARDNO.Text = "";
            txtCHEQUENO.Text = "";
            txtCASH.Enabled = false;
            txtCBCARD.Enabled = false;
            txtCHEQUE.Enabled = false;
            txtLCARD.Enabled = false;
            txtBTRANSFER.Enabled = false;
            txtPAYTM.Enabled = false;
            txtUPI.Enabled = false;
            txtGPay.Enabled = false;
            txtPhonePe.Enabled = false;
            txtCREDIT.Enabled = false;
            // This is the only difference from the cash handler.
            chkPaymentQR.Enabled = true;
        }

        /// <summary>
        /// Credit mode locks the same inputs. It never touches chkPaymentQR, so the check box keeps
        /// whatever enabled state the previous mode handler gave it.
        /// </summary>
        private void rbtnCREDIT_CheckedChanged(object sender, EventArgs e)
        {
            cmbCardType.Enabled = false;
            txtCARDNO.Enabled = false;
            txtCHEQUENO.Enabled = false;
            txtCARDNO.Text = "";
            txtCHEQUENO.Text = "";
            txtCASH.Enabled = false;
            txtCBCARD.Enabled = false;
            txtCHEQUE.Enabled = false;
            txtLCARD.Enabled = false;
            txtBTRANSFER.Enabled = false;
            txtPAYTM.Enabled = false;
            txtUPI.Enabled = false;
            txtGPay.Enabled = false;
            txtPhonePe.Enabled = false;
            txtCREDIT.Enabled = false;
            txtTENDER.Focus();
        }

        /// <summary>
        /// Form-level shortcuts. Each test is a separate if, so one key press runs at most the
        /// branch for its own key code.
        /// </summary>
        private void PAYMENTMODE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // The user list opens only while the customer info group is hidden.
                if (grpBoxCustomerInfo.Visible == false)
                {
                    str = "POS Billing Touch";
                    ListofUser listofUser = new POS.ListofUser(this);
                    // The delegate is bound to the new form's TXTGData. It is invoked before Show,
                    // so the list form already holds the caller name and getposcode when it
                    // appears.
                    delPassData delpass = new delPassData(listofUser.TXTGData);
                    listofUser.Owner = this;
                    delpass(str, getposcode);
                    listofUser.Show();
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps Enter from reaching the focused control.
                // SelectNextControl then moves forward through tab stops, including nested
                // controls, and wraps from the last control to the first.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the window only when gtext is "ST" or "STT". Any other value
                // leaves the window open.
                if (gtext == "ST")
                {
                    // The owner is re-enabled before the focus call, because a control on a
                    // disabled form cannot take focus.
                    Owner.Enabled = true;
                    // With no qeno, focus returns to the description field. Otherwise it returns
                    // to the owner's card field.
                    if (string.IsNullOrEmpty(qeno))
                    {
                        ownerForm.txtDescription.Focus();
                    }
                    else
                    {
                        ownerForm.txtCCARD.Focus();
                    }
                    this.Close();
                }
                // "STT" returns to ownerForm1 instead of ownerForm.
                if (gtext == "STT")
                {
                    Owner.Enabled = true;
                    ownerForm1.txtDescription.Focus();
                    this.Close();
                }
            }

            // Each mode key sets a radio button, which runs that button's CheckedChanged handler,
            // and then sets focus. Setting Checked to a value it already has raises no event, so
            // pressing the same key twice only moves focus again.
            if (e.KeyCode == Keys.F2)
            {
                rbtnCASH.Checked = true;
                btnTENDER.Focus();
            }

            if (e.KeyCode == Keys.F3)
            {
                rbtnCARD.Checked = true;
                cmbCardType.Focus();
            }

            if (e.KeyCode == Keys.F4)
            {
                rbtnCHEQUE.Checked = true;
                txtCHEQUENO.Focus();
            }

            if (e.KeyCode == Keys.F5)
            {
                rbtnBANKTRANSFER.Checked = true;
                btnTENDER.Focus();
            }

            if (e.KeyCode == Keys.F6)
            {
                rbtnPAYTM.Checked = true;
                btnTENDER.Focus();
            }

            // The loyalty handler focuses txtTENDER, and this line then moves focus on to
            // btnTENDER. The F6 branch does the same after the PAYTM handler.
            if (e.KeyCode == Keys.F7)
            {
                rbtnLOYALTYCARD.Checked = true;
                btnTENDER.Focus();
            }

            if (e.KeyCode == Keys.F8)
            {
                rbtnUPI.Checked = true;
                btnTENDER.Focus();
            }

            if (e.KeyCode == Keys.F9)
            {
                rbtnGPay.Checked = true;
                btnTENDER.Focus();
            }

            if (e.KeyCode == Keys.F10)
            {
                rbtnPHONEPE.Checked = true;
                btnTENDER.Focus();
            }
        }

        /// <summary>
        /// Sends the entered card number to the owner form. Only gtext "ST" has an effect here.
        /// </summary>
        private void btnCARDSAVE_Click(object sender, EventArgs e)
        {
            // Whitespace alone counts as empty. The tooltip stays up until txtCCARD_KeyPress hides
            // it.
            if (string.IsNullOrEmpty(txtCCARD.Text.Trim()))
            {
                tooltip.ToolTipTitle = "EMPTY";
                tooltip.Show("CARD NO. SHOULDN'T EMPTY", txtCCARD);
                txtCCARD.Focus();
                return;
            }

            if (gtext == "ST")
            {
                SALETOUCH frmbill = new SALETOUCH();
                // The text is passed as typed, without the Trim used in the check above.
                ownerForm.GETCARDSAVE(txtCCARD.Text);
            }
        }
                
        /// <summary>
        /// Any key typed into the card box hides the "EMPTY" tooltip shown by btnCARDSAVE_Click.
        /// </summary>
        private void txtCCARD_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCCARD);
        }

        /// <summary>
        /// Only the checked state acts. txtPoint takes fdamt, which the member card lookup resets
        /// to "0.00".
        /// </summary>
        private void rbtnFixed_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnFixed.Checked == true)
            {
                txtPoint.Text = fdamt;
            }
        }
        /// <summary>
        /// Runs on every change to the member card number, so each keystroke starts a new database
        /// lookup.
        /// </summary>
        private void txtLCARDNO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the "Member Card" setting of scmc runs the lookup. For any other value the
                // handler does nothing but close con in finally.
                if (scmc == "Member Card")
                {
                    // The customer radio is set to the new-customer choice before the lookup. A
                    // found card switches it to rbtnCUSTM further down.
                    rbtnCUSTN.Checked = true;
                    if (string.IsNullOrEmpty(txtLCARDNO.Text.Trim()) && rbtnCUSTN.Checked == true)
                    {
                        GETCUSTSERIES();
                    }
                    else
                    {
                        // The connection is opened by hand only for this existence check. The
                        // adapters below open and close it themselves, which is why it is closed
                        // again right after the reader is used.
                        con.Open();
                        string strCARD = "select Cust_Identifier from APOS_Customer where Cust_Identifier=@Cust_Identifier and Cust_Status<>@Cust_Status";
                        cmd = new SqlCommand(strCARD, con);
                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtLCARDNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                        readCARD = cmd.ExecuteReader();
                        // Whether a matching non-InActive row exists is copied into isCARD, so the
                        // branches below do not use the reader again.
                        bool isCARD = readCARD != null && readCARD.HasRows;
                        con.Close();

                        if (isCARD == true)
                        {
                            string strmeter = "select Cust_Code,Title,Cust_Name,Cust_EmailId,Cust_TINNO,Cust_City,Cust_Credit,Cust_MobileNo,Cust_LoyalityEffDate,Value,Point,Member_Type from APOS_Customer where Cust_Identifier=@Cust_Identifier and Cust_Status<>@Cust_Status";
                            // The same filter as the existence check, now reading the full
                            // customer row. Only row 0 is used.
                            da = new SqlDataAdapter(strmeter, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Identifier", txtLCARDNO.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dsCUSTCARD = new DataSet();
                            da.Fill(dsCUSTCARD, "APOS_Customer");
                            if (dsCUSTCARD.Tables["APOS_Customer"].Rows.Count > 0)
                            {
                                cmbTitle.Text = dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Title"].ToString();
                                txtCustomer.Text = dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_Code"].ToString();
                                txtCustName.Text = dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                                txtGSTIN.Text = dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_TINNO"].ToString();
                                label60.Text = dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Value"].ToString();
                                label62.Text = dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Point"].ToString();
                                // An empty Member_Type is shown as "SILVER". The level lookup
                                // further down then uses that name.
                                if (string.IsNullOrEmpty(dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Member_Type"].ToString()))
                                {
                                    label31.Text = "SILVER";
                                }
                                else
                                {
                                    label31.Text = dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Member_Type"].ToString();
                                }

                                // Membership validity is worked out only when checkmemvalidity is
                                // "Y". Otherwise label44 and label47 keep their earlier values.
                                if (checkmemvalidity == "Y")
                                {
                                    if (string.IsNullOrEmpty(dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_LoyalityEffDate"].ToString()))
                                    {
                                        label44.Text = "";
                                        label47.Text = "N";
                                    }
                                    else
                                    {
                                        label44.Text = Convert.ToDateTime(dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_LoyalityEffDate"].ToString()).ToString("dd/MM/yyyy");
                                        // The date comparison is inclusive. An effective date
                                        // equal to date gives "Y", and one day earlier gives "N".
                                        if (Convert.ToDateTime(dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_LoyalityEffDate"].ToString()) >= Convert.ToDateTime(date))
                                        {
                                            label47.Text = "Y";
                                        }
                                        else
                                        {
                                            label47.Text = "N";
                                        }
                                    }
                                }

                                txtContactNo.Text = dsCUSTCARD.Tables["APOS_Customer"].Rows[0]["Cust_MobileNo"].ToString();
                                rbtnCUSTM.Checked = true;
                            }

                        }
                        // An unknown card resets the form for a new customer. Titles reload from
                        // APOS_Title, and the default title is applied.
                        if (isCARD == false)
                        {
                            string strTITLE = "select Title from APOS_Title";
                            da = new SqlDataAdapter(strTITLE, con);
                            dsTITLE = new DataSet();
                            da.Fill(dsTITLE, "APOS_Title");

                            if (dsTITLE.Tables["APOS_Title"].Rows.Count > 0)
                            {
                                cmbTitle.DataSource = dsTITLE.Tables["APOS_Title"];
                                cmbTitle.ValueMember = "Title";
                                // Clearing the selection first means only the default title text
                                // below, if any, fills the combo box.
                                cmbTitle.SelectedIndex = -1;
                            }

                            string strDTITLE = "select Default_Title from APOS_DefaultTitle";
                            da = new SqlDataAdapter(strDTITLE, con);
                            dsDEFTITLE = new DataSet();
                            da.Fill(dsDEFTITLE, "APOS_DefaultTitle");

                            if (dsDEFTITLE.Tables["APOS_DefaultTitle"].Rows.Count > 0)
                            {
                                cmbTitle.Text = dsDEFTITLE.Tables["APOS_DefaultTitle"].Rows[0]["Default_Title"].ToString();
                            }

                            // Gets a fresh customer series for the new customer. The empty-card
                            // path above calls the same method.
                            GETCUSTSERIES();

                            txtCustName.Text = "";
                            txtGSTIN.Text = "";
                            txtContactNo.Text = "";
                            label60.Text = "0";
                            label62.Text = "0";
                            label31.Text = "SILVER";
                            label44.Text = "";
                            // label47 is reset only when validity checking is on, matching the
                            // found-card branch.
                            if (checkmemvalidity == "Y")
                            {
                                label47.Text = "N";
                            }
                            // The new-customer radio is set again at the end, after the fields are
                            // cleared.
                            rbtnCUSTN.Checked = true;
                        }
                    }

                    // This str is a local variable, separate from the str field used by the F1
                    // shortcut. The used-point lookup runs for found, unknown and empty card
                    // numbers alike.
                    string str = "select UPoint,DAmt from APOS_USEDPoint where Card_No=@Card_No";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@Card_No", txtLCARDNO.Text.Trim());
                    dsPNTCARD = new DataSet();
                    da.Fill(dsPNTCARD, "APOS_USEDPoint");
                    if (dsPNTCARD.Tables["APOS_USEDPoint"].Rows.Count > 0)
                    {
                        upoint = dsPNTCARD.Tables["APOS_USEDPoint"].Rows[0]["UPoint"].ToString();
                        damt = dsPNTCARD.Tables["APOS_USEDPoint"].Rows[0]["DAmt"].ToString();
                    }
                    else
                    {
                        // When the card has no APOS_USEDPoint row, the rates come from the member
                        // level in label31. For an empty card number, label31 still shows the
                        // value from the previous lookup.
                        string strmpoint = "select MUPOINT,MDAMT from APOS_CustomerLevel where Member_Type=@Member_Type";
                        da = new SqlDataAdapter(strmpoint, con);
                        da.SelectCommand.Parameters.AddWithValue("@Member_Type", label31.Text);
                        dsPNTMEM = new DataSet();
                        da.Fill(dsPNTMEM, "APOS_CustomerLevel");
                        if (dsPNTMEM.Tables["APOS_CustomerLevel"].Rows.Count > 0)
                        {
                            upoint = dsPNTMEM.Tables["APOS_CustomerLevel"].Rows[0]["MUPOINT"].ToString();
                            damt = dsPNTMEM.Tables["APOS_CustomerLevel"].Rows[0]["MDAMT"].ToString();
                        }
                        else
                        {
                            // With no level row either, both rates fall back to "0.00".
                            upoint = "0.00";
                            damt = "0.00";
                        }
                    }
                    // Every pass through the member card path resets the fixed amount and the
                    // percentage. A later rbtnFixed or rbtnpercent check then starts from "0.00".
                    fdamt = "0.00";
                    perpoint = "0.00";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(),"ERROR",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block also closes the connection if an exception is thrown between
                // Open and Close in the existence check.
                con.Close();
            }
        }

        /// <summary>
        /// Fills txtPoint with a percentage chosen by the bill amount in label4. It acts only when
        /// the button becomes checked.
        /// </summary>
        private void rbtnpercent_CheckedChanged(object sender, EventArgs e)
        { 
            try
            {
                if (rbtnpercent.Checked == true)
                {
                    // With no card number the percentage is "0", and the database is not read.
                    if (string.IsNullOrEmpty(txtLCARDNO.Text.Trim()))
                    {
                        txtPoint.Text = "0";
                    }
                    else
                    {
                        txtPoint.Text = perpoint;
                        string str = "select Minimum_Value,Maximum_Value from APOS_PointCalculation";
                        da = new SqlDataAdapter(str, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Every row of APOS_PointCalculation is tested. When ranges overlap, the
                        // last matching row wins. For example, with ranges 0–1000 and 1000–5000,
                        // an amount of exactly 1000 matches both and takes the second percentage.
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            minvalue = dr["Minimum_Value"].ToString();
                            maxvalue = dr["Maximum_Value"].ToString();

                            // Both bounds are inclusive. If no range matches, perpoint keeps its
                            // previous value, which is "0.00" after a card lookup.
                            if (Convert.ToDouble(label4.Text.Trim()) >= Convert.ToDouble(minvalue) && Convert.ToDouble(label4.Text.Trim()) <= Convert.ToDouble(maxvalue))
                            {
                                string strCAL = "select Percentage from APOS_PointCalculation where Minimum_Value=@Minimum_Value and Maximum_Value=@Maximum_Value";
                                da = new SqlDataAdapter(strCAL, con);
                                da.SelectCommand.Parameters.AddWithValue("@Minimum_Value", dr["Minimum_Value"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Maximum_Value", dr["Maximum_Value"].ToString());
                                ds = new DataSet();
                                da.Fill(ds);

                                // The percentage is read again by the matched minimum and maximum.
                                // If that query returns no rows, the percentage is "0.00".
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    perpoint = ds.Tables[0].Rows[0]["Percentage"].ToString();
                                }
                                else
                                {
                                    perpoint = "0.00";
                                }
                            }
                        }
                        // The percentage is shown only when label47 is "Y". Otherwise points are
                        // "0".
                        if (label47.Text == "Y")
                        {
                            txtPoint.Text = perpoint;
                        }
                        else
                        {
                            txtPoint.Text = "0";
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // Exceptions are caught with no message, so a non-numeric label4 leaves txtPoint
                // at the value set before the loop.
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

        /// <summary>
        /// Accepts digits, control keys such as backspace, and a single decimal point. A second '.'
        /// is refused, and so are letters and the minus sign.
        /// </summary>
        private void txtPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The point test comes first so that a second '.' can be refused before the general
            // filter.
            if (e.KeyChar == '.')
            {
                if (txtPoint.Text.Contains('.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// An empty points box falls back to fdamt. Focus stays in the box with its text selected,
        /// so the user cannot leave it blank.
        /// </summary>
        private void txtPoint_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPoint.Text.Trim()))
            {
                txtPoint.Text = fdamt;
                txtPoint.Focus();
                txtPoint.Select(0, txtPoint.Text.Trim().Length);
                return;
            }

            // When label47 is "N", any typed value is replaced by fdamt on leaving.
            if (label47.Text == "N")
            {
                txtPoint.Text = fdamt;
            }
        }

        /// <summary>
        /// Applies the same filter as txtPoint: digits, control keys and one decimal point.
        /// </summary>
        private void txtDPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDPoint.Text.Contains('.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Looks up the customer code on every change and loads that customer's details and level
        /// rates.
        /// </summary>
        private void txtCustomer_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string str = "select Title,Cust_Name,Cust_EmailId,Cust_Credit,Cust_MobileNo,Cust_Identifier,Cust_TINNO,Value,Point,Member_Type,Cust_SMS from APOS_Customer where Cust_Code=@Cust_Code";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                dsCUST = new DataSet();
                da.Fill(dsCUST, "APOS_Customer");
                if (dsCUST.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    txtCustName.Text = dsCUST.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                    cmbTitle.Text = dsCUST.Tables["APOS_Customer"].Rows[0]["Title"].ToString();
                    txtGSTIN.Text = dsCUST.Tables["APOS_Customer"].Rows[0]["Cust_TINNO"].ToString();
                    txtContactNo.Text = dsCUST.Tables["APOS_Customer"].Rows[0]["Cust_MobileNo"].ToString();
                    // Writing the card number raises txtLCARDNO_TextChanged when the value
                    // differs, so the member card lookup runs inside this handler. That lookup may
                    // write txtCustomer.Text in turn, but only a changed value raises this event
                    // again.
                    txtLCARDNO.Text = dsCUST.Tables["APOS_Customer"].Rows[0]["Cust_Identifier"].ToString();
                    label60.Text = dsCUST.Tables["APOS_Customer"].Rows[0]["Value"].ToString();
                    label62.Text = dsCUST.Tables["APOS_Customer"].Rows[0]["Point"].ToString();
                    memtype = dsCUST.Tables["APOS_Customer"].Rows[0]["Member_Type"].ToString();
                    custsms = dsCUST.Tables["APOS_Customer"].Rows[0]["Cust_SMS"].ToString();
                }
                else
                {
                    // With no matching code, the on-screen fields keep their earlier contents.
                    // Only memtype and custsms are reset.
                    memtype = "";
                    custsms = "False";
                }

                // These rates are loaded after any nested card lookup, so they replace the upoint
                // and damt values it set. An unknown customer queries with an empty member type
                // instead of "SILVER".
                string strmpoint = "select MUPOINT,MDAMT from APOS_CustomerLevel where Member_Type=@Member_Type";
                da = new SqlDataAdapter(strmpoint, con);
                da.SelectCommand.Parameters.AddWithValue("@Member_Type", memtype);
                dsMPNT = new DataSet();
                da.Fill(dsMPNT, "APOS_CustomerLevel");
                if (dsMPNT.Tables["APOS_CustomerLevel"].Rows.Count > 0)
                {
                    upoint = dsMPNT.Tables["APOS_CustomerLevel"].Rows[0]["MUPOINT"].ToString();
                    damt = dsMPNT.Tables["APOS_CustomerLevel"].Rows[0]["MDAMT"].ToString();
                }
                else
                {
                    // The fallback here is "0", while the card lookup uses "0.00".
                    upoint = "0";
                    damt = "0";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
        /// Mixed mode enables every amount box and the QR check box, zeroes every amount, and
        /// clears the card and cheque numbers. Like the other mode handlers, it does not read
        /// Checked.
        /// </summary>
        private void rbtnMSMODE_CheckedChanged(object sender, EventArgs e)
        {
            // The later txtCASH.Focus call replaces this one, so cash is the box that ends up
            // focused.
            txtCARDNO.Focus();
            cmbCardType.Enabled = true;
            txtCARDNO.Enabled = true;
            txtCHEQUENO.Enabled = true;
            txtCASH.Enabled = true;
            txtCBCARD.Enabled = true;
            txtCHEQUE.Enabled = true;
            txtLCARD.Enabled = true;
            txtBTRANSFER.Enabled = true;
            txtPAYTM.Enabled = true;
            txtUPI.Enabled = true;
            txtGPay.Enabled = true;
            txtPhonePe.Enabled = true;
            txtCREDIT.Enabled = true;
            chkPaymentQR.Enabled = true;

            // Each assignment can raise that box's TextChanged handler and recalculate txtCREDIT
            // using the values of boxes not yet reset.
            txtCASH.Text = "0";
            txtCBCARD.Text = "0";
            txtCHEQUE.Text = "0";
            txtLCARD.Text = "0";
            txtBTRANSFER.Text = "0";
            txtPAYTM.Text = "0";
            txtUPI.Text = "0";
            txtGPay.Text = "0";
            txtPhonePe.Text = "0";
            // txtCREDIT is set last, so any balance worked out by the handlers above is replaced
            // by "0" until the next amount edit.
            txtCREDIT.Text = "0";
            txtCARDNO.Text = "";
            txtCHEQUENO.Text = "";
            txtCASH.Focus();
        }

        /// <summary>
        /// PAYTM mode locks the same inputs as cash mode, enables the QR check box and focuses
        /// txtTENDER.
        /// </summary>
        private void rbtnPAYTM_CheckedChanged(object sender, EventArgs e)
        {
            cmbCardType.Enabled = false;
            txtCARDNO.Enabled = false;
            txtCHEQUENO.Enabled = false;
            txtCARDNO.Text = "";
            txtCHEQUENO.Text = "";
            txtCASH.Enabled = false;
            txtCBCARD.Enabled = false;
            txtCHEQUE.Enabled = false;
            txtLCARD.Enabled = false;
            txtBTRANSFER.Enabled = false;
            txtPAYTM.Enabled = false;
            txtUPI.Enabled = false;
            txtGPay.Enabled = false;
            txtPhonePe.Enabled = false;
            txtCREDIT.Enabled = false;
            chkPaymentQR.Enabled = true;
            txtTENDER.Focus();
        }

        /// <summary>
        /// Amount boxes use the same rule as txtPoint: digits, control keys and one decimal point.
        /// </summary>
        private void txtCASH_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCASH.Text.Contains('.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtCASH_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCASH.Text.Trim()))
            {
                txtCASH.Text = "0";
            }
        }

        /// <summary>
        /// Card amount uses the same one-point numeric filter.
        /// </summary>
        private void txtCBCARD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCBCARD.Text.Contains('.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// An empty card amount becomes "0" for the same reason as the cash box.
        /// </summary>
        private void txtCBCARD_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCBCARD.Text.Trim()))
            {
                txtCBCARD.Text = "0";
            }
        }

        /// <summary>
        /// Cheque amount uses the same one-point numeric filter.
        /// </summary>
        private void txtCHEQUE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCHEQUE.Text.Contains('.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// An empty cheque amount becomes "0" on leaving.
        /// </summary>
        private void txtCHEQUE_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCHEQUE.Text.Trim()))
            {
                txtCHEQUE.Text = "0";
            }
        }

        /// <summary>
        /// Loyalty amount uses the same one-point numeric filter.
        /// </summary>
        private void txtLCARD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtLCARD.Text.Contains('.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// An empty loyalty amount becomes "0" on leaving.
        /// </summary>
        private void txtLCARD_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLCARD.Text.Trim()))
            {
                txtLCARD.Text = "0";
            }
        }

        /// <summary>
        /// PAYTM amount uses the same one-point numeric filter.
        /// </summary>
        private void txtPAYTM_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPAYTM.Text.Contains('.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// An empty PAYTM amount becomes "0" on leaving.
        /// </summary>
        private void txtPAYTM_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPAYTM.Text.Trim()))
            {
                txtPAYTM.Text = "0";
            }
        }

        /// <summary>
        /// Bank transfer amount uses the same one-point numeric filter.
        /// </summary>
        private void txtBTRANSFER_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtBTRANSFER.Text.Contains('.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// An empty bank transfer amount becomes "0" on leaving.
        /// </summary>
        private void txtBTRANSFER_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBTRANSFER.Text.Trim()))
            {
                txtBTRANSFER.Text = "0";
            }
        }

        /// <summary>
        /// Every key is marked handled, backspace included, so typing cannot change the credit box.
        /// Its value is set only by the recalculating handlers and by mixed mode.
        /// </summary>
        private void txtCREDIT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// An empty credit box becomes "0" on leaving.
        /// </summary>
        private void txtCREDIT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCREDIT.Text.Trim()))
            {
                txtCREDIT.Text = "0";
            }
        }

        /// <summary>
        /// Recalculates the balance left on credit: label43 minus all nine other amount boxes,
        /// formatted to two decimals.
        /// </summary>
        private void txtCASH_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty cash box is treated as zero by leaving its term out, rather than
                // parsing "" and failing.
                if (string.IsNullOrEmpty(txtCASH.Text.Trim()))
                {
                    txtCREDIT.Text = (Convert.ToDouble(label43.Text.Trim()) - Convert.ToDouble(txtCHEQUE.Text.Trim()) - Convert.ToDouble(txtCBCARD.Text.Trim()) - Convert.ToDouble(txtLCARD.Text.Trim()) - Convert.ToDouble(txtBTRANSFER.Text.Trim()) - Convert.ToDouble(txtPAYTM.Text.Trim()) - Convert.ToDouble(txtUPI.Text.Trim()) - Convert.ToDouble(txtGPay.Text.Trim()) - Convert.ToDouble(txtPhonePe.Text.Trim())).ToString("0.00");
                }
                else
                {
                    // Example: label43 1000, cash 600, card 250 and the rest 0 give "150.00". A
                    // cash amount of 1200 gives "-200.00", because a negative balance is not
                    // blocked.
                    txtCREDIT.Text = (Convert.ToDouble(label43.Text.Trim()) - Convert.ToDouble(txtCASH.Text.Trim()) - Convert.ToDouble(txtCHEQUE.Text.Trim()) - Convert.ToDouble(txtCBCARD.Text.Trim()) - Convert.ToDouble(txtLCARD.Text.Trim()) - Convert.ToDouble(txtBTRANSFER.Text.Trim()) - Convert.ToDouble(txtPAYTM.Text.Trim()) - Convert.ToDouble(txtUPI.Text.Trim()) - Convert.ToDouble(txtGPay.Text.Trim()) - Convert.ToDouble(txtPhonePe.Text.Trim())).ToString("0.00");
                }
            }
            catch (Exception ex)
            {
                // If any other box is empty or holds only ".", the parse throws. The exception is
                // dropped, and txtCREDIT keeps its previous value.
                ex.ToString();
            }
        }

        /// <summary>
        /// Same balance rule as the cash handler, with the card term left out when the card box is
        /// empty.
        /// </summary>
        private void txtCBCARD_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The nine terms here are the same as in the cash handler's full formula minus
                // txtCBCARD.
                if (string.IsNullOrEmpty(txtCBCARD.Text.Trim()))
                {
                    txtCREDIT.Text = (Convert.ToDouble(label43.Text.Trim()) - Convert.ToDouble(txtCASH.Text.Trim()) - Convert.ToDouble(txtCHEQUE.Text.Trim()) - Convert.ToDouble(txtLCARD.Text.Trim()) - Convert.ToDouble(txtBTRANSFER.Text.Trim()) - Convert.ToDouble(txtPAYTM.Text.Trim()) - Convert.ToDouble(txtUPI.Text.Trim()) - Convert.ToDouble(txtGPay.Text.Trim()) - Convert.ToDouble(txtPhonePe.Text.Trim())).ToString("0.00");
                }
                else
                {
                    txtCREDIT.Text = (Convert.ToDouble(label43.Text.Trim()) - Convert.ToDouble(txtCASH.Text.Trim()) - Convert.ToDouble(txtCHEQUE.Text.Trim()) - Convert.ToDouble(txtCBCARD.Text.Trim()) - Convert.ToDouble(txtLCARD.Text.Trim()) - Convert.ToDouble(txtBTRANSFER.Text.Trim()) - Convert.ToDouble(txtPAYTM.Text.Trim()) - Convert.ToDouble(txtUPI.Text.Trim()) - Convert.ToDouble(txtGPay.Text.Trim()) - Convert.ToDouble(txtPhonePe.Text.Trim())).ToString("0.00");
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Same balance rule, with the cheque term left out when the cheque box is empty.
        /// </summary>
        private void txtCHEQUE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty cheque box gives the same result as a cheque amount of 0.
                if (string.IsNullOrEmpty(txtCHEQUE.Text.Trim()))
                {
                    txtCREDIT.Text = (Convert.ToDouble(label43.Text.Trim()) - Convert.ToDouble(txtCASH.Text.Trim()) - Convert.ToDouble(txtCBCARD.Text.Trim()) - Convert.ToDouble(txtLCARD.Text.Trim()) - Convert.ToDouble(txtBTRANSFER.Text.Trim()) - Convert.ToDouble(txtPAYTM.Text.Trim()) - Convert.ToDouble(txtUPI.Text.Trim()) - Convert.ToDouble(txtGPay.Text.Trim()) - Convert.ToDouble(txtPhonePe.Text.Trim())).ToString("0.00");
                }
                else
                {
                    txtCREDIT.Text = (Convert.ToDouble(label43.Text.Trim()) - Convert.ToDouble(txtCASH.Text.Trim()) - Convert.ToDouble(txtCHEQUE.Text.Trim()) - Convert.ToDouble(txtCBCARD.Text.Trim()) - Convert.ToDouble(txtLCARD.Text.Trim()) - Convert.ToDouble(txtBTRANSFER.Text.Trim()) - Convert.ToDouble(txtPAYTM.Text.Trim()) - Convert.ToDouble(txtUPI.Text.Trim()) - Convert.ToDouble(txtGPay.Text.Trim()) - Convert.ToDouble(txtPhonePe.Text.Trim())).ToString("0.00");
                }
            }
            catch (Exception ex)
            {
                // As in the other recalculating handlers, a parse failure leaves txtCREDIT
                // unchanged.
                ex.ToString();
            }
        }
    }
}
