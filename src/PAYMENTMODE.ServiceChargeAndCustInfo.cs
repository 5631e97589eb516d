/*
 * Keeps the payment form's running balance, service charge and optional customer details in step.
 * The tender boxes' TextChanged handlers recompute txtCREDIT as the payable total in label43 minus
 * every tender amount. Typing a service-charge percentage runs CALCULATESERVICECHARGE, which works
 * out the charge from actamt, rounds it through CALCULATEROUNDSERVICECHARGE using the valuetype
 * and roundvalue fields, then rewrites label43. The extra-info checkbox opens a customer details
 * group, loads saved values from APOS_Customer through the shared con connection, and the Done
 * button copies the choices into summary labels. Calculation errors are swallowed, so the last
 * good values stay on screen.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Zen.Barcode;

namespace POS
{
    public partial class PAYMENTMODE : Form
    {
        /// <summary>
        /// Recomputes the outstanding credit whenever this tender amount changes, and caps it at
        /// the value shown in label60.
        /// </summary>
        private void txtLCARD_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An emptied box is left out of the sum rather than parsed, so clearing it counts
                // as zero instead of throwing.
                if (string.IsNullOrEmpty(txtLCARD.Text.Trim()))
                {
                    // Example: label43 500.00, cash 200, UPI 100 and the rest 0 gives credit
                    // 300.00 with this box blank. Overpayment gives a negative credit.
                    txtCREDIT.Text = (Convert.ToDouble(label43.Text.Trim()) - Convert.ToDouble(txtCASH.Text.Trim()) -
                                      Convert.ToDouble(txtCHEQUE.Text.Trim()) - Convert.ToDouble(txtCBCARD.Text.Trim()) -
                                      Convert.ToDouble(txtBTRANSFER.Text.Trim()) - Convert.ToDouble(txtPAYTM.Text.Trim()) -
                                      Convert.ToDouble(txtUPI.Text.Trim()) - Convert.ToDouble(txtGPay.Text.Trim()) -
                                      Convert.ToDouble(txtPhonePe.Text.Trim()))
                        .ToString("0.00");
                }
                else if (Convert.ToDouble(txtLCARD.Text.Trim()) > Convert.ToDouble(label60.Text.Trim()))
                {
                    // An amount above label60 is replaced with 0.00, and this call returns without
                    // recomputing the credit.
                    txtLCARD.Text = "0.00";
                    return;
                }
                else
                {
                    // Same sum as the blank case with this box's amount also subtracted. Example:
                    // 500.00 total, 200 cash and 150 here leaves 150.00 credit.
                    txtCREDIT.Text = (Convert.ToDouble(label43.Text.Trim()) - Convert.ToDouble(txtCASH.Text.Trim()) -
                                      Convert.ToDouble(txtCHEQUE.Text.Trim()) - Convert.ToDouble(txtCBCARD.Text.Trim()) -
                                      Convert.ToDouble(txtLCARD.Text.Trim()) -
                                      Convert.ToDouble(txtBTRANSFER.Text.Trim()) - Convert.ToDouble(txtPAYTM.Text.Trim()) -
                                      Convert.ToDouble(txtUPI.Text.Trim()) - Convert.ToDouble(txtGPay.Text.Trim()) -
                                      Convert.ToDouble(txtPhonePe.Text.Trim()))
                        .ToString("0.00");
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }

        /// <summary>
        /// Same credit recompute as txtLCARD_TextChanged but with no upper limit on this box.
        /// </summary>
        private void txtPAYTM_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Blank means this amount is skipped in the subtraction, so an empty box does not
                // make the whole sum fail.
                if (string.IsNullOrEmpty(txtPAYTM.Text.Trim()))
                {
                    txtCREDIT.Text = (Convert.ToDouble(label43.Text.Trim()) - Convert.ToDouble(txtCASH.Text.Trim()) -
                                      Convert.ToDouble(txtCHEQUE.Text.Trim()) - Convert.ToDouble(txtCBCARD.Text.Trim()) -
                                      Convert.ToDouble(txtLCARD.Text.Trim()) -
                                      Convert.ToDouble(txtBTRANSFER.Text.Trim()) - Convert.ToDouble(txtUPI.Text.Trim()) -
                                      Convert.ToDouble(txtGPay.Text.Trim()) -
                                      Convert.ToDouble(txtPhonePe.Text.Trim()))
                        .ToString("0.00");
                }
                else
                {
                    txtCREDIT.Text = (Convert.ToDouble(label43.Text.Trim()) - Convert.ToDouble(txtCASH.Text.Trim()) -
                                      Convert.ToDouble(txtCHEQUE.Text.Trim()) - Convert.ToDouble(txtCBCARD.Text.Trim()) -
                                      Convert.ToDouble(txtLCARD.Text.Trim()) -
                                      Convert.ToDouble(txtBTRANSFER.Text.Trim()) -
                                      Convert.ToDouble(txtPAYTM.Text.Trim()) - Convert.ToDouble(txtUPI.Text.Trim()) -
                                      Convert.ToDouble(txtGPay.Text.Trim()) -
                                      Convert.ToDouble(txtPhonePe.Text.Trim()))
                        .ToString("0.00");
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }

        /// <summary>
        /// Same credit recompute for the transfer amount, again with no upper limit.
        /// </summary>
        private void txtBTRANSFER_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtBTRANSFER.Text.Trim()))
                {
                    txtCREDIT.Text = (Convert.ToDouble(label43.Text.Trim()) - Convert.ToDouble(txtCASH.Text.Trim()) -
                                      Convert.ToDouble(txtCHEQUE.Text.Trim()) - Convert.ToDouble(txtCBCARD.Text.Trim()) -
                                      Convert.ToDouble(txtLCARD.Text.Trim()) - Convert.ToDouble(txtPAYTM.Text.Trim()) -
                                      Convert.ToDouble(txtUPI.Text.Trim()) - Convert.ToDouble(txtGPay.Text.Trim()) -
                                      Convert.ToDouble(txtPhonePe.Text.Trim()))
                        .ToString("0.00");
                }
                else
                {
                    txtCREDIT.Text = (Convert.ToDouble(label43.Text.Trim()) - Convert.ToDouble(txtCASH.Text.Trim()) -
                                      Convert.ToDouble(txtCHEQUE.Text.Trim()) - Convert.ToDouble(txtCBCARD.Text.Trim()) -
                                      Convert.ToDouble(txtLCARD.Text.Trim()) -
                                      Convert.ToDouble(txtBTRANSFER.Text.Trim()) -
                                      Convert.ToDouble(txtPAYTM.Text.Trim()) - Convert.ToDouble(txtUPI.Text.Trim()) -
                                      Convert.ToDouble(txtGPay.Text.Trim()) -
                                      Convert.ToDouble(txtPhonePe.Text.Trim()))
                        .ToString("0.00");
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }

        /// <summary>
        /// Hides the tooltip attached to txtGSTIN as soon as the user types into it.
        /// </summary>
        private void txtGSTIN_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtGSTIN);
        }

        /// <summary>
        /// Limits the percentage box to digits, control keys such as backspace, and at most one
        /// decimal point.
        /// </summary>
        private void txtSERVICECHARGEPER_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar("."))
            {
                // A point is refused when one already exists or when the box is still empty, so
                // the text cannot start with '.'.
                if (txtSERVICECHARGEPER.Text.Contains(".") || txtSERVICECHARGEPER.Text.Trim().Length < 1)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(@"."))
            {
                // Any other printable character is swallowed.
                e.Handled = true;
            }
        }

        private void txtSERVICECHARGEPER_TextChanged(object sender, EventArgs e)
        {
            // Every edit to the percentage recalculates the charge and the payable total straight
            // away.
            CALCULATESERVICECHARGE();
        }

        /// <summary>
        /// Computes the charge as actamt × percent / 100, rounds it, then rebuilds label43 as
        /// actamt minus txtDPoint and txtCOUAMT plus the charge, with blank boxes counted as 0.
        /// </summary>
        private void CALCULATESERVICECHARGE()
        {
            try
            {
                // A cleared percentage resets the charge to 0.00 so the total falls back to actamt
                // less the deductions.
                if (string.IsNullOrEmpty(txtSERVICECHARGEPER.Text.Trim()))
                {
                    txtSERVICECHARGEAMT.Text = "0.00";
                    // Rounding has to run before label43 is built, because the total reads the
                    // charge back from txtSERVICECHARGEAMT after rounding has rewritten it.
                    CALCULATEROUNDSERVICECHARGE();
                    label43.Text = (actamt - (string.IsNullOrEmpty(txtDPoint.Text.Trim()) ? 0 : Convert.ToDouble(txtDPoint.Text.Trim())) - (string.IsNullOrEmpty(txtCOUAMT.Text.Trim()) ? 0 : Convert.ToDouble(txtCOUAMT.Text.Trim())) + (string.IsNullOrEmpty(txtSERVICECHARGEAMT.Text.Trim()) ? 0 : Convert.ToDouble(txtSERVICECHARGEAMT.Text.Trim()))).ToString("0.00");
                }
                else
                {
                    // Example: actamt 245.50 at 10 gives 24.55. A non-numeric percentage throws
                    // here and the catch keeps the old charge and total.
                    txtSERVICECHARGEAMT.Text = ((actamt * Convert.ToDouble(txtSERVICECHARGEPER.Text.Trim())) / 100).ToString("0.00");
                    CALCULATEROUNDSERVICECHARGE();
                    // The total always uses actamt, not label43, so repeated edits do not add the
                    // charge on top of itself.
                    label43.Text = (actamt - (string.IsNullOrEmpty(txtDPoint.Text.Trim()) ? 0 : Convert.ToDouble(txtDPoint.Text.Trim())) - (string.IsNullOrEmpty(txtCOUAMT.Text.Trim()) ? 0 : Convert.ToDouble(txtCOUAMT.Text.Trim())) + (string.IsNullOrEmpty(txtSERVICECHARGEAMT.Text.Trim()) ? 0 : Convert.ToDouble(txtSERVICECHARGEAMT.Text.Trim()))).ToString("0.00");
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rounds the service charge text to a whole amount according to valuetype, stores the
        /// result in samtsubtotal and the rounding difference in getroundsamtValue.
        /// </summary>
        private void CALCULATEROUNDSERVICECHARGE()
        {
            try
            {
                // The amount arrives formatted as 0.00, so the part after '.' is a two-digit paise
                // value. "12.05" gives 5, not 50. Text without a '.' makes index 1 throw and the
                // amount stays unrounded.
                string[] getdispcresplit = txtSERVICECHARGEAMT.Text.Trim().Split('.');
                samtvalues = Convert.ToDouble(getdispcresplit[1]);

                // Whole amounts need no rounding and record a zero difference.
                if (samtvalues == 0)
                {
                    samtsubtotal = Convert.ToDouble(getdispcresplit[0]);
                    getroundsamtValue = 0;
                }
                else
                {
                    switch (valuetype)
                    {
                        // "Low" only rounds down: fractions below roundvalue are dropped, larger
                        // ones are kept as they are.
                        case "Low":
                            if (samtvalues < roundvalue)
                            {
                                samtsubtotal = Math.Floor(Convert.ToDouble(txtSERVICECHARGEAMT.Text.Trim()));
                                // Example: 12.40 with roundvalue 50 floors to 12 and records
                                // -0.40.
                                getroundsamtValue = -(samtvalues / 100);
                            }
                            else
                            {
                                samtsubtotal = Convert.ToDouble(txtSERVICECHARGEAMT.Text.Trim());
                                getroundsamtValue = 0;
                            }

                            break;
                        // "Both" rounds down below roundvalue and up from roundvalue upward.
                        case "Both":
                            if (samtvalues < roundvalue)
                            {
                                samtsubtotal = Math.Floor(Convert.ToDouble(txtSERVICECHARGEAMT.Text.Trim()));
                                getroundsamtValue = -(samtvalues / 100);
                            }
                            else
                            {
                                samtsubtotal = Math.Ceiling(Convert.ToDouble(txtSERVICECHARGEAMT.Text.Trim()));
                                // Example: 24.55 with roundvalue 50 ceils to 25 and records (100 −
                                // 55) / 100 = 0.45.
                                getroundsamtValue = (100 - samtvalues) / 100;
                            }

                            break;
                        // "High" only rounds up: fractions at or above roundvalue go to the next
                        // whole amount, smaller ones are kept.
                        case "High":
                            if (samtvalues >= roundvalue)
                            {
                                samtsubtotal = Math.Ceiling(Convert.ToDouble(txtSERVICECHARGEAMT.Text.Trim()));
                                getroundsamtValue = (100 - samtvalues) / 100;
                            }
                            else
                            {
                                samtsubtotal = Convert.ToDouble(txtSERVICECHARGEAMT.Text.Trim());
                                getroundsamtValue = 0;
                            }

                            break;
                        // Any other valuetype leaves the amount unchanged with no difference.
                        default:
                            samtsubtotal = Convert.ToDouble(txtSERVICECHARGEAMT.Text.Trim());
                            getroundsamtValue = 0;
                            break;
                    }
                }

                // Rewriting the box hands the rounded figure to CALCULATESERVICECHARGE, which
                // reads it back for label43.
                txtSERVICECHARGEAMT.Text = samtsubtotal.ToString("0.00");
            }
            catch (Exception ex)
            {
            }
        }

        private void txtSERVICECHARGEAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtSERVICECHARGEAMT_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Opens or closes the customer details editor. TENDER stays disabled while it is open,
        /// until Done or unchecking re-enables it.
        /// </summary>
        private void chkExtraInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkExtraInfo.Checked)
            {
                btnTENDER.Enabled = false;
                grpBoxCustomerInfo.Size = new Size(270, 280);
                grpBoxCustomerInfo.Location = new Point(93, 406);
                grpBoxCustomerInfo.Visible = true;
                // Defaults to NO for the date-of-birth choice. The YES/NO handlers below clear
                // each other, so the pair acts as one choice.
                checkNO.Checked = true;
                // "--Select--" is not "Married", so cmbMaritalStatus_TextChanged clears and
                // disables the spouse fields.
                cmbMaritalStatus.Text = "--Select--";
                if (rbtnCUSTM.Checked)
                {
                    // Saved details are loaded only when rbtnCUSTM is checked. Otherwise the
                    // defaults above stay.
                    BINDCUSTEXTRAINFO();
                }

                checkYES.Focus();
            }

            // Unchecking hides both the editor and the filled-in summary group.
            if (!chkExtraInfo.Checked)
            {
                btnTENDER.Enabled = true;
                grpBoxCustomerInfo.Visible = false;
                grpBoxCustomerFillInfo.Visible = false;
            }
        }

        /// <summary>
        /// Loads the saved extra details for the customer code in txtCustomer into dsCUSTEXTRA and
        /// fills the editor controls from the first row.
        /// </summary>
        private void BINDCUSTEXTRAINFO()
        {
            try
            {
                // The code is passed as a parameter rather than joined into the SQL text.
                string strsql =
                    "select Cust_DOBTYPE,Cust_DOB,Cust_Gender,Marital_Status,Cust_SpouseName,Cust_SpouseDOB,Cust_MarriageDate from APOS_Customer where Cust_Code=@Cust_Code";
                da = new SqlDataAdapter(strsql, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", txtCustomer.Text.Trim());
                dsCUSTEXTRA = new DataSet();
                da.Fill(dsCUSTEXTRA, "APOS_Customer");
                // With no matching row, the controls keep the defaults set by
                // chkExtraInfo_CheckedChanged.
                if (dsCUSTEXTRA.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    // NO and M are set first as defaults and overridden only on exact "YES" and
                    // "F" values.
                    checkNO.Checked = true;
                    // DataRow lookup by name ignores case when there is no exact match, so
                    // Cust_DOBType finds the selected Cust_DOBTYPE column.
                    if (dsCUSTEXTRA.Tables["APOS_Customer"].Rows[0]["Cust_DOBType"].ToString().Equals("YES"))
                    {
                        checkYES.Checked = true;
                    }

                    // A null date shows today's date, formatted like "05 March 2024".
                    dateDOB.Text = dsCUSTEXTRA.Tables["APOS_Customer"].Rows[0]["Cust_DOB"] != DBNull.Value
                        ? dsCUSTEXTRA.Tables["APOS_Customer"].Rows[0]["Cust_DOB"].ToString()
                        : DateTime.Now.ToString("dd MMMM yyyy");
                    rbtnM.Checked = true;
                    if (dsCUSTEXTRA.Tables["APOS_Customer"].Rows[0]["Cust_Gender"].ToString().Equals("F"))
                    {
                        rbtnF.Checked = true;
                    }

                    // The stored status text drives cmbMaritalStatus_TextChanged, which enables
                    // the spouse fields only for "Married".
                    cmbMaritalStatus.Text = dsCUSTEXTRA.Tables["APOS_Customer"].Rows[0]["Marital_Status"].ToString();
                    txtSpouseName.Text = dsCUSTEXTRA.Tables["APOS_Customer"].Rows[0]["Cust_SpouseName"].ToString();
                    dateSDOB.Text = dsCUSTEXTRA.Tables["APOS_Customer"].Rows[0]["Cust_SpouseDOB"] != DBNull.Value
                        ? dsCUSTEXTRA.Tables["APOS_Customer"].Rows[0]["Cust_SpouseDOB"].ToString()
                        : DateTime.Now.ToString("dd MMMM yyyy");
                    dateMARRIAGE.Text = dsCUSTEXTRA.Tables["APOS_Customer"].Rows[0]["Cust_MarriageDate"] != DBNull.Value
                        ? dsCUSTEXTRA.Tables["APOS_Customer"].Rows[0]["Cust_MarriageDate"].ToString()
                        : DateTime.Now.ToString("dd MMMM yyyy");
                }
            }
            catch (SqlException ex)
            {
                // Database errors and all other errors are reported with different captions so the
                // two cases can be told apart.
                MessageBox.Show(ex.Message, "ERROR 3765", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3769", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the shared connection whether or not the fill succeeded.
                con.Close();
            }
        }

        /// <summary>
        /// Closes the editor, re-enables TENDER and writes the chosen details into the summary
        /// labels.
        /// </summary>
        private void btnCustomerInfoDone_Click(object sender, EventArgs e)
        {
            btnTENDER.Enabled = true;
            grpBoxCustomerInfo.Visible = false;
            grpBoxCustomerFillInfo.Visible = true;
            // Compares the bool's text with "True", which amounts to testing checkYES.Checked.
            lblDOBType.Text = "DOB Type : " + (checkYES.Checked.ToString() == "True" ? "YES" : "NO");
            // The date of birth is shown only when YES is chosen, reparsed from the picker text
            // and reformatted as dd/MM/yyyy.
            lblDOB.Text = "DOB : " +
                          (checkYES.Checked.ToString() == "True"
                              ? Convert.ToDateTime(dateDOB.Text).ToString("dd/MM/yyyy")
                              : "");
            // Anything other than rbtnM is shown as F.
            lblGender.Text = "Gender : " + (rbtnM.Checked.ToString() == "True" ? "M" : "F");
            lblMaritalStatus.Text = "Marital Status : " + cmbMaritalStatus.Text.Trim();
            lblSpouseName.Text = "Spouse Name : " + txtSpouseName.Text.Trim();
            // Spouse DOB and marriage date appear only for exactly "Married". Otherwise the label
            // ends after the colon.
            lblSpouseDOB.Text = "Spouse DOB : " +
                                (cmbMaritalStatus.Text.Trim() == "Married"
                                    ? Convert.ToDateTime(dateSDOB.Text).ToString("dd/MM/yyyy")
                                    : "");
            lblMarriageDate.Text = "Marriage Date : " +
                                   (cmbMaritalStatus.Text.Trim() == "Married"
                                       ? Convert.ToDateTime(dateMARRIAGE.Text).ToString("dd/MM/yyyy")
                                       : "");
            // Sends focus on to the coupon code box.
            txtCOUCODE.Focus();
        }

        /// <summary>
        /// Only the exact text "Married" enables the spouse fields. Any other text clears the
        /// spouse name and disables all three.
        /// </summary>
        private void cmbMaritalStatus_TextChanged(object sender, EventArgs e)
        {
            if (cmbMaritalStatus.Text.Equals("Married"))
            {
                txtSpouseName.Enabled = true;
                dateSDOB.Enabled = true;
                dateMARRIAGE.Enabled = true;
            }
            else
            {
                txtSpouseName.Text = "";
                txtSpouseName.Enabled = false;
                dateSDOB.Enabled = false;
                dateMARRIAGE.Enabled = false;
            }
        }

        /// <summary>
        /// Checking YES enables the date picker and unchecks NO. Unchecking YES alone changes
        /// nothing.
        /// </summary>
        private void checkYES_CheckedChanged(object sender, EventArgs e)
        {
            if (checkYES.Checked)
            {
                dateDOB.Enabled = true;
                checkNO.Checked = false;
            }
        }

        /// <summary>
        /// Checking NO disables the date picker and unchecks YES, so the two boxes never end up
        /// both checked.
        /// </summary>
        private void checkNO_CheckedChanged(object sender, EventArgs e)
        {
            if (checkNO.Checked)
            {
                dateDOB.Enabled = false;
                checkYES.Checked = false;
            }
        }

        /// <summary>
        /// Blocking Delete, together with swallowing every KeyPress below, stops typed edits. Arrow
        /// keys are not blocked here, so the list can still be stepped through.
        /// </summary>
        private void cmbInvType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbInvType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is discarded, so the combo text can only come from its list.
            e.Handled = true;
        }

        /// <summary>
        /// Disposes the designer's component container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
