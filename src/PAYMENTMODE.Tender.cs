/*
 * Runs the final tender step of a payment form. The tender handler validates the inputs and maps
 * the checked payment radio button onto a mode label plus twelve per-mode amount strings. It then
 * updates or inserts the customer through the CUSTOMERRECORD stored procedure and hands everything
 * to an owner form's GetPMODE, chosen by gtext. State travels through form-level fields such as
 * settmode, totalpoint, custtype and custsms, and GETSSMS reads fields the tender handler assigns.
 * The shared connection con is opened and closed around each command, and the remaining handlers
 * lock title entry, toggle payment inputs, open a QR form and filter keystrokes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using POS.Class;


namespace POS
{
    public partial class PAYMENTMODE : Form
    {
        /// <summary>
        /// Validates the payment inputs, resolves the payment mode into settmode and the amount
        /// fields, records the customer, then passes all values to the owner form and closes. Any
        /// exception is shown in a message box. The finally block re-enables the tender button and
        /// closes con, so early returns and failures both leave the button usable.
        /// </summary>
        private void btnTENDER_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The patterns are rebuilt from the current cbcardnolen and mobnolength values on
                // each click. In rgstin the first group accepts a two-digit prefix from 01 to 37
                // (01–09, 10–29, 30–37); the GSTIN check below goes through ValidateGSTIN.
                rgstin = new Regex(@"^([0]{1}[1-9]{1}|[1-2]{1}[0-9]{1}|[3]{1}[0-7]{1})([a-zA-Z]{5}[0-9]{4}[a-zA-Z]{1}[1-9a-zA-Z]{1}[zZ]{1}[0-9a-zA-Z]{1})+$");
                // With cbcardnolen = 16 the pattern becomes ^\d{16}$, so only exactly sixteen
                // digits match; fifteen digits, or sixteen with a space, fail.
                rcbcardlen = new Regex(@"^\d{" + cbcardnolen + @"}$"); //card no. validate
                rnumber = new Regex(@"^\d{" + mobnolength + @"}$"); //Mobile No. validate

                // Order type is required whatever the payment mode. Each failed check shows a
                // message, focuses the control and returns before any tender field is assigned.
                if (string.IsNullOrEmpty(cmbORDERTYPE.Text.Trim()))
                {
                    MessageBox.Show("ORDER TYPE SHOULDN'T EMPTY");
                    cmbORDERTYPE.Focus();
                    return;
                }

                // A contact number is optional, but when present it must be exactly mobnolength
                // digits; with mobnolength = 10, "98765 43210" fails because of the space.
                if (!string.IsNullOrEmpty(txtContactNo.Text.Trim()) && !rnumber.IsMatch(txtContactNo.Text.Trim()))
                {
                    MessageBox.Show("Please Enter Correct Mobile No.("+mobnolength+" digit)");
                    txtContactNo.Focus();
                    return;
                }

                // A B2B invoice cannot go through without a GSTIN; the hint appears as a tooltip
                // on the textbox rather than a message box.
                if (cmbInvType.Text.Trim().Equals("B2B") && string.IsNullOrEmpty(txtGSTIN.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter GSTIN No.", txtGSTIN);
                    txtGSTIN.Focus();
                    return;
                }
                //GSTIN NO validation
                if (!ValidateGSTIN(txtGSTIN.Text.Trim()))
                {
                    MessageBox.Show("Please Enter Correct GSTIN No.");
                    txtGSTIN.Focus();
                    txtGSTIN.SelectAll();
                    return;
                }

                // The card number length is checked whenever the box has text, regardless of the
                // selected mode. The GPay and PhonePe radio handlers below clear txtCARDNO, so a
                // leftover number does not block those tenders.
                if (!string.IsNullOrEmpty(txtCARDNO.Text.Trim()) && !rcbcardlen.IsMatch(txtCARDNO.Text.Trim()))
                {
                    MessageBox.Show("Cr./Db. Card No. Length Should be " + cbcardnolen + " digit");
                    txtCARDNO.Focus();
                    return;
                }

                // The D.P. mobile number reuses rnumber, so it follows the same mobnolength rule
                // as the contact number.
                if (!string.IsNullOrEmpty(txtDPMobileNo.Text.Trim()) && !rnumber.IsMatch(txtDPMobileNo.Text.Trim()))
                {
                    MessageBox.Show("Please Enter Correct Mobile No.(D.P.)("+mobnolength+" digit)");
                    txtDPMobileNo.Focus();
                    return;
                }

                // From here the button stays disabled until the finally block, covering the mode
                // mapping, the customer writes and the hand-off to the owner.
                btnTENDER.Enabled = false;

                // Each single-mode branch sets settmode to a label, copies the amount shown in
                // label43 into that mode's field and sets every other amount field to "0.00". For
                // example, with label43 showing 850.00 and UPI checked, gupi is "850.00" and the
                // other eleven are "0.00". Every branch, including the split-mode one, carries
                // lcardno from txtLCARDNO.
                if (rbtnCASH.Checked)
                {
                    settmode = "Cash";
                    chequeno = "";
                    lcardno = txtLCARDNO.Text.Trim();
                    cardno = "";
                    gcash = label43.Text.Trim();
                    gcbcard = "0.00";
                    gbtransfer = "0.00";
                    gcheque = "0.00";
                    glcard = "0.00";
                    gpaytm = "0.00";
                    gupi = "0.00";
                    ggpay = "0.00";
                    gphonepe = "0.00";
                    gcredit = "0.00";
                    gzomato = "0.00";
                    gswiggy = "0.00";
                }
                else if (rbtnCHEQUE.Checked)
                {
                    settmode = "Cheque";
                    // A cheque number is optional; both arms keep the loyalty card number and
                    // blank the card number.
                    if (string.IsNullOrEmpty(txtCHEQUENO.Text.Trim()))
                    {
                        chequeno = "";
                        lcardno = txtLCARDNO.Text.Trim();
                        cardno = "";
                    }
                    else
                    {
                        chequeno = txtCHEQUENO.Text.Trim();
                        lcardno = txtLCARDNO.Text.Trim();
                        cardno = "";
                    }

                    gcash = "0.00";
                    gcbcard = "0.00";
                    gbtransfer = "0.00";
                    gcheque = label43.Text.Trim();
                    glcard = "0.00";
                    gpaytm = "0.00";
                    gupi = "0.00";
                    ggpay = "0.00";
                    gphonepe = "0.00";
                    gcredit = "0.00";
                    gzomato = "0.00";
                    gswiggy = "0.00";
                }
                else if (rbtnCARD.Checked)
                {
                    settmode = "Credit/Debit Card";
                    // The card number is stored only when entered, and it has already passed the
                    // length check above.
                    if (string.IsNullOrEmpty(txtCARDNO.Text.Trim()))
                    {
                        cardno = "";
                        chequeno = "";
                        lcardno = txtLCARDNO.Text.Trim();
                    }
                    else
                    {
                        cardno = txtCARDNO.Text.Trim();
                        lcardno = txtLCARDNO.Text.Trim();
                    }
                    chequeno = "";

                    lcardno = txtLCARDNO.Text.Trim();
                    gcash = "0.00";
                    gcbcard = label43.Text.Trim();
                    gbtransfer = "0.00";
                    gcheque = "0.00";
                    glcard = "0.00";
                    gpaytm = "0.00";
                    gupi = "0.00";
                    ggpay = "0.00";
                    gphonepe = "0.00";
                    gcredit = "0.00";
                    gzomato = "0.00";
                    gswiggy = "0.00";
                }
                else if (rbtnLOYALTYCARD.Checked)
                {
                    // Loyalty mode cannot be tendered without a card number. This return comes
                    // after the tender button was disabled, and the finally block re-enables it.
                    if (string.IsNullOrEmpty(txtLCARDNO.Text.Trim()))
                    {
                        MessageBox.Show("LOYALTY CARD NO. SHOULDN'T EMPTY");
                        return;
                    }
                    settmode = "Loyalty Card";
                    if (string.IsNullOrEmpty(txtLCARDNO.Text.Trim()))
                    {
                        lcardno = txtLCARDNO.Text.Trim();
                        chequeno = "";
                        cardno = "";

                    }
                    else
                    {
                        lcardno = txtLCARDNO.Text.Trim();
                        chequeno = "";
                        cardno = "";
                    }

                    gcash = "0.00";
                    gcbcard = "0.00";
                    gbtransfer = "0.00";
                    gcheque = "0.00";
                    // The full amount is charged to the loyalty card; glcard is later subtracted
                    // from the label60 value to compute loyalityvalue.
                    glcard = label43.Text.Trim();
                    gpaytm = "0.00";
                    gupi = "0.00";
                    ggpay = "0.00";
                    gphonepe = "0.00";
                    gcredit = "0.00";
                    gzomato = "0.00";
                    gswiggy = "0.00";
                }
                else if (rbtnBANKTRANSFER.Checked)
                {
                    settmode = "Bank Transfer";
                    chequeno = "";
                    lcardno = txtLCARDNO.Text.Trim();
                    cardno = "";
                    gcash = "0.00";
                    gcbcard = "0.00";
                    gbtransfer = label43.Text.Trim();
                    gcheque = "0.00";
                    glcard = "0.00";
                    gpaytm = "0.00";
                    gupi = "0.00";
                    ggpay = "0.00";
                    gphonepe = "0.00";
                    gcredit = "0.00";
                    gzomato = "0.00";
                    gswiggy = "0.00";
                }
                else if (rbtnPAYTM.Checked)
                {
                    settmode = "PAYTM";
                    chequeno = "";
                    lcardno = txtLCARDNO.Text.Trim();
                    cardno = "";
                    gcash = "0.00";
                    gcbcard = "0.00";
                    gbtransfer = "0.00";
                    gcheque = "0.00";
                    glcard = "0.00";
                    gpaytm = label43.Text.Trim();
                    gupi = "0.00";
                    ggpay = "0.00";
                    gphonepe = "0.00";
                    gcredit = "0.00";
                    gzomato = "0.00";
                    gswiggy = "0.00";
                }
                else if (rbtnUPI.Checked)
                {
                    settmode = "UPI";
                    chequeno = "";
                    lcardno = txtLCARDNO.Text.Trim();
                    cardno = "";
                    gcash = "0.00";
                    gcbcard = "0.00";
                    gbtransfer = "0.00";
                    gcheque = "0.00";
                    glcard = "0.00";
                    gpaytm = "0.00";
                    gupi = label43.Text.Trim();
                    ggpay = "0.00";
                    gphonepe = "0.00";
                    gcredit = "0.00";
                    gzomato = "0.00";
                    gswiggy = "0.00";
                }
                else if (rbtnGPay.Checked)
                {
                    settmode = "GPay";
                    chequeno = "";
                    lcardno = txtLCARDNO.Text.Trim();
                    cardno = "";
                    gcash = "0.00";
                    gcbcard = "0.00";
                    gbtransfer = "0.00";
                    gcheque = "0.00";
                    glcard = "0.00";
                    gpaytm = "0.00";
                    gupi = "0.00";
                    ggpay = label43.Text.Trim();
                    gphonepe = "0.00";
                    gcredit = "0.00";
                    gzomato = "0.00";
                    gswiggy = "0.00";
                }
                else if (rbtnPHONEPE.Checked)
                {
                    settmode = "PhonePe";
                    chequeno = "";
                    lcardno = txtLCARDNO.Text.Trim();
                    cardno = "";
                    gcash = "0.00";
                    gcbcard = "0.00";
                    gbtransfer = "0.00";
                    gcheque = "0.00";
                    glcard = "0.00";
                    gpaytm = "0.00";
                    gupi = "0.00";
                    ggpay = "0.00";
                    gphonepe = label43.Text.Trim();
                    gcredit = "0.00";
                    gzomato = "0.00";
                    gswiggy = "0.00";
                }
                else if (rbtnZOMATO.Checked)
                {
                    settmode = "Zomato";
                    chequeno = "";
                    lcardno = txtLCARDNO.Text.Trim();
                    cardno = "";
                    gcash = "0.00";
                    gcbcard = "0.00";
                    gbtransfer = "0.00";
                    gcheque = "0.00";
                    glcard = "0.00";
                    gpaytm = "0.00";
                    gupi = "0.00";
                    ggpay = "0.00";
                    gphonepe = "0.00";
                    gcredit = "0.00";
                    gzomato = label43.Text.Trim();
                    gswiggy = "0.00";
                }
                else if (rbtnSWIGGY.Checked)
                {
                    settmode = "Swiggy";
                    chequeno = "";
                    lcardno = txtLCARDNO.Text.Trim();
                    cardno = "";
                    gcash = "0.00";
                    gcbcard = "0.00";
                    gbtransfer = "0.00";
                    gcheque = "0.00";
                    glcard = "0.00";
                    gpaytm = "0.00";
                    gupi = "0.00";
                    ggpay = "0.00";
                    gphonepe = "0.00";
                    gcredit = "0.00";
                    gzomato = "0.00";
                    gswiggy = label43.Text.Trim();
                }
                else if (rbtnCREDIT.Checked)
                {
                    settmode = "Credit";
                    chequeno = "";
                    lcardno = txtLCARDNO.Text.Trim();
                    cardno = "";
                    gcash = "0.00";
                    gcbcard = "0.00";
                    gbtransfer = "0.00";
                    gcheque = "0.00";
                    glcard = "0.00";
                    gpaytm = "0.00";
                    gupi = "0.00";
                    ggpay = "0.00";
                    gphonepe = "0.00";
                    gzomato = "0.00";
                    gswiggy = "0.00";
                    gcredit = label43.Text.Trim();
                }
                else
                {
                    settmode = "MS Mode";
                    chequeno = txtCHEQUENO.Text.Trim();
                    lcardno = txtLCARDNO.Text.Trim();
                    cardno = txtCARDNO.Text.Trim();

                    gcash = txtCASH.Text.Trim();
                    gcbcard = txtCBCARD.Text.Trim();
                    gbtransfer = txtBTRANSFER.Text.Trim();
                    gcheque = txtCHEQUE.Text.Trim();
                    glcard = txtLCARD.Text.Trim();
                    gpaytm = txtPAYTM.Text.Trim();
                    gupi = txtUPI.Text.Trim();
                    ggpay = txtGPay.Text.Trim();
                    gphonepe = txtPhonePe.Text.Trim();
                    gcredit = txtCREDIT.Text.Trim();
                    gzomato = "0.00";
                    gswiggy = "0.00";
                }


                // An empty tender field forces both tender and balance to "0"; otherwise
                // txtBALANCE is taken as shown, with no recalculation here.
                if (string.IsNullOrEmpty(txtTENDER.Text.Trim()))
                {
                    tenderamt = "0";
                    balanceamt = "0";
                }
                else
                {
                    tenderamt = txtTENDER.Text.Trim();
                    balanceamt = txtBALANCE.Text.Trim();
                }

                chktkn = chkTOKEN.Checked ? "Y" : "N";

                // Both calls run before the customer parameters are built from totalpoint,
                // currpoint and smemtype, and before those fields go to GetPMODE. Any values they
                // assign to those fields are therefore the ones stored and passed on.
                POINTCALCULATE();
                //Membership Check
                MCCHECK();

                // The customer and order details are copied into form fields. GetPMODE receives
                // these fields, and GETSSMS reads gcntno and gcname from them.
                gccode = txtCustomer.Text.Trim();
                gcname = txtCustName.Text.Trim();
                gcntno = txtContactNo.Text.Trim();
                ordertype = cmbORDERTYPE.Text.Trim();
                invoiceType = cmbInvType.Text.Trim();
                dpmobileno = txtDPMobileNo.Text.Trim();
                dccardname = cmbCardType.Text.Trim();
                coucode = txtCOUCODE.Text.Trim();
                couamt = txtCOUAMT.Text.Trim();
                validmember = label47.Text;
                // loyalityvalue is the label60 value minus what this bill charges to the loyalty
                // card. For example, label60 "500.00" with glcard "120.00" gives "380.00". In any
                // other single mode glcard is "0.00", so the value is unchanged, and an empty
                // label60 gives "0.00".
                if (string.IsNullOrEmpty(label60.Text.Trim()))
                    loyalityvalue = "0.00";
                else
                    loyalityvalue = (Convert.ToDouble(label60.Text.Trim()) - Convert.ToDouble(glcard)).ToString("0.00");

                //Update Customer Details
                if (rbtnCUSTM.Checked)
                {
                    // For an existing customer exactly one of the two update actions runs, chosen
                    // by chkExtraInfo. Both send loyalityvalue and the points, and both set
                    // custtype to "O".
                    if (!chkExtraInfo.Checked)
                    {
                        // CUSTOMERRECORD serves all four customer actions here, and @Action
                        // selects which one the procedure performs.
                        cmd = new SqlCommand("CUSTOMERRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "CUSTUPDATE");
                        cmd.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                        cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtCustName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_TINNO", txtGSTIN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Member_Type", smemtype);
                        cmd.Parameters.AddWithValue("@Value", loyalityvalue);
                        cmd.Parameters.AddWithValue("@Point", totalpoint);
                        cmd.Parameters.AddWithValue("@PreviousPoint", currpoint);
                        // con is opened only for this command and closed right after; if
                        // ExecuteNonQuery throws, the handler's finally block closes it.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        custtype = "O";
                    }

                    if (chkExtraInfo.Checked)
                    {
                        cmd = new SqlCommand("CUSTOMERRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "CUSTEXTRAUPDATE");
                        cmd.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                        cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtCustName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_TINNO", txtGSTIN.Text.Trim());
                        //Date of Birth
                        cmd.Parameters.AddWithValue("@Cust_DOBTYPE", checkYES.Checked ? "YES" : "NO");
                        if (checkYES.Checked)
                        {
                            // Convert.ToDateTime parses the picker text with the current culture;
                            // text it cannot parse throws FormatException, which the handler's
                            // catch reports.
                            cmd.Parameters.AddWithValue("@Cust_DOB", Convert.ToDateTime(dateDOB.Text));
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Cust_DOB", DBNull.Value);
                        }
                        //Gender
                        cmd.Parameters.AddWithValue("@Cust_Gender", rbtnM.Checked ? "M" : "F");
                        //Marital Status
                        cmd.Parameters.AddWithValue("@Marital_Status", cmbMaritalStatus.Text.Trim());
                        //Spouse Name
                        cmd.Parameters.AddWithValue("@Cust_SpouseName", txtSpouseName.Text.Trim());
                        //Spouse Date of Birth
                        if (cmbMaritalStatus.Text.Trim() == "Married")
                        {
                            // The spouse birth date and marriage date are sent only when the
                            // marital status is exactly "Married" (a case-sensitive comparison).
                            // Any other status, including an empty one, sends DBNull for both.
                            cmd.Parameters.AddWithValue("@Cust_SpouseDOB", Convert.ToDateTime(dateSDOB.Text));
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Cust_SpouseDOB", DBNull.Value);
                        }
                        //Marriage Date
                        if (cmbMaritalStatus.Text.Trim() == "Married")
                        {
                            cmd.Parameters.AddWithValue("@Cust_MarriageDate", Convert.ToDateTime(dateMARRIAGE.Text));
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Cust_MarriageDate", DBNull.Value);
                        }
                        cmd.Parameters.AddWithValue("@Member_Type", smemtype);
                        cmd.Parameters.AddWithValue("@Value", loyalityvalue);
                        cmd.Parameters.AddWithValue("@Point", totalpoint);
                        cmd.Parameters.AddWithValue("@PreviousPoint", currpoint);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        custtype = "O";
                    }
                }

                //Insert New Customer Details
                if (rbtnCUSTN.Checked && scatbill == "Y")
                {
                    // New customers are inserted only when rbtnCUSTN is checked and scatbill is
                    // "Y". With ftmpnt "N" the points are reset to "0.00" before the insert, and
                    // that zeroed totalpoint is also what GetPMODE receives.
                    if (ftmpnt == "N")
                    {
                        totalpoint = "0.00";
                    }

                    // GETCUSTCURRSERIES runs before either insert builds its parameters, and both
                    // inserts read txtCustomer for the customer code.
                    GETCUSTCURRSERIES();

                    // The insert mirrors the update split: plain CUSTINSERT or CUSTEXTRAINSERT by
                    // chkExtraInfo. New records start as member type SILVER, with zero value and
                    // previous value, DefCust "N" and zero due days. Both set custtype to "N" and
                    // custsms to "True", the flag GETSSMS requires before recording a message.
                    if (!chkExtraInfo.Checked)
                    {
                        cmd = new SqlCommand("CUSTOMERRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "CUSTINSERT");
                        cmd.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Source", "D - Direct");
                        cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtCustName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_MobileNo", txtContactNo.Text.Trim());
                        // The loyalty card number typed on this form is stored as the customer
                        // identifier.
                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtLCARDNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_TINNO", txtGSTIN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_DOBTYPE", "NO");
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@Member_Type", "SILVER");
                        cmd.Parameters.AddWithValue("@Value", "0.00");
                        cmd.Parameters.AddWithValue("@Point", totalpoint);
                        cmd.Parameters.AddWithValue("@Previous_Value", "0.00");
                        cmd.Parameters.AddWithValue("@DefCust", "N");
                        cmd.Parameters.AddWithValue("@DueDays", 0);
                        //Basic, Default,Compulsory fields
                        cmd.Parameters.AddWithValue("@Cust_SMS", 1);
                        cmd.Parameters.AddWithValue("@Cust_PMBNo", 1);
                        cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        custtype = "N";
                        custsms = "True";
                    }

                    if (chkExtraInfo.Checked)
                    {
                        cmd = new SqlCommand("CUSTOMERRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "CUSTEXTRAINSERT");
                        cmd.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Source", "D - Direct");
                        cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Name", txtCustName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_MobileNo", txtContactNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtLCARDNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_TINNO", txtGSTIN.Text.Trim());
                        //Date of Birth
                        cmd.Parameters.AddWithValue("@Cust_DOBTYPE", checkYES.Checked ? "YES" : "NO");
                        if (checkYES.Checked)
                        {
                            cmd.Parameters.AddWithValue("@Cust_DOB", Convert.ToDateTime(dateDOB.Text));
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Cust_DOB", DBNull.Value);
                        }
                        //Gender
                        cmd.Parameters.AddWithValue("@Cust_Gender", rbtnM.Checked ? "M":"F");
                        //Marital Status
                        cmd.Parameters.AddWithValue("@Marital_Status", cmbMaritalStatus.Text.Trim());
                        //Spouse Name
                        cmd.Parameters.AddWithValue("@Cust_SpouseName", txtSpouseName.Text.Trim());
                        //Spouse Date of Birth
                        if (cmbMaritalStatus.Text.Trim() == "Married")
                        {
                            cmd.Parameters.AddWithValue("@Cust_SpouseDOB", Convert.ToDateTime(dateSDOB.Text));
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Cust_SpouseDOB", DBNull.Value);
                        }
                        //Marriage Date
                        if (cmbMaritalStatus.Text.Trim() == "Married")
                        {
                            cmd.Parameters.AddWithValue("@Cust_MarriageDate", Convert.ToDateTime(dateMARRIAGE.Text));
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue("@Cust_MarriageDate", DBNull.Value);
                        }

                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@Member_Type", "SILVER");
                        cmd.Parameters.AddWithValue("@Value", "0.00");
                        cmd.Parameters.AddWithValue("@Point", totalpoint);
                        cmd.Parameters.AddWithValue("@Previous_Value", "0.00");
                        cmd.Parameters.AddWithValue("@DefCust", "N");
                        cmd.Parameters.AddWithValue("@DueDays", 0);
                        //Basic, Default,Compulsory fields
                        cmd.Parameters.AddWithValue("@Cust_SMS", 1);
                        cmd.Parameters.AddWithValue("@Cust_PMBNo", 1);
                        cmd.Parameters.AddWithValue("@Cust_Status", "Active");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        custtype = "N";
                        custsms = "True";
                    }

                }

                // datebilltext takes the bill date picker's text only when sdob is "True";
                // otherwise the date field value is used.
                datebilltext = sdob == "True" ? dateBILL.Text : date;

                    // gtext selects the owner that receives the values: "ST" uses ownerForm and
                    // "STT" uses ownerForm1. Both calls pass the same arguments in the same order,
                    // replace empty service-charge fields with "0.00" and convert the rounding
                    // value to text. If gtext is neither, nothing is handed over and the form
                    // stays open.
                    if (gtext == "ST")
                    {
                        ownerForm.GetPMODE(invoiceType, ordertype, datebilltext, settmode, lcardno, cardno, chequeno, gcash, gcbcard, gbtransfer, gcheque, glcard, gpaytm, gupi, ggpay, gphonepe, gzomato, gswiggy, gcredit, gccode, gcname, gcntno, tenderamt, balanceamt, chktkn, currpoint, totalpoint, getpntdisc, pdiscount, calpointamt, calpoint, labelemp, labelempname, dpmobileno, dccardname, getactamt, coucode, couamt, getcoudisc, pointtype, point, pdiscount, upoint, damt, custtype, custsms, validmember, String.IsNullOrEmpty(txtSERVICECHARGEPER.Text.Trim().ToString()) ? "0.00" : txtSERVICECHARGEPER.Text.Trim().ToString(), String.IsNullOrEmpty(txtSERVICECHARGEAMT.Text.Trim().ToString()) ? "0.00" : txtSERVICECHARGEAMT.Text.Trim().ToString(), getroundsamtValue.ToString(), txtREMARK.Text.Trim().ToString());
                        // The owner is re-enabled before this form closes, and focus returns to
                        // the owner's description box.
                        ownerForm.Enabled = true;
                        ownerForm.txtDescription.Focus();
                        this.Close();
                    }

                if (gtext == "STT")
                {
                    ownerForm1.GetPMODE(invoiceType, ordertype, datebilltext, settmode, lcardno, cardno, chequeno, gcash, gcbcard, gbtransfer, gcheque, glcard, gpaytm, gupi, ggpay, gphonepe, gzomato, gswiggy, gcredit, gccode, gcname, gcntno, tenderamt, balanceamt, chktkn, currpoint, totalpoint, getpntdisc, pdiscount, calpointamt, calpoint, labelemp, labelempname, dpmobileno, dccardname, getactamt, coucode, couamt, getcoudisc, pointtype, point, pdiscount, upoint, damt, custtype, custsms, validmember, String.IsNullOrEmpty(txtSERVICECHARGEPER.Text.Trim().ToString()) ? "0.00" : txtSERVICECHARGEPER.Text.Trim().ToString(), String.IsNullOrEmpty(txtSERVICECHARGEAMT.Text.Trim().ToString()) ? "0.00" : txtSERVICECHARGEAMT.Text.Trim().ToString(), getroundsamtValue.ToString(), txtREMARK.Text.Trim().ToString());
                    ownerForm1.Enabled = true;
                    ownerForm1.txtDescription.Focus();
                    this.Close();
                }

            }
            catch (SqlException m)
            {
                // Database errors and all other errors are shown as a plain message; nothing in
                // either catch undoes a customer write that already ran.
                MessageBox.Show(m.Message);
            }
            catch (Exception me)
            {
                MessageBox.Show(me.Message);
            }
            finally
            {
                // This runs on every exit path, including the validation returns, so the button
                // does not stay disabled. Closing con here covers an exception thrown between Open
                // and Close.
                btnTENDER.Enabled = true;
                con.Close();
            }
        }


        /// <summary>
        /// Records a customer message after a bill, and for point messages also sends it. Nothing
        /// happens unless gcntno has a number and custsms is "True"; both branches also need a
        /// loyalty card number in txtLCARDNO. pntsms chooses the message: "Y" records and sends the
        /// point message, "N" only records a shorter one, and any other value does neither.
        /// </summary>
        private void GETSSMS()
        {
            try
            {
                if (!string.IsNullOrEmpty(gcntno) && custsms=="True")
                {
                    //POINT SMS
                    if (pntsms == "Y" && !string.IsNullOrEmpty(txtLCARDNO.Text.Trim()))
                    {
                        //Membership SMS
                        smsg = firm + "\n\n" + "DEAR " + gcname + ", " + "YOUR CARD NO IS " + txtLCARDNO.Text.Trim() + "." + " " + "YOUR TOTAL POINT IS " + totalpoint + "." + " THANKS FOR VISIT HERE & TRUSTING US ENJOY SHOPPING!";

                        //SMS Recording
                        cmd = new SqlCommand("PNTSMSRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@MobileNo", gcntno);
                        cmd.Parameters.AddWithValue("@smstext", smsg);
                        cmd.Parameters.AddWithValue("@CUSTCARD", txtLCARDNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@CURRPOINT", currpoint);
                        cmd.Parameters.AddWithValue("@TOTALPOINT", totalpoint);
                        cmd.Parameters.AddWithValue("@DPOS", getposcode);
                        cmd.Parameters.AddWithValue("@sResponse", "Success");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();                   

                        // defmsgtype picks the sender: the automation sender for its one matching
                        // label, the general sender for any other value. Both receive lcardno, the
                        // field set from txtLCARDNO during tender, rather than the textbox itself.
                        if (defmsgtype.Equals("Whats App Automation"))
                        {
                            WHATSAPPAUTOMATION.SendCPointSms(gcname, lcardno, totalpoint, gcntno, defmsgtype, firm, session); //WHATS APP AUTO
                        }
                        else
                        {
                            //GENERAL SEND SMS
                            SENDCPOINTSMS.SendSms(gcname, lcardno, totalpoint, gcntno, defmsgtype, firm, session);
                        }
                    }

                    //SMS WITHOUT POINT
                    if (pntsms == "N" && !string.IsNullOrEmpty(txtLCARDNO.Text.Trim()))
                    {
                        // This branch writes only the record; no send call follows it.
                        smsg = "DEAR, " + gcname + " THANKS FOR YOUR VISIT. YOUT TOTAL POINT IS " + totalpoint;

                        //SMS Recording
                        cmd = new SqlCommand("PNTSMSRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@MobileNo", gcntno);
                        cmd.Parameters.AddWithValue("@smstext", smsg);
                        cmd.Parameters.AddWithValue("@CUSTCARD", txtLCARDNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@CURRPOINT", currpoint);
                        cmd.Parameters.AddWithValue("@TOTALPOINT", totalpoint);
                        cmd.Parameters.AddWithValue("@DPOS", getposcode);
                        cmd.Parameters.AddWithValue("@sResponse", "Success");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                    }
                }
            }
            catch (SqlException sse)
            {
                // Errors are reported with fixed captions and are not rethrown, so a messaging
                // failure does not reach the caller; finally closes con either way.
                MessageBox.Show(sse.Message, "ERROR 758", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 762", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }


        #region Button Click
        /// <summary>
        /// Closing without tendering re-enables the owner and returns focus. For "ST" focus goes to
        /// txtCCARD when qeno has text, otherwise to txtDescription; for "STT" it always goes to
        /// txtDescription. No payment values are passed back.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (gtext == "ST")
            {
                Owner.Enabled = true;
                if(string.IsNullOrEmpty(qeno))
                    ownerForm.txtDescription.Focus();
                else
                    ownerForm.txtCCARD.Focus();
                this.Close();
            }

            if (gtext == "STT")
            {
                Owner.Enabled = true;
                ownerForm1.txtDescription.Focus();
                this.Close();
            }
        }

        /// <summary>
        /// The QR form opens only when the box becomes checked; unchecking does nothing. passamt
        /// takes the label43 amount first, and the new form is constructed with this form. Through
        /// a delegate bound to its FMSSNDATA method it receives the form name, label43, label3, the
        /// contact box, firm and session, and it is shown non-modally.
        /// </summary>
        private void chkPaymentQR_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPaymentQR.Checked)
            {
                passamt = label43.Text.Trim();
                PAYMENTQRCODE OFRM = new PAYMENTQRCODE(this);
                delPassQTFMSSN delqtfm = new delPassQTFMSSN(OFRM.FMSSNDATA);
                delqtfm(formname, label43, label3, txtContactNo, firm, session);
                OFRM.Show();
            }
        }
  
        #endregion

        /// <summary>
        /// Marking every key press as handled stops typed text, so a title can only be picked from
        /// the list.
        /// </summary>
        private void cmbTitle_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete raises KeyDown but no KeyPress, so it is blocked here separately to keep the
        /// selected title from being erased by that key.
        /// </summary>
        private void cmbTitle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtCREDIT_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// CheckedChanged fires both when this button becomes checked and when it becomes
        /// unchecked, so this runs on either change. It clears and disables the card and cheque
        /// inputs, disables every split-amount textbox, enables the QR option and moves focus to
        /// the tender box. Clearing txtCARDNO matters because the tender handler length-checks it
        /// in every mode.
        /// </summary>
        private void rbtnGPay_CheckedChanged(object sender, EventArgs e)
        {
            cmbCardType.Enabled = false;
            txtCARDNO.Enabled = false;
            txtCHEQUENO.Enabled = false;
            txtCARDNO.Text = "";
            txtCHEQUENO.Text = "";
            //Multi Set Mode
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
        /// Applies the same settings as the GPay handler: reference inputs cleared and disabled,
        /// split boxes disabled, QR option enabled, focus on the tender box.
        /// </summary>
        private void rbtnPHONEPE_CheckedChanged(object sender, EventArgs e)
        {
            cmbCardType.Enabled = false;
            txtCARDNO.Enabled = false;
            txtCHEQUENO.Enabled = false;
            txtCARDNO.Text = "";
            txtCHEQUENO.Text = "";
            //Multi Set Mode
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
        /// Accepts digits, control keys such as Backspace, and one decimal point. Typing '.' into
        /// "12.5" is rejected because a point is already present, and letters are rejected
        /// outright. Only typed keys pass through this check.
        /// </summary>
        private void txtGPay_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtGPay.Text.Contains("."))
                    e.Handled = true;
            }

            else if ((!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }
    }
}
