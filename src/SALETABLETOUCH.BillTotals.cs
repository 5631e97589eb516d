/*
 * Re-prices bill lines and recomputes the bill totals for a touch sale form whose lines live in
 * the dgvITEM grid. GetCalculate first finds the billed row that matches the item being entered,
 * then calls Calculate, and QRGetCalculate calls QRCALCULATE instead; either call runs only when
 * an order number is present or CheckManual allows it. Both callers then sum fixed grid columns
 * into the form's total boxes and apply the configured round-off to the net amount. QRCALCULATE
 * rebuilds row qrcurrindex from the qr* fields: it splits the amount into taxable value, tax and
 * cess, then writes into the bound DataTable for Hold and O-Order bills or straight into grid
 * cells otherwise, and renumbers the serial column. Form fields such as caldiscount and calVAT
 * first hold per-line values and are then reused as bill totals, so the line update must finish
 * before the totals loop reads the cells.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
	public partial class SALETABLETOUCH : Form
	{
		/// <summary>
		/// Finds the billed grid row for the item in the geticode, item, getrate and related
		/// fields, runs the line calculation, and then refreshes every total box on the form from
		/// the grid. Errors are shown in a message box rather than thrown, and con is closed on
		/// every path.
		/// </summary>
		void GetCalculate()
        {
            try
            {
                // rowIndex starts at -1 and stays there when no row matches.
                searchvalue = geticode;
                rowIndex = -1;

                // The loop never breaks, so if several rows match, the fields below end up holding
                // the last match.
                foreach (DataGridViewRow row in dgvITEM.Rows)
                {
                    if (row.Cells[1].FormattedValue.ToString().Equals(searchvalue))
                    {
                        // A description may carry a suffix after "-@-", and only the text before
                        // the last marker is compared, so "A-@-B-@-C" becomes "A-@-B" and a
                        // description without the marker is used whole.
                        string getrow = (Convert.ToInt32(row.Cells[2].FormattedValue.ToString().IndexOf("-@-")) >= 0 ? row.Cells[2].FormattedValue.ToString().Substring(0, row.Cells[2].FormattedValue.ToString().LastIndexOf("-@-")) : row.Cells[2].FormattedValue.ToString());
						// A row matches only if it is marked "Billed" and its code, description,
						// original rate (cell 26), cells 36 and 37, note remark (46) and weight
						// type (47) all equal the current entry. The same item with a different
						// rate or note therefore counts as a separate line.
						if (getrow.Equals(item) && row.Cells[22].FormattedValue.ToString().Equals("Billed") && row.Cells[26].FormattedValue.ToString().Equals(getrate) && row.Cells[36].FormattedValue.ToString().Equals(cmbtp) && row.Cells[37].FormattedValue.ToString().Equals(combopckcode) && row.Cells[46].FormattedValue.ToString().Equals(itemnoteremark) && row.Cells[47].FormattedValue.ToString().Equals(weighttype))
							{
                            // The matched row's code, description, quantity, cell 32 value and
                            // bill type are copied into form fields, replacing whatever they held
                            // before.
                            rowIndex = row.Index;
                            code = dgvITEM[1, rowIndex].FormattedValue.ToString();
                            itemdesc = dgvITEM[2, rowIndex].FormattedValue.ToString();
                            quan = Convert.ToDouble(dgvITEM[4, rowIndex].FormattedValue.ToString());
                            gkqty = dgvITEM[32, rowIndex].FormattedValue.ToString();
                            billtype = dgvITEM[22, rowIndex].FormattedValue.ToString();
                        }
                    }
                }

                // Without an order number, the line is calculated only when CheckManual returns
                // true. If it returns false, a warning is shown, but the totals below are still
                // recomputed from the grid as it stands.
                if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                {
                    if (CheckManual())
                    {
                        Calculate();
                    }
                    else
                        MessageBox.Show("ORDER NO. SHOULDN'T EMPTY");
                }
                else
                {
                    Calculate();
                }

                // These fields also carry per-line results from the line calculation, so they are
                // zeroed here before being reused as bill-wide sums.
                subtotal = 0;
                subtotal1 = 0;
                subtotal2 = 0;
                caldiscount = 0;
                totalquan = 0;
                calVAT = 0;
                totalTax = 0;
                totalNonTax = 0;
                sgst = 0;
                cgst = 0;
                igst = 0;
                totalCess = 0;

                // Totals come from fixed cell positions: 5 subtotal, 9 net, 4 quantity, 14
                // discount, 15 tax, 16 taxable, 24 non-taxable, 28 and 30 the two tax parts, 34
                // cess. Moving a grid column changes what gets summed.
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    subtotal += Convert.ToDouble(dgvITEM.Rows[i].Cells[5].Value);
                    subtotal1 += Convert.ToDouble(dgvITEM.Rows[i].Cells[9].Value);
                    totalquan += Convert.ToDouble(dgvITEM.Rows[i].Cells[4].Value);
                    caldiscount += Convert.ToDouble(dgvITEM.Rows[i].Cells[14].Value);
                    calVAT += Convert.ToDouble(dgvITEM.Rows[i].Cells[15].Value);
                    totalTax += Convert.ToDouble(dgvITEM.Rows[i].Cells[16].Value);
                    totalNonTax += Convert.ToDouble(dgvITEM.Rows[i].Cells[24].FormattedValue);
                    sgst += Convert.ToDouble(dgvITEM.Rows[i].Cells[28].FormattedValue);
                    cgst += Convert.ToDouble(dgvITEM.Rows[i].Cells[30].FormattedValue);
                    // Lines whose tax code in cell 17 is one of the four IGST codes also add their
                    // whole tax (cell 15) to the IGST total. Any other code contributes only
                    // through the two tax-part cells.
                    if (dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST5") || dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST12") || dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST18") || dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST28"))
                    {
                        igst += Convert.ToDouble(dgvITEM.Rows[i].Cells[15].FormattedValue);
                    }
                    totalCess += Convert.ToDouble(dgvITEM.Rows[i].Cells[34].FormattedValue);
                }

                txtSTOTAL.Text = subtotal.ToString("0.00");
                // Formatting to two decimals and splitting on '.' gives the paise as a whole
                // number, so 123.45 yields "123" and "45" and values becomes 45, while 10.05 gives
                // values 5.
                string[] charSpt = subtotal1.ToString("0.00").Split('.'); ;
                values = Convert.ToDouble(charSpt[1]);
                // A net with no paise is kept as its integer part, and the round-off is zero.
                if (values == 0)
                {
                    subtotal2 = Convert.ToDouble(charSpt[0]);
                    getroundValue = 0;
                }
                else
                {
                    // "Low" only rounds down, and only when the paise fall below roundvalue. With
                    // roundvalue 50, 123.45 becomes 123 with getroundValue -0.45, while 123.60 is
                    // left as it is.
                    if (valuetype == "Low")
                    {
                        if (values < roundvalue)
                        {
                            subtotal2 = Math.Floor(subtotal1);
                            getroundValue = (-(values / 100));
                        }
                        else
                        {
                            subtotal2 = subtotal1;
                            getroundValue = 0;
                        }
                    }
                    else if (valuetype == "Both")
                    {
                        // "Both" rounds to the nearer rupee around the roundvalue threshold. With
                        // roundvalue 50, 123.45 goes down to 123 (round-off -0.45), and 123.60
                        // goes up to 124 with round-off (100 - 60) / 100 = 0.40.
                        if (values < roundvalue)
                        {
                            subtotal2 = Math.Floor(subtotal1);
                            getroundValue = (-(values / 100));
                        }
                        else
                        {
                            subtotal2 = Math.Ceiling(subtotal1);
                            getroundValue = ((100 - values) / 100);
                        }
                    }
                    else if (valuetype == "High")
                    {
                        // "High" only rounds up, once the paise reach roundvalue. With roundvalue
                        // 50, 123.60 becomes 124 (round-off 0.40), but 123.45 is not changed.
                        if (values >= roundvalue)
                        {
                            subtotal2 = Math.Ceiling(subtotal1);
                            getroundValue = ((100 - values) / 100);
                        }
                        else
                        {
                            subtotal2 = subtotal1;
                            getroundValue = 0;
                        }
                    }
                    else
                    {
                        // Any other valuetype leaves the net unrounded.
                        subtotal2 = subtotal1;
                        getroundValue = 0;
                    }
                }

                // The net box shows the rounded figure, and the subtotal box above shows the
                // unrounded sum of cell 5.
                txtNAmount.Text = subtotal2.ToString("0.00");
                txtQTY.Text = totalquan.ToString();
                // Discounts are always shown with a minus sign. The custom format "-0.00" adds a
                // literal minus, so 12.5 shows as "-12.50" and zero as "-0.00". A sum that is
                // already negative uses plain "0.00" so it doesn't show "--12.50".
                if (caldiscount.ToString().Contains("-"))
                {
                    txtDiscount.Text = caldiscount.ToString("0.00");
                }
                else
                {
                    txtDiscount.Text = caldiscount.ToString("-0.00");
                }
                txtTAX.Text = calVAT.ToString("0.00");
                txtTAXAMT.Text = totalTax.ToString("0.00");
                // The non-taxable total goes into a field instead of a text box.
                nontaxamt = totalNonTax.ToString("0.00");
                txtSGST.Text = sgst.ToString("0.00");
                txtCGST.Text = cgst.ToString("0.00");
                txtIGST.Text = igst.ToString("0.00");
                txtCESS.Text = totalCess.ToString("0.00");

                // After each recalculation the last row becomes selected and current, so the
                // newest line stays in view.
                dgvITEM.ClearSelection();
                if (dgvITEM.Rows.Count > 0)
                {
                    int selindex = dgvITEM.Rows.Count - 1;
                    dgvITEM.Rows[selindex].Selected = true;
                    dgvITEM.CurrentCell = dgvITEM.Rows[selindex].Cells[0];
                    if (dgvITEM.Rows.Count > 1)
                    {
                        // With more than one row, the grid scrolls down one row from its present
                        // position.
                        dgvITEM.FirstDisplayedScrollingRowIndex = dgvITEM.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
                // Per-item entry state is cleared so the next item starts fresh, and focus returns
                // to the description box for the next entry.
                cquan = 0;
                cgetquan = 0;
                index = -1;
                txtDescription.Text = "";
                itemnoteremark = "";
				weighttype = "";
				weighval = 0;
                txtDescription.Focus();
            }
            catch (SqlException se)
            {
                // SqlException gets its own error code so database failures can be told apart from
                // other errors in the message box.
                MessageBox.Show(se.Message, "ERROR 5294", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception de)
            {
                MessageBox.Show(de.Message, "ERROR 5298", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // con is closed on every path, including after an exception.
                con.Close();
            }
        }
        /// <summary>
        /// Does the same as GetCalculate for a line changed through the QR path, but with no row
        /// search: QRCALCULATE works on qrcurrindex directly. QRCALCULATE catches its own
        /// exceptions, so the totals here are still recomputed even when the line update failed.
        /// </summary>
        void QRGetCalculate()
        {
            try
            {
                // This is the same order-number and CheckManual guard as in GetCalculate, and a
                // failed check still lets the totals run.
                if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                {
                    if (CheckManual())
                    {
                        QRCALCULATE();
                    }
                    else
                        MessageBox.Show("ORDER NO. SHOULDN'T EMPTY");
                }
                else
                {
                    QRCALCULATE();
                }
                // The same shared fields are reset here because QRCALCULATE has just left per-line
                // values in caldiscount and calVAT.
                subtotal = 0;
                subtotal1 = 0;
                subtotal2 = 0;
                caldiscount = 0;
                totalquan = 0;
                calVAT = 0;
                totalTax = 0;
                totalNonTax = 0;
                sgst = 0;
                cgst = 0;
                igst = 0;
                totalCess = 0;

                // The cell positions and the IGST rule match the totals loop in GetCalculate. Both
                // copies must change together, or the two paths will total differently.
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    subtotal += Convert.ToDouble(dgvITEM.Rows[i].Cells[5].Value);
                    subtotal1 += Convert.ToDouble(dgvITEM.Rows[i].Cells[9].Value);
                    totalquan += Convert.ToDouble(dgvITEM.Rows[i].Cells[4].Value);
                    caldiscount += Convert.ToDouble(dgvITEM.Rows[i].Cells[14].Value);
                    calVAT += Convert.ToDouble(dgvITEM.Rows[i].Cells[15].Value);
                    totalTax += Convert.ToDouble(dgvITEM.Rows[i].Cells[16].Value);
                    totalNonTax += Convert.ToDouble(dgvITEM.Rows[i].Cells[24].FormattedValue);
                    sgst += Convert.ToDouble(dgvITEM.Rows[i].Cells[28].FormattedValue);
                    cgst += Convert.ToDouble(dgvITEM.Rows[i].Cells[30].FormattedValue);
                    if (dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST5") || dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST12") || dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST18") || dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST28"))
                    {
                        igst += Convert.ToDouble(dgvITEM.Rows[i].Cells[15].FormattedValue);
                    }
                    totalCess += Convert.ToDouble(dgvITEM.Rows[i].Cells[34].FormattedValue);
                }

                txtSTOTAL.Text = subtotal.ToString("0.00");
                // The round-off rules are the same as in GetCalculate, including the split on '.'
                // to get the paise.
                string[] charSpt = subtotal1.ToString("0.00").Split('.'); ;
                values = Convert.ToDouble(charSpt[1]);
                if (values == 0)
                {
                    subtotal2 = Convert.ToDouble(charSpt[0]);
                    getroundValue = 0;
                }
                else
                {
                    if (valuetype == "Low")
                    {
                        if (values < roundvalue)
                        {
                            subtotal2 = Math.Floor(subtotal1);
                            getroundValue = (-(values / 100));
                        }
                        else
                        {
                            subtotal2 = subtotal1;
                            getroundValue = 0;
                        }
                    }
                    else if (valuetype == "Both")
                    {
                        if (values < roundvalue)
                        {
                            subtotal2 = Math.Floor(subtotal1);
                            getroundValue = (-(values / 100));
                        }
                        else
                        {
                            subtotal2 = Math.Ceiling(subtotal1);
                            getroundValue = ((100 - values) / 100);
                        }
                    }
                    else if (valuetype == "High")
                    {
                        if (values >= roundvalue)
                        {
                            subtotal2 = Math.Ceiling(subtotal1);
                            getroundValue = ((100 - values) / 100);
                        }
                        else
                        {
                            subtotal2 = subtotal1;
                            getroundValue = 0;
                        }
                    }
                    else
                    {
                        subtotal2 = subtotal1;
                        getroundValue = 0;
                    }
                }

                txtNAmount.Text = subtotal2.ToString("0.00");
                txtQTY.Text = totalquan.ToString();
                if (caldiscount.ToString().Contains("-"))
                {
                    txtDiscount.Text = caldiscount.ToString("0.00");
                }
                else
                {
                    txtDiscount.Text = caldiscount.ToString("-0.00");
                }
                txtTAX.Text = calVAT.ToString("0.00");
                txtTAXAMT.Text = totalTax.ToString("0.00");
                nontaxamt = totalNonTax.ToString("0.00");
                txtSGST.Text = sgst.ToString("0.00");
                txtCGST.Text = cgst.ToString("0.00");
                txtIGST.Text = igst.ToString("0.00");
                txtCESS.Text = totalCess.ToString("0.00");

                dgvITEM.ClearSelection();
                if (dgvITEM.Rows.Count > 0)
                {
                    int selindex = dgvITEM.Rows.Count - 1;
                    dgvITEM.Rows[selindex].Selected = true;
                    dgvITEM.CurrentCell = dgvITEM.Rows[selindex].Cells[0];
                    if (dgvITEM.Rows.Count > 1)
                    {
                        dgvITEM.FirstDisplayedScrollingRowIndex = dgvITEM.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
                cquan = 0;
                cgetquan = 0;
                index = -1;
                txtDescription.Text = "";
                // Unlike GetCalculate, the note remark, weight type and weight value are not
                // cleared here.
                txtDescription.Focus();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message, "ERROR 5461", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception de)
            {
                MessageBox.Show(de.Message, "ERROR 5465", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Re-prices grid row qrcurrindex from the QR fields (quantity, rate, cess percent,
        /// discount percent and tax code), using the form's tax settings cumtype, taxon, taxon1,
        /// stax, vat, vat1, vat2 and Structaxtype. The results go to the bound DataTable or to the
        /// grid cells, and then the serial numbers are rewritten.
        /// </summary>
        void QRCALCULATE()
        {
            try
            {
                // round and round1 are zeroed for each call. round1 is written into cell 25 of
                // ordinary bills below.
                int lastsno = 0;
                round = 0;
                round1 = 0;

                // With qrcurrindex at -1, no line is touched and only the finally block runs.
                if (qrcurrindex.ToString() != " " && qrcurrindex != -1)
                {
                    // qrpassqty is the new quantity, while quan below reads the quantity the row
                    // holds before this update.
                    double qtyc = Convert.ToDouble(qrpassqty);
                    rate = Convert.ToDouble(qrcurrrate);
                    cessper = Convert.ToDouble(qrcurrcper);
                    quan = Convert.ToDouble(dgvITEM[4, qrcurrindex].Value.ToString());
                    gkqty = dgvITEM[32, qrcurrindex].Value.ToString();
                    // An empty cell 32 counts as zero, which keeps the next line from throwing on
                    // the conversion.
                    if (string.IsNullOrEmpty(gkqty))
                    {
                        gkotqty = 0;
                    }
                    else
                    {
                        gkotqty = Convert.ToDouble(gkqty);
                    }
                    // Cell 32 is shifted by the change in quantity. If it held 1 and the quantity
                    // goes from 2 to 5, it becomes 5 - 2 + 1 = 4.
                    double itqty = qtyc - quan + gkotqty;
                    // total is the gross before discount, the rate times the new quantity.
                    total = rate * qtyc;

                    // discount1 is a percentage of the gross, and discount3, a second percentage
                    // applied to the remainder, is set to zero here. With a gross of 200 and 10
                    // percent, caldiscount is 20.
                    discount1 = Convert.ToDouble(qrcurrdisc);
                    discount3 = 0;

                    caldiscount = 0;
                    caldiscount1 = Convert.ToDouble(total * discount1 / 100);
                    caldiscount2 = Convert.ToDouble(total - caldiscount1);
                    caldiscount = Convert.ToDouble(caldiscount2 * discount3 / 100) + caldiscount1;
                    gettt = 0;
                    calTaxAmt = 0;
                    nontax = 0;
                    calVAT = 0;

                    // Tax is worked out only when cumtype is "Percentage". Otherwise calTaxAmt,
                    // calVAT and nontax keep the zeros set just above.
                    if (cumtype == "Percentage")
                    {
                        if (taxon == "On Value")
                        {
                            // For "Extra" on "On Value", tax and cess are charged on the gross
                            // before discount, although the net further down still subtracts the
                            // discount.
                            if (stax == "Extra")
                            {
                                calTaxAmt = total;
                                calVAT = total * vat / 100;
                                cessamt = calTaxAmt * cessper / 100;
                            }
                            if (stax == "Inclusive")
                            {
                                // Inclusive prices carry both tax and cess, so the taxable base
                                // backs both out of the discounted total together. Example: total
                                // 118, no discount, vat 12, cess 6 gives 118 / 118 * 100 = 100
                                // taxable, 12 tax, 6 cess.
                                calTaxAmt = ((total - caldiscount) / (100 + vat + cessper)) * 100;
                                calVAT = calTaxAmt * vat / 100;
                                cessamt = calTaxAmt * cessper / 100;
                            }
                        }
                        // "On Discounted Value" uses the gross less the discount as its base for
                        // both Extra and Inclusive prices.
                        if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                calTaxAmt = total - caldiscount;
                                calVAT = calTaxAmt * vat / 100;
                                cessamt = calTaxAmt * cessper / 100;
                            }
                            if (stax == "Inclusive")
                            {
                                gettt = total - caldiscount;
                                calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                calVAT = calTaxAmt * vat / 100;
                                cessamt = calTaxAmt * cessper / 100;
                            }
                        }
                        // "On Tax" splits the tax into two parts at vat1 and vat2 on the same
                        // base, and taxon1 picks that base as the gross or the discounted gross.
                        if (taxon == "On Tax")
                        {
                            if (taxon1 == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                    // Each part is rounded to two places (banker's rounding)
                                    // before being added, so calVAT always equals the sum of the
                                    // two part values stored later.
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    // The inclusive base is backed out using vat, not vat1 + vat2,
                                    // so the two rates are expected to add up to vat.
                                    calTaxAmt = ((total - caldiscount) / (100 + vat + cessper)) * 100;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                            }
                            if (taxon1 == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - caldiscount;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                    // The taxable value is recomputed as the rounded gross less
                                    // the rounded tax parts and cess, so the three stored figures
                                    // add up exactly to the price. For example, 100 at vat 5 (2.5
                                    // + 2.5) gives parts of 2.38 each and a taxable value of 95.24
                                    // instead of 95.238.
                                    calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven) + Math.Round(cessamt, 2, MidpointRounding.ToEven));
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                            }
                        }
                    }

                    // Inclusive lines take their net from the split parts so it matches the
                    // entered price less the discount; extra lines add tax and cess on top of the
                    // discounted total.
                    if (stax == "Inclusive")
                    {
                        value = (calTaxAmt) + (calVAT) + (cessamt);
                        subvalue1 = value.ToString("0.00");
                    }
                    else
                    {
                        value = total - caldiscount + calVAT + cessamt;
                        subvalue1 = value.ToString("0.00");
                    }
                    // Passing the net through a "0.00" string rounds it to two decimals before it
                    // is stored.
                    subvalue = Convert.ToDouble(subvalue1);

                    // Only "T-Taxable" and "N-NonTaxable" change anything here. Any other value
                    // leaves nontax at zero and calTaxAmt as calculated.
                    if (Structaxtype.Equals("T-Taxable"))
                    {
                        nontax = 0;
                    }
                    // For non-taxable items the taxable value is moved into nontax. The net was
                    // already fixed above, so only the split between the taxable and non-taxable
                    // columns changes.
                    if (Structaxtype.Equals("N-NonTaxable"))
                    {
                        nontax = calTaxAmt;
                        calTaxAmt = 0;
                    }

                    // Hold and O-Order bills are written through the bound DataTable by column
                    // name, using qrcurrindex as the table row index. This assumes the grid rows
                    // are in the same order as the table rows.
                    if (getbilltype.Equals("Hold"))
                    {
                        DataTable dt = (dgvITEM.DataSource as DataTable);
                        dt.NewRow();
                        if (stax == "Inclusive")
                        {
                            // Inclusive items store a rate rebuilt from the pre-tax value and
                            // rounded to a whole number. A taxable value of 95.24 for 2 units
                            // gives 47.62, stored as 48.
                            dt.Rows[qrcurrindex]["Rate"] = (Math.Round((calTaxAmt + nontax) / qtyc));
                        }
                        else
                        {
                            dt.Rows[qrcurrindex]["Rate"] = qrcurrrate;
                        }
                        // Hold bills store the quantity as the parsed number, while the O-Order
                        // branch stores qrpassqty as it was passed in.
                        dt.Rows[qrcurrindex]["Quantity"] = qtyc;
                        if (stax == "Inclusive")
                        {
                            // For inclusive items the line subtotal is the pre-tax amount (taxable
                            // plus non-taxable). For extra items it is the gross before discount.
                            dt.Rows[qrcurrindex]["SubTotal"] = Math.Round(calTaxAmt + nontax, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dt.Rows[qrcurrindex]["SubTotal"] = Math.Round(total, 2);
                        }
                        // NetAmount, Discount_Percentage and Discount are stored as formatted
                        // strings, while VAT, Taxable_Amt and NonTax_Amt are stored as rounded
                        // numbers.
                        dt.Rows[qrcurrindex]["NetAmount"] = subvalue.ToString("0.00");
                        dt.Rows[qrcurrindex]["Discount_Percentage"] = discount1.ToString("0.00");
                        dt.Rows[qrcurrindex]["Discount"] = caldiscount.ToString("0.00");
                        dt.Rows[qrcurrindex]["VAT_Percentage"] = vat.ToString();
                        dt.Rows[qrcurrindex]["VAT"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dt.Rows[qrcurrindex]["Taxable_Amt"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dt.Rows[qrcurrindex]["Tax_Code"] = qrcurrgst;
                        dt.Rows[qrcurrindex]["NonTax_Amt"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dt.Rows[qrcurrindex]["Item_Rate"] = qrcurrrate;
                        // The two tax-part columns are filled only for "On Tax". Other modes store
                        // "NT" with "0.00", which the totals loop reads as zero.
                        if (taxon == "On Tax")
                        {
                            dt.Rows[qrcurrindex]["VT"] = vat1;
                            dt.Rows[qrcurrindex]["VT_Value"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dt.Rows[qrcurrindex]["ST"] = vat2;
                            dt.Rows[qrcurrindex]["ST_Value"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dt.Rows[qrcurrindex]["VT"] = "NT";
                            dt.Rows[qrcurrindex]["VT_Value"] = "0.00";
                            dt.Rows[qrcurrindex]["ST"] = "NT";
                            dt.Rows[qrcurrindex]["ST_Value"] = "0.00";
                        }
                        // Cells 32 to 34 are written straight to the grid, not through the
                        // DataTable columns.
                        dgvITEM[32, qrcurrindex].Value = itqty;
                        dgvITEM[33, qrcurrindex].Value = cessper;
                        dgvITEM[34, qrcurrindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                    }
                    else if (getbilltype.Equals("O-Order"))
                    {
                        // The O-Order branch fills the same DataTable columns as Hold, so a change
                        // to one branch usually needs the same change in the other.
                        DataTable dt = (dgvITEM.DataSource as DataTable);
                        dt.NewRow();
                        if (stax == "Inclusive")
                        {
                            dt.Rows[qrcurrindex]["Rate"] = (Math.Round((calTaxAmt + nontax) / qtyc));
                        }
                        else
                        {
                            dt.Rows[qrcurrindex]["Rate"] = qrcurrrate;
                        }
                        dt.Rows[qrcurrindex]["Quantity"] = qrpassqty;
                        if (stax == "Inclusive")
                        {
                            dt.Rows[qrcurrindex]["SubTotal"] = Math.Round(calTaxAmt + nontax, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dt.Rows[qrcurrindex]["SubTotal"] = Math.Round(total, 2);
                        }
                        dt.Rows[qrcurrindex]["NetAmount"] = subvalue.ToString("0.00");
                        dt.Rows[qrcurrindex]["Discount_Percentage"] = discount1.ToString("0.00");
                        dt.Rows[qrcurrindex]["Discount"] = caldiscount.ToString("0.00");
                        dt.Rows[qrcurrindex]["VAT_Percentage"] = vat.ToString();
                        dt.Rows[qrcurrindex]["VAT"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dt.Rows[qrcurrindex]["Taxable_Amt"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dt.Rows[qrcurrindex]["Tax_Code"] = qrcurrgst;
                        dt.Rows[qrcurrindex]["NonTax_Amt"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dt.Rows[qrcurrindex]["Item_Rate"] = qrcurrrate;
                        if (taxon == "On Tax")
                        {
                            dt.Rows[qrcurrindex]["VT"] = vat1;
                            dt.Rows[qrcurrindex]["VT_Value"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dt.Rows[qrcurrindex]["ST"] = vat2;
                            dt.Rows[qrcurrindex]["ST_Value"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dt.Rows[qrcurrindex]["VT"] = "NT";
                            dt.Rows[qrcurrindex]["VT_Value"] = "0.00";
                            dt.Rows[qrcurrindex]["ST"] = "NT";
                            dt.Rows[qrcurrindex]["ST_Value"] = "0.00";
                        }
                        dgvITEM[32, qrcurrindex].Value = itqty;
                        dgvITEM[33, qrcurrindex].Value = cessper;
                        dgvITEM[34, qrcurrindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                    }
                    else
                    {
                        // All other bill types write directly into grid cells by position. The
                        // cell numbers match the DataTable columns above (3 rate, 4 quantity, 5
                        // subtotal, 9 net, 12 and 14 discount, 13 tax percent, 15 tax, 16 taxable,
                        // 17 tax code, 24 non-taxable, 26 item rate).
                        int rc = dgvITEM.Rows.Count;
                        if (stax == "Inclusive")
                        {
                            // The same whole-number rebuilt rate is used as in the Hold branch.
                            dgvITEM[3, qrcurrindex].Value = (Math.Round((calTaxAmt + nontax) / qtyc));
                        }
                        else
                        {
                            dgvITEM[3, qrcurrindex].Value = qrcurrrate;
                        }
                        dgvITEM[4, qrcurrindex].Value = qrpassqty;
                        if (stax == "Inclusive")
                        {
                            dgvITEM[5, qrcurrindex].Value = Math.Round(calTaxAmt + nontax, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvITEM[5, qrcurrindex].Value = Math.Round(total, 2);
                        }
                        // Cell 9 is the net amount that the totals loop sums and then rounds to a
                        // bill net.
                        dgvITEM[9, qrcurrindex].Value = subvalue.ToString("0.00");
                        // Cell 12 holds the discount percentage text.
                        if (idisctype == "A - Amount")
                        {
                            if (discount3 == 0)
                            {
                                dgvITEM[12, qrcurrindex].Value = discount1.ToString("0.00");
                            }
                            else
                            {
                                dgvITEM[12, qrcurrindex].Value = discount1.ToString("0.00") + discount3.ToString("0.00");
                            }
                        }
                        else
                        {
                            dgvITEM[12, qrcurrindex].Value = discount1.ToString("0.00");
                        }
                        // Cell 14 gets the discount amount that is summed into the discount box.
                        dgvITEM[14, qrcurrindex].Value = caldiscount.ToString("0.00");
                        dgvITEM[13, qrcurrindex].Value = vat.ToString();
                        dgvITEM[15, qrcurrindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvITEM[16, qrcurrindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvITEM[17, qrcurrindex].Value = qrcurrgst;
                        dgvITEM[24, qrcurrindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // round1 was set to zero at the start of this method, so cell 25 is always
                        // written as zero here.
                        dgvITEM[25, qrcurrindex].Value = round1;
                        dgvITEM[26, qrcurrindex].Value = qrcurrrate;
                        if (taxon == "On Tax")
                        {
                            dgvITEM[27, qrcurrindex].Value = vat1;
                            dgvITEM[28, qrcurrindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dgvITEM[29, qrcurrindex].Value = vat2;
                            dgvITEM[30, qrcurrindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            // "0.00" in cells 28 and 30 keeps the two tax-part sums in the totals
                            // loop from failing to convert.
                            dgvITEM[27, qrcurrindex].Value = "NT";
                            dgvITEM[28, qrcurrindex].Value = "0.00";
                            dgvITEM[29, qrcurrindex].Value = "NT";
                            dgvITEM[30, qrcurrindex].Value = "0.00";
                        }
                        dgvITEM[32, qrcurrindex].Value = itqty;
                        dgvITEM[33, qrcurrindex].Value = cessper;
                        dgvITEM[34, qrcurrindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                    }

                    // Serial numbers in cell 0 are rewritten as 1 to n in grid order, so they stay
                    // in sequence after rows change.
                    count = 1;
                    for (int i = 0; i < dgvITEM.Rows.Count; i++)
                    {
                        dgvITEM.Rows[i].Cells[0].Value = count.ToString();
                        count++;
                        getsno = count.ToString();
                    }
                    // The next serial is one more than the highest serial, so with three rows
                    // numbered 1 to 3, getsno becomes "4", the same value the loop above already
                    // left.
                    lastsno = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                    lastsno = lastsno + 1;
                    getsno = lastsno.ToString();
                }   
            }        
            catch (SqlException se)
            {
                // Failures are shown in a message box and not rethrown, so the calling method
                // keeps going and still recomputes the totals.
                MessageBox.Show(se.Message, "ERROR 5879", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception de)
            {
                MessageBox.Show(de.Message, "ERROR 5883", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // con is closed here as well, and the caller closes it again in its own finally
                // block.
                con.Close();
            } 
        }
    }
}
