/*
 * Recomputes the discount, tax and value columns of each billed line in the item grid, totals the
 * grid into the summary boxes with bill rounding, and opens the overall-discount, shift-table and
 * merge-table forms. addDISC applies each line's own discount plus the order discount. addCUSTDISC
 * also looks up a customer group discount in APOS_Customer_Disc and takes points and coupon
 * percentages on top. Both methods work through shared form fields (rate, total, calTaxAmt,
 * calVAT, cessamt and others) rather than locals, so each row overwrites the previous row's
 * values. Both call RECALCULATE after the row loop, and RECALCULATE reads back the columns they
 * wrote. The table buttons first check APOS_OrderPrint for the current order, then pass the form's
 * controls and session details to the child form through its DATA delegate.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using System.Windows.Forms.DataVisualization.Charting;
using ZXing;
using QRCoder;
using ZXing.QrCode;

namespace POS
{
    public partial class SALETABLETOUCH : Form
    {
        #region ADD DISCOUNT CUSTOM
        /// <summary>
        /// Recalculates every row whose status cell (column 22) is "Billed", using the row's own
        /// discount percentage from column 12 and the order discount. It writes unit price, net
        /// amount, value, tax split, cess and order discount amount back into that row; rows with
        /// any other status are left as they are.
        /// </summary>
        private void addDISC()
        {
            // discount1 is the order-wide discount percentage. It applies only when cod is exactly
            // the string "True", and an empty or null overalldisc counts as zero; any other cod
            // value, including null, gives 0.
            try
            {
                //ORDER DISCOUNT
                if (cod == "True")
                {
                    if (string.IsNullOrEmpty(overalldisc))
                    {
                        discount1 = 0;
                    }
                    else
                    {
                        discount1 =Convert.ToDouble(overalldisc);
                    }
                }
                else
                {
                    discount1 = 0;
                }
                //ONLY DISCOUNT
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    // Only "Billed" rows are recomputed here, but RECALCULATE later sums every row
                    // of the grid whatever its status.
                    if (dgvITEM.Rows[i].Cells[22].Value.ToString().Equals("Billed"))
                    {
                        string itemcode = dgvITEM.Rows[i].Cells[1].Value.ToString();
                        double discper = Convert.ToDouble(dgvITEM.Rows[i].Cells[12].Value.ToString());
                        // The rate comes from column 26 rather than column 3, because column 3 is
                        // an output of this method and is overwritten below with a tax-exclusive
                        // unit price for Inclusive items.
                        rate = Convert.ToDouble(dgvITEM.Rows[i].Cells[26].Value.ToString());
                        double quantity = Convert.ToDouble(dgvITEM.Rows[i].Cells[4].Value.ToString());
                        taxcode = dgvITEM.Rows[i].Cells[17].Value.ToString();

                        // The cess cell is converted directly rather than through ToString, so a
                        // null cell gives 0 instead of throwing.
                        cessper = Convert.ToDouble(dgvITEM.Rows[i].Cells[33].Value);

                        total = (rate * quantity);
                        // The line discount is taken on the gross total and the order discount on
                        // what remains, so they stack rather than add. With total 200, discper 10
                        // and discount1 5, onlydiscamt is 20, onlydiscfin is 180 × 5 / 100 = 9 and
                        // finalonlyDISC is 29.
                        double onlydiscamt = ((total * discper) / 100);
                        double onlydiscfin = ((total - onlydiscamt) * discount1) / 100;
                        double finalonlyDISC = onlydiscfin + onlydiscamt;
                        // GetVAT runs once per row after taxcode has been read from column 17, so
                        // whatever it derives from taxcode belongs to this row. The branches below
                        // read vat, vat1, vat2, cumtype, taxon, taxon1, stax and Structaxtype.
                        GetVAT();
                        //CALCULATION
                        gettt = 0;
                        // These values are reset for each row so that a branch which does not
                        // match leaves zero tax. When cumtype is not "Percentage", or taxon and
                        // stax match none of the strings below, calTaxAmt and calVAT stay 0.
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                // For Extra on value, tax is charged on the undiscounted total,
                                // and the discount only lowers the final value further down. With
                                // total 200, finalonlyDISC 29 and vat 18, calVAT is 36 and value
                                // is 200 − 29 + 36 = 207.
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT = ((total * vat / 100));
                                    cessamt = ((calTaxAmt * cessper) / 100);
                                }
                                if (stax == "Inclusive")
                                {
                                    // Backs the tax out of a price that includes it, less the
                                    // discounts. With total 118, no discount and vat 18, the
                                    // taxable amount is 118 / 118 × 100 = 100 and the VAT is 18.
                                    calTaxAmt = ((total - finalonlyDISC) / (100 + vat + cessper)) * 100;
                                    calVAT = ((calTaxAmt * vat) / 100);
                                    cessamt = ((calTaxAmt * cessper) / 100);
                                }
                            }
                            if (taxon == "On Discounted Value")
                            {
                                // Extra on discounted value taxes what remains after both
                                // discounts. With total 200 less 29, the taxable amount is 171,
                                // and vat 18 gives calVAT 30.78.
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - finalonlyDISC;
                                    calVAT = ((calTaxAmt * vat) / 100);
                                    cessamt = ((calTaxAmt * cessper) / 100);
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total - finalonlyDISC;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT = ((calTaxAmt * vat) / 100);
                                    cessamt = ((calTaxAmt * cessper) / 100);


                                }
                            }
                            // "On Tax" splits the tax into two parts at rates vat1 and vat2. Each
                            // part is rounded to two places, half to even, before they are added
                            // into calVAT, while the divisor used to back tax out of Inclusive
                            // prices still uses vat.
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = ((calTaxAmt * cessper) / 100);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = (((total - finalonlyDISC) / (100 + vat + cessper)) * 100);
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = ((calTaxAmt * cessper) / 100);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                }

                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {

                                        calTaxAmt = total - finalonlyDISC;
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = ((calTaxAmt * cessper) / 100);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - finalonlyDISC;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = ((calTaxAmt * cessper) / 100);
                                        // The taxable amount is recomputed as the rounded gross
                                        // minus the rounded tax parts, so the parts add up exactly
                                        // to the gross. With gettt 100, vat 18, vat1 and vat2 both
                                        // 9 and no cess, calTaxAmt is first 84.7457…, each half is
                                        // 7.627… rounded to 7.63, and calTaxAmt becomes 100 −
                                        // 15.26 = 84.74. The inclusive On Value branch above has
                                        // no such step.
                                        calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven)
                                            - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven) + Math.Round(cessamt, 2, MidpointRounding.ToEven));
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                                    }
                                }
                            }

                        }

                        //VALUE
                        if (stax == "Inclusive")
                        {
                            // The Inclusive value is rebuilt from its parts (taxable + tax +
                            // cess), so it matches the discounted price only up to rounding. For
                            // Extra items, tax and cess are added on top of the discounted total.
                            value = calTaxAmt + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");

                        }
                        else
                        {
                            value = total - finalonlyDISC + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        // Formatting with "0.00" and parsing back rounds value to two decimals.
                        // subvalue is what column 9 shows and what RECALCULATE sums as subtotal1,
                        // the amount that gets bill rounding.
                        subvalue = Convert.ToDouble(subvalue1);
                        //StructTaxType
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        else if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            // For "N-NonTaxable" items the taxable amount moves into nontax and
                            // calTaxAmt becomes 0, so column 16 gets 0 and column 24 gets the
                            // amount. For "T-Taxable" or any other value, nontax keeps the 0 set
                            // above.
                            nontax = calTaxAmt;
                            calTaxAmt = 0;

                        }
                        //STANDARD
                        if (stax == "Inclusive")
                        {
                            // For Inclusive items, column 3 becomes the tax-exclusive unit price
                            // rounded to a whole number (Math.Round with no digits rounds half to
                            // even). For example, calTaxAmt 84.74 over quantity 2 is 42.37 and
                            // shows as 42. Extra items show the rate unchanged.
                            dgvITEM[3, i].Value = Math.Round((calTaxAmt + nontax) / quantity);

                        }
                        else
                        {
                            dgvITEM[3, i].Value = rate;
                        }
                        //NET AMOUNT
                        if (stax == "Inclusive")
                        {
                            // Column 5, the net amount, is the taxable plus non-taxable base for
                            // Inclusive items and the undiscounted rate × quantity for Extra
                            // items. RECALCULATE sums it into the sub-total box.
                            dgvITEM[5, i].Value = Math.Round((calTaxAmt + nontax), 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvITEM[5, i].Value = Math.Round(total, 2);
                        }

                        dgvITEM[9, i].Value = subvalue.ToString("0.00");

                        //TAX
                        dgvITEM[13, i].Value = vat.ToString();
                        dgvITEM[15, i].Value = Math.Round((calVAT), 2, MidpointRounding.ToEven);
                        dgvITEM[16, i].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        //NONTAX
                        dgvITEM[24, i].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        //ROUND
                        dgvITEM[25, i].Value = getroundValue;

                        //TAXON2
                        if (taxon == "On Tax")
                        {
                            // With "On Tax", columns 27–30 hold the two rates and their amounts.
                            // Otherwise they get "NT" and "0.00", so these rows add nothing to the
                            // SGST and CGST boxes, which RECALCULATE fills from columns 28 and 30.
                            dgvITEM[27, i].Value = vat1.ToString();
                            dgvITEM[28, i].Value = Math.Round((calVAT1), 2, MidpointRounding.ToEven);
                            dgvITEM[29, i].Value = vat2.ToString();
                            dgvITEM[30, i].Value = Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvITEM[27, i].Value = "NT";
                            dgvITEM[28, i].Value = "0.00";
                            dgvITEM[29, i].Value = "NT";
                            dgvITEM[30, i].Value = "0.00";
                        }

                        //CESS
                        dgvITEM[34, i].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);

                        //ORDERDISCOUNT
                        dgvITEM[38, i].Value = overalldisc;
                        // Column 38 keeps the order discount percentage as text, and column 39
                        // keeps the amount it took from this row (9 in the example above). Column
                        // 14, the line discount amount, is not written here, so RECALCULATE's
                        // discount total uses whatever that column already holds.
                        dgvITEM[39, i].Value = onlydiscfin.ToString("0.00");
                    }
                }
                // Totals are rebuilt only after all rows are updated, because RECALCULATE reads
                // the columns written above for every row.
                RECALCULATE();
            }

            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 10240", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 10244", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }
        /// <summary>
        /// Does the same row recalculation as addDISC, but the line discount can come from a
        /// customer group discount, and points (getpntdisc) and coupon (getcoudisc) percentages are
        /// taken as well. It also writes the resulting discount percentage and amount into columns
        /// 12 and 14, and the points and coupon figures into columns 40–43.
        /// </summary>
        private void addCUSTDISC()
        {
            try
            {
                //ORDER DISCOUNT
                if (cod == "True")
                {
                    if (string.IsNullOrEmpty(overalldisc))
                    {
                        discount1 = 0;
                    }
                    else
                    {
                        discount1 = Convert.ToDouble(overalldisc);
                    }
                }
                else
                {
                    discount1 = 0;
                }
                //ITEM DISCOUNT&IOYALTY DISCOUNT
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    if (dgvITEM.Rows[i].Cells[22].Value.ToString().Equals("Billed"))
                    {
                        string itemcode = dgvITEM.Rows[i].Cells[1].Value.ToString();
                        double discper = Convert.ToDouble(dgvITEM.Rows[i].Cells[12].Value.ToString());
                        rate = Convert.ToDouble(dgvITEM.Rows[i].Cells[26].Value.ToString());
                        double quantity = Convert.ToDouble(dgvITEM.Rows[i].Cells[4].Value.ToString());
                        taxcode = dgvITEM.Rows[i].Cells[17].Value.ToString();

                        cessper = Convert.ToDouble(dgvITEM.Rows[i].Cells[33].Value);

                        // One query runs per billed row, looking up the customer's active discount
                        // for the item's group (column 35) in the current firm. Fill opens and
                        // closes con itself when it is closed. A null billcustcode is sent as
                        // DBNull, which under standard SQL null comparison matches no row, so the
                        // row keeps its own discount.
                        string discstr = "select Group_Code,Discount,Discount_Valid,Valid_To,TaxCode,TaxActive from APOS_Customer_Disc where Customer_Code=@Customer_Code"
                       + " and Group_Code=@Group_Code and Active='Y' and Firm=@Firm";
                        da = new SqlDataAdapter(discstr, con);
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", (object)billcustcode ?? DBNull.Value);
                        da.SelectCommand.Parameters.AddWithValue("@Group_Code", dgvITEM.Rows[i].Cells[35].Value.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds);

                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            custig = ds.Tables[0].Rows[0]["Group_Code"].ToString();
                            // discstr is reused here: it held the query text above and now holds
                            // the Discount text from the record.
                            discstr = ds.Tables[0].Rows[0]["Discount"].ToString();
                            custdiscdate = ds.Tables[0].Rows[0]["Discount_Valid"].ToString();
                            custdiscto = ds.Tables[0].Rows[0]["Valid_To"].ToString();
                            // The customer record's tax code replaces the row's tax code only when
                            // TaxActive is "Y". This happens whether or not the discount dates are
                            // current, and before GetVAT runs for the row.
                            if (ds.Tables[0].Rows[0]["TaxActive"].ToString().Equals("Y"))
                            {
                                taxcode = ds.Tables[0].Rows[0]["TaxCode"].ToString();
                            }
                            // The customer discount replaces discper only when the bill date falls
                            // between Discount_Valid and Valid_To, both ends included, and an
                            // empty Discount then gives 0. Outside that window the row's own
                            // column 12 percentage stays. Because discper is written back to
                            // column 12 below, an applied customer discount becomes the row's
                            // stored percentage for later runs.
                            if (Convert.ToDateTime(date) >= DateTime.Parse(custdiscdate)
                            && Convert.ToDateTime(date) <= DateTime.Parse(custdiscto))
                            {
                                if (string.IsNullOrEmpty(discstr))
                                {
                                    discper = 0;
                                }
                                else
                                {
                                    discper = Convert.ToDouble(discstr);
                                }
                            }
                        }

                        if (string.IsNullOrEmpty(getpntdisc.ToString()))
                        {
                            getpntdisc = 0;
                        }
                        //DISCOUNT %,POINTS,COUPON 
                        total = (rate * quantity);
                        // Discounts are applied in sequence. The line or customer discount comes
                        // off the gross total first, then the order, points and coupon percentages
                        // are each taken on what is left after it, not on each other. With total
                        // 200, discper 10, discount1 5, getpntdisc 2 and getcoudisc 0, the result
                        // is finalDISC 20, second 180, onlydiscfin 9, ponlydiscfin 3.6,
                        // conlydiscfin 0 and pcDISC 32.6.
                        double finalDISC = ((total * discper) / 100);
                        double second = total - finalDISC;
                        double onlydiscfin = ((second * discount1) / 100);
                        double ponlydiscfin = ((second * getpntdisc) / 100);
                        double conlydiscfin = ((second * getcoudisc) / 100);
                        double pcDISC = onlydiscfin + finalDISC + ponlydiscfin + conlydiscfin;
                        GetVAT();
                        //CALCULATION
                        gettt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT = ((total * vat / 100));
                                    cessamt = ((calTaxAmt * cessper) / 100);
                                }
                                if (stax == "Inclusive")
                                {
                                    calTaxAmt = ((total - pcDISC) / (100 + vat + cessper)) * 100;
                                    calVAT = ((calTaxAmt * vat) / 100);
                                    cessamt = ((calTaxAmt * cessper) / 100);
                                }
                            }
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - pcDISC;
                                    calVAT = ((calTaxAmt * vat) / 100);
                                    cessamt = ((calTaxAmt * cessper) / 100);
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total - pcDISC;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT = ((calTaxAmt * vat) / 100);
                                    cessamt = ((calTaxAmt * cessper) / 100);
                                }
                            }
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = ((calTaxAmt * cessper) / 100);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = (((total - pcDISC) / (100 + vat + cessper)) * 100);
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = ((calTaxAmt * cessper) / 100);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                }

                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - pcDISC;
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = ((calTaxAmt * cessper) / 100);
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - pcDISC;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = ((calTaxAmt * vat1) / 100);
                                        calVAT2 = ((calTaxAmt * vat2) / 100);
                                        cessamt = ((calTaxAmt * cessper) / 100);
                                        calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven)
                                            - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven) + Math.Round(cessamt, 2, MidpointRounding.ToEven));
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                }
                            }
                        }
                        
                        //VALUE
                        if (stax == "Inclusive")
                        {
                            value = calTaxAmt + calVAT + cessamt;

                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            value = total - pcDISC + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        subvalue = Convert.ToDouble(subvalue1);

                        //StructTaxType
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        else if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;

                        }
                        //STANDARD
                        if (stax == "Inclusive")
                        {
                            dgvITEM[3, i].Value = Math.Round((calTaxAmt + nontax) / quantity);

                        }
                        else
                        {
                            dgvITEM[3, i].Value = rate;
                        }
                        //NET AMOUNT
                        if (stax == "Inclusive")
                        {
                            dgvITEM[5, i].Value = Math.Round((calTaxAmt + nontax), 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvITEM[5, i].Value = Math.Round(total, 2);
                        }

                        dgvITEM[9, i].Value = subvalue.ToString("0.00");

                        dgvITEM[12, i].Value = discper;
                        dgvITEM[13, i].Value = vat.ToString();
                        // Column 14 gets only the line or customer discount amount (finalDISC, 20
                        // in the example). The order, points and coupon amounts go to columns 39,
                        // 41 and 43, and RECALCULATE's discount box sums column 14 alone.
                        dgvITEM[14, i].Value = finalDISC.ToString("0.00");
                        dgvITEM[15, i].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        // Column 25 below receives getroundValue as it stands, which is the bill
                        // rounding from the previous RECALCULATE run. The RECALCULATE call after
                        // this loop may change that value without rewriting the rows.
                        dgvITEM[16, i].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        //NONTAX
                        dgvITEM[24, i].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        //ROUND
                        dgvITEM[25, i].Value = getroundValue;


                        //TAXON2
                        if (taxon == "On Tax")
                        {
                            dgvITEM[27, i].Value = vat1.ToString();
                            dgvITEM[28, i].Value = Math.Round((calVAT1), 2, MidpointRounding.ToEven);
                            dgvITEM[29, i].Value = vat2.ToString();
                            dgvITEM[30, i].Value = Math.Round((calVAT2), 2, MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvITEM[27, i].Value = "NT";
                            dgvITEM[28, i].Value = "0.00";
                            dgvITEM[29, i].Value = "NT";
                            dgvITEM[30, i].Value = "0.00";
                        }

                        //CESS
                        dgvITEM[34, i].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);

                        //ORDERDISCOUNT
                        dgvITEM[38, i].Value = overalldisc;
                        dgvITEM[39, i].Value = onlydiscfin.ToString("0.00");

                        //POINTSDISC
                        dgvITEM[40, i].Value = getpntdisc;
                        dgvITEM[41, i].Value = ponlydiscfin.ToString("0.00");

                        //COUPONDISC
                        dgvITEM[42, i].Value = getcoudisc;
                        dgvITEM[43, i].Value = conlydiscfin.ToString("0.00");
                    }
                }
                RECALCULATE();
            }

            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 10503", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 10507", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }
        #endregion

        #region RECALCULATE
        private void RECALCULATE()
        {
            try
            {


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

                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    subtotal = subtotal + Convert.ToDouble(dgvITEM.Rows[i].Cells[5].Value);
                    subtotal1 = subtotal1 + Convert.ToDouble(dgvITEM.Rows[i].Cells[9].Value);
                    totalquan = totalquan + Convert.ToDouble(dgvITEM.Rows[i].Cells[4].Value);
                    caldiscount = caldiscount + Convert.ToDouble(dgvITEM.Rows[i].Cells[14].Value);
                    calVAT = calVAT + Convert.ToDouble(dgvITEM.Rows[i].Cells[15].Value);
                    totalTax = totalTax + Convert.ToDouble(dgvITEM.Rows[i].Cells[16].Value);
                    totalNonTax = totalNonTax + Convert.ToDouble(dgvITEM.Rows[i].Cells[24].FormattedValue);
                    sgst = sgst + Convert.ToDouble(dgvITEM.Rows[i].Cells[28].FormattedValue);
                    cgst = cgst + Convert.ToDouble(dgvITEM.Rows[i].Cells[30].FormattedValue);
                    // The IGST box counts the tax amount in column 15 only for rows whose tax code
                    // is exactly one of these four codes. The same amount is already inside the
                    // calVAT total, so txtIGST is a breakdown, not an extra charge.
                    if (dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST5") ||
                            dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST12") ||
                            dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST18") ||
                            dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST28"))
                    {
                        igst = igst + Convert.ToDouble(dgvITEM.Rows[i].Cells[15].FormattedValue);
                    }
                    totalCess = totalCess + Convert.ToDouble(dgvITEM.Rows[i].Cells[34].FormattedValue);
                }
                txtSTOTAL.Text = subtotal.ToString("0.00");

                // The two decimal digits of the value total are read as a whole number from 0 to
                // 99; for example, 123.40 formats as "123.40" and values becomes 40. This expects
                // the current culture to write "." as the decimal separator; otherwise ar has one
                // element and ar[1] throws. A total with no fraction takes its integer part with
                // no rounding.
                string[] ar = subtotal1.ToString("0.00").Split('.');
                values = Convert.ToDouble(ar[1]);
                if (values == 0)
                {
                    subtotal2 = Convert.ToDouble(ar[0]);
                    getroundValue = 0;
                }
                else if (valuetype == "Low")
                {
                    // Low only rounds down, and only when the fraction is below roundvalue. With
                    // roundvalue 50, 123.40 becomes 123 with getroundValue −0.40, while 123.60 is
                    // left as it is.
                    if (values < roundvalue)
                    {
                        subtotal2 = Math.Floor(subtotal1);


                        getroundValue = -(values / 100);

                    }
                    else
                    {
                        subtotal2 = subtotal1;
                        getroundValue = 0;
                    }
                }
                else if (valuetype == "Both")
                {
                    // Both rounds down below roundvalue and up otherwise. With roundvalue 50,
                    // 123.40 becomes 123 with −0.40, and 123.60 becomes 124 with getroundValue
                    // (100 − 60) / 100 = 0.40.
                    if (values < roundvalue)
                    {
                        subtotal2 = Math.Floor(subtotal1);


                        getroundValue = -(values / 100);
                    }
                    else
                    {
                        subtotal2 = Math.Ceiling(subtotal1);

                        getroundValue = (100 - values) / 100;
                    }
                }
                else if (valuetype == "High")
                {
                    // High only rounds up, and only when the fraction is at least roundvalue. With
                    // roundvalue 50, 123.60 becomes 124 with 0.40, while 123.40 stays as it is.
                    if (values >= roundvalue)
                    {
                        subtotal2 = Math.Ceiling(subtotal1);

                        getroundValue = (100 - values) / 100;
                    }
                    else
                    {
                        subtotal2 = subtotal1;
                        getroundValue = 0;
                    }
                }
                else
                {
                    // Any other valuetype, including null, leaves the total unrounded with no
                    // adjustment.
                    subtotal2 = subtotal1;
                    getroundValue = 0;
                }
                txtNAmount.Text = subtotal2.ToString("0.00");
                txtQTY.Text = totalquan.ToString();
                // The discount is always shown with a minus sign. A positive total uses the custom
                // format "-0.00", where the minus is a literal character, so 32.6 shows as
                // "-32.60" and 0 as "-0.00"; a total that is already negative keeps its own sign.
                if(caldiscount.ToString().Contains("-"))
                {
                    txtDiscount.Text = caldiscount.ToString("0.00");
                }
                else
                {
                    txtDiscount.Text = caldiscount.ToString("-0.00");
                }
                txtTAX.Text = calVAT.ToString("0.00");
                txtTAXAMT.Text = totalTax.ToString("0.00");
                // The non-taxable total is kept as text in the nontaxamt field rather than shown
                // in a box.
                nontaxamt = totalNonTax.ToString("0.00");
                txtSGST.Text = sgst.ToString("0.00");
                txtCGST.Text = cgst.ToString("0.00");
                txtIGST.Text = igst.ToString("0.00");
                txtCESS.Text = totalCess.ToString("0.00");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 10624", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 10628", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion

        #region OVERALLDISC
        /// <summary>
        /// Opens the overall discount form only when kotseries and getitemkot agree ("False" with
        /// "N", or "True" with "Y") and the grid has rows; any other combination does nothing. The
        /// DATA delegate hands over the str field, qeno, qespdisc and qespdiscamt before Show. Show
        /// is non-modal, so this handler returns at once.
        /// </summary>
        private void btnODISCOUNT_Click(object sender, EventArgs e)
        {
            if (kotseries == "False" && getitemkot =="N" && dgvITEM.Rows.Count > 0)
            {
                OVERALLDISCOUNT ovrlDISC = new OVERALLDISCOUNT(this);
                delPASSDISC del = ovrlDISC.DATA;
                del(str, qeno, qespdisc, qespdiscamt);
                ovrlDISC.Owner = this;
                ovrlDISC.Show();

            }
            if (kotseries == "True" && getitemkot =="Y" && dgvITEM.Rows.Count > 0)
            {
                OVERALLDISCOUNT ovrlDISC = new OVERALLDISCOUNT(this);
                delPASSDISC del = ovrlDISC.DATA;
                del(str, qeno, qespdisc, qespdiscamt);
                ovrlDISC.Owner = this;
                ovrlDISC.Show();

            }
        }
        #endregion

        #region SHIFT&MERGETABLE
        /// <summary>
        /// Without a KOT series, the order is found by its number, and both a non-empty order
        /// number and at least one grid row are required. With kotseries other than "False", it
        /// looks for a pending order on the current table instead, without checking the order
        /// number or the grid.
        /// </summary>
        private void btnSHIFTTABLE_Click(object sender, EventArgs e)
        {

            try
            {
                if (kotseries == "False")
                {
                    if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                    {

                        MessageBox.Show("ORDER NO. SHOULDN'T EMPTY", "EMPTY", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        if (dgvITEM.Rows.Count > 0)
                        {
                            con.Open();
                            string str = "select Order_No from APOS_OrderPrint where POS_Code=@POS_Code and Order_No=@Order_No and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(str, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            // Only HasRows is used; the reader's data is never read. Closing the
                            // connection before opening the child form also closes readOrder, so
                            // the connection is free for later queries.
                            readOrder = cmd.ExecuteReader();
                            if (readOrder != null && readOrder.HasRows)
                            {
                                con.Close();
                                SHIFTTABLE shiftTABLE = new SHIFTTABLE(this);
                                delPASSTABLEINFO del = shiftTABLE.DATA;
                                // The child form receives the order, table and POS controls
                                // themselves, along with showtbltime, kotseries, session and firm,
                                // through its DATA delegate before it is shown non-modally.
                                del(txtOrderNo, txtTABLE, cmbPOS, showtbltime, kotseries, session, firm);
                                shiftTABLE.Owner = this;
                                shiftTABLE.Show();
                            }
                            else
                            {
                                con.Close();
                                MessageBox.Show("ORDER NO. COULDN'T FOUND", "NOT FOUND", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }

                        }
                        else
                        {
                            MessageBox.Show("MUST BE ONE ITEM IN A BILL", "EMPTY", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtDescription.Focus();
                        }
                    }
                }
                else
                {
                    con.Open();
                    // For a KOT series, a table counts as occupied when APOS_OrderPrint has an
                    // order on it with Order_Status "P" in the current POS, session and firm. The
                    // local str here is separate from the str field passed in btnODISCOUNT_Click.
                    string str = "select Order_No from APOS_OrderPrint where POS_Code=@POS_Code and TableNo=@TableNo and Order_Status=@Order_Status and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(str, con);
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                    cmd.Parameters.AddWithValue("@Order_Status", "P");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    readOrder = cmd.ExecuteReader();

                    if (readOrder != null && readOrder.HasRows)
                    {
                        con.Close();
                        SHIFTTABLE shiftTABLE = new SHIFTTABLE(this);
                        delPASSTABLEINFO del = shiftTABLE.DATA;
                        del(txtOrderNo, txtTABLE, cmbPOS, showtbltime, kotseries, session, firm);
                        shiftTABLE.Owner = this;
                        shiftTABLE.Show();
                    }
                    else
                    {
                        con.Close();
                        MessageBox.Show("ORDER NO. COULDN'T FOUND", "NOT FOUND", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 10752", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 10756", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Unlike the shift button, merge always finds the order by its number in APOS_OrderPrint,
        /// whatever kotseries says. It needs a non-empty order number and at least one grid row
        /// before it queries the database.
        /// </summary>
        private void btnMERGETABLE_Click(object sender, EventArgs e)
        {

            try
            {
                if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                {

                    MessageBox.Show("ORDER NO. SHOULDN'T EMPTY", "EMPTY", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    if (dgvITEM.Rows.Count > 0)
                    {
                        con.Open();
                        string str = "select Order_No from APOS_OrderPrint where POS_Code=@POS_Code and Order_No=@Order_No and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(str, con);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        readOrder = cmd.ExecuteReader();
                        if (readOrder != null && readOrder.HasRows)
                        {
                            con.Close();
                            MERGETABLE mergeTABLE = new MERGETABLE(this);
                            delPASSTABLEINFO del = mergeTABLE.DATA;
                            del(txtOrderNo, txtTABLE, cmbPOS, showtbltime, kotseries, session, firm);
                            mergeTABLE.Owner = this;
                            mergeTABLE.Show();
                        }
                        else
                        {
                            con.Close();
                            MessageBox.Show("ORDER NO. COULDN'T FOUND", "NOT FOUND", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }

                    }
                    else
                    {
                        MessageBox.Show("MUST BE ONE ITEM IN A BILL", "EMPTY", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtDescription.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 10806", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 10810", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            getClear();
        }
    }
}
