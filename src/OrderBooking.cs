/*
 * Adds the item entered on the order form to dgvORDER as a Billed row, or rewrites the Billed row
 * that already has the same code and description, and then rebuilds the order's footer totals from
 * the whole grid. A call reads the order series number and advances it for a new order. It then
 * loads the item's tax settings into form fields and works out taxable value, tax, cess and net
 * through branches on cumtype, taxon and stax, and applies the free-item offer. Grid column
 * positions act as the record layout that the footer sums read back. taxcode, cessper, the
 * rounding settings and the free-item fields are read without being assigned, so they must
 * describe the current item first.
 */
using CrystalDecisions.Windows.Forms;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Media;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Extensions;
using ZXing;

namespace POS
{
    public partial class OrderBooking : Form
    {
        /// <summary>
        /// Every query runs on the shared connection con, which is opened and closed around single
        /// statements. The finally block closes it on every exit, including the early returns.
        /// Those early returns leave the grid, footer boxes and input fields as they were at that
        /// point.
        /// </summary>
        public void addItemGrid()
        {
            // Any SqlException or other exception in the body ends the call with the same message
            // box. Rows appended or edited before the failure stay in the grid exactly as far as
            // they were filled.
            try
            {
                // Holds the next serial number: the highest column 0 value in the grid plus one.
                // It is written back to txtSNo after each change to the rows.
                int columnvalue = 0;
                // When no series row matches, MAX still returns one row, holding DBNull. Its text
                // is then empty, and the message path below is taken.
                string SOrderNo = "select MAX(Current_No) from APOS_Series_Master where POS_Code=@POSCode and OrderBill=@OrderBill and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(SOrderNo, con);
                // The POS code, the order type in oetype, session and firm together pick one
                // series row. The update below uses the same four values, so it writes to the row
                // this query read.
                cmd.Parameters.AddWithValue("@POSCode", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@OrderBill", oetype ?? "");
                cmd.Parameters.AddWithValue("@Session", session ?? "");
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                // Only the first column of the first row is read. Closing con just below also ends
                // this reader, which is not used again.
                SqlDataReader reader = cmd.ExecuteReader();
                // When no row is read, nothing is added and the call goes straight on to rebuild
                // the footer from the grid as it stands.
                if (reader.Read())
                {
                    // settlementdate holds the series' current number as text, for example
                    // ORD0099.
                    string settlementdate = reader[0].ToString();
                    con.Close();

                    // An empty value means no number is defined for this POS, order type, session
                    // and firm. The call returns before any grid or counter change, so the footer
                    // and inputs keep their values.
                    if (settlementdate == "")
                    {
                        MessageBox.Show("Order No. doesn't exist. Please Define Order No.");
                        return;
                    }
                    else
                    {
                        // An order keeps the number it was given when its first line was added.
                        bool newOrder = dgvORDER.Rows.Count == 0 || string.IsNullOrEmpty(txtOrderNo.Text.Trim());
                        // newOrder is true when the grid is empty or the order box is blank. For
                        // an empty grid and series value ORD0099, the order becomes ORD0099. A
                        // second item keeps ORD0099 from the box, and the freshly read series
                        // value is ignored.
                        orderNo = newOrder ? settlementdate : txtOrderNo.Text.Trim();
                        // The box is filled before the item work because the check further down
                        // tests txtOrderNo, not orderNo.
                        txtOrderNo.Text = orderNo;
                        // Only the first run of digits is taken: ORD0099 gives 0099. With no
                        // digits the match is empty, and the Convert.ToInt32 below throws
                        // FormatException. The catch then ends the call before the counter is
                        // written, so no number is consumed.
                        string nu = System.Text.RegularExpressions.Regex.Match(orderNo, @"\d+").Value;
                        // pad is the number of digits, so the next number keeps the same width.
                        string pad = nu.Length.ToString();
                        char ch = '0';
                        var s = new System.Text.StringBuilder();
                        // Builds a custom numeric format of pad zeros, for example 0000 for four
                        // digits.
                        s.Append(ch, Convert.ToInt32(pad));
                        // Formatting with the zero pattern keeps the leading zeros: 0099 plus one
                        // is 100, written as 0100. A result wider than the pattern just gets
                        // longer, so 9999 becomes 10000. A digit run beyond the Int32 range throws
                        // OverflowException.
                        nu = (Convert.ToInt32(nu) + 1).ToString(s.ToString());
                        // The next number is every letter of orderNo, gathered wherever it stood,
                        // followed by the padded digits. ORD0099 thus gives ORD0100. Characters
                        // that are neither letters nor part of the first digit run do not carry
                        // over.
                        string letters = new string(orderNo.Where(char.IsLetter).ToArray()) + nu.ToString();
                        // For the first line of an order, the series counter is advanced as soon
                        // as the current number has been read, before any item or tax work. Such a
                        // call consumes a number, even if a later step fails or returns early.
                        SqlCommand cmd1 = new SqlCommand("update APOS_Series_Master set Current_No=@CurrentNo where POS_Code=@POSCode and OrderBill=@OrderBill and Session=@Session and Firm=@Firm", con);
                        // cmd1 is built on every call with the next number and the same key as the
                        // read, but it runs only under the newOrder test below.
                        cmd1.Parameters.AddWithValue("@CurrentNo", letters);
                        cmd1.Parameters.AddWithValue("@POSCode", cmbPOS.Text.Trim());
                        cmd1.Parameters.AddWithValue("@OrderBill", oetype ?? "");
                        cmd1.Parameters.AddWithValue("@Session", session ?? "");
                        cmd1.Parameters.AddWithValue("@Firm", firm);
                        // Adding further lines to an order that already has a number reads the
                        // series but leaves it unchanged.
                        if (newOrder)
                        {
                            con.Open();
                            cmd1.ExecuteNonQuery();
                            con.Close();
                        }
                        // Reads the tax-free switch for the machine named in mname. An empty
                        // string stands in when mname is null.
                        string taxfree = "select Active from APOS_Attributes where Attributes='Enable Tax Free Sale' and Machine_Name=@MachineName";
                        da = new SqlDataAdapter(taxfree, con);
                        da.SelectCommand.Parameters.AddWithValue("@MachineName", mname ?? "");
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Attributes");
                        con.Close();

                        // When no attribute row exists, the sale is taxed normally. A bit column
                        // converts to the text True or False. Any other text matches neither test
                        // below, and the rate field they would set keeps its earlier value.
                        if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                        {
                            taxfree = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                        }
                        else
                        {
                            taxfree = "False";
                        }

                        // TaxOn tells whether the item carries one tax, or a tax on tax built from
                        // two structure rows.
                        string structure = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@TaxCode";
                        da = new SqlDataAdapter(structure, con);
                        da.SelectCommand.Parameters.AddWithValue("@TaxCode", taxcode ?? "");
                        ds = new DataSet();
                        // SqlDataAdapter.Fill opens a closed connection itself and closes it again
                        // afterwards, which is why no Open call precedes it here.
                        da.Fill(ds);

                        // With no structure row for taxcode, the item becomes non-taxable with a
                        // zero rate. In that case taxon is not reassigned and keeps the value from
                        // the previous call.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();

                            // On Tax combines two rates. vat1 comes from the base structure named
                            // by Tax_Serial_No and vat2 from this structure; vat, their sum,
                            // drives the main tax.
                            if (taxon == "On Tax")
                            {
                                string taxnumber = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@TaxCode";
                                da = new SqlDataAdapter(taxnumber, con);
                                da.SelectCommand.Parameters.AddWithValue("@TaxCode", taxcode ?? "");
                                ds = new DataSet();
                                da.Fill(ds);

                                // Indexing row 0 relies on the row the previous query found for
                                // the same code.
                                tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();

                                // A serial of 0 or empty means no base structure is linked. vat is
                                // then zero, while vat1, vat2, stax, cumtype and taxon1 keep their
                                // earlier values.
                                if (tsn != "0" & tsn != "")
                                {
                                    // The base row supplies stax, cumtype, taxon1 and
                                    // Structaxtype, which steer every branch of the calculation
                                    // below. Its Factor becomes vat1.
                                    string taxmaster = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@SNo";
                                    da = new SqlDataAdapter(taxmaster, con);
                                    da.SelectCommand.Parameters.AddWithValue("@SNo", tsn);
                                    ds = new DataSet();
                                    da.Fill(ds);

                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                        stax = ds.Tables[0].Rows[0]["STax"].ToString();
                                        cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                        Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                        // Factor arrives as text. An empty Factor counts as a zero
                                        // rate, and a tax-free sale zeroes the rate whatever
                                        // Factor says.
                                        string gettaxvalue = ds.Tables[0].Rows[0]["Factor"].ToString();

                                        if (taxfree == "True")
                                        {
                                            vat1 = 0;
                                        }
                                        if (taxfree == "False")
                                        {
                                            if (gettaxvalue == "")
                                            {
                                                vat1 = 0;
                                            }
                                            else
                                            {
                                                vat1 = Convert.ToDouble(gettaxvalue);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A missing base row leaves only vat2 in the sum and marks
                                        // the item non-taxable. stax, cumtype and taxon1 are not
                                        // reassigned here.
                                        vat1 = 0;
                                        Structaxtype = "N-NonTaxable";
                                    }

                                    // The item's own structure row is read again for the second
                                    // rate. Its settings go to stax1, cumtype1, Structaxtype1 and
                                    // taxod. taxod Y makes the second tax round also when stax1 is
                                    // Extra.
                                    string taxvalue = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@TaxCode";
                                    da = new SqlDataAdapter(taxvalue, con);
                                    da.SelectCommand.Parameters.AddWithValue("@TaxCode", taxcode ?? "");
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Tax_Structure");
                                    con.Close();

                                    if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                    {
                                        DataRow taxRow = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                        // taxon is read again from the same row, so it stays On
                                        // Tax for the branches below.
                                        taxon = taxRow["TaxOn"].ToString();
                                        stax1 = taxRow["STax"].ToString();
                                        cumtype1 = taxRow["Cummulative_Type"].ToString();
                                        Structaxtype1 = taxRow["Tax_Type"].ToString();
                                        taxod = taxRow["TaxOnDiscount"].ToString();
                                        string gettaxvalue = taxRow["Factor"].ToString();

                                        if (taxfree == "True")
                                        {
                                            vat2 = 0;
                                        }
                                        if (taxfree == "False")
                                        {
                                            if (gettaxvalue == "")
                                            {
                                                vat2 = 0;
                                            }
                                            else
                                            {
                                                vat2 = Convert.ToDouble(gettaxvalue);
                                            }
                                        }
                                    }

                                    // Example: base Factor 5 and own Factor 2 give vat1 5, vat2 2
                                    // and vat 7. For a tax-free sale, both rates are 0, so vat is
                                    // 0.
                                    vat = vat1 + vat2;
                                }
                                else
                                {
                                    // Only vat is cleared here. The fields that choose the
                                    // branches below still hold whatever an earlier call put
                                    // there.
                                    vat = 0;
                                }
                            }
                            else
                            {
                                // For a single tax, this structure's Factor alone becomes vat. Its
                                // row also sets taxon, stax, cumtype and Structaxtype.
                                String taxvalue = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@TaxCode";
                                da = new SqlDataAdapter(taxvalue, con);
                                da.SelectCommand.Parameters.AddWithValue("@TaxCode", taxcode ?? "");
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Tax_Structure");
                                con.Close();

                                if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                                {
                                    DataRow taxRow = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                    taxon = taxRow["TaxOn"].ToString();
                                    stax = taxRow["STax"].ToString();
                                    cumtype = taxRow["Cummulative_Type"].ToString();
                                    Structaxtype = taxRow["Tax_Type"].ToString();
                                    string gettaxvalue = taxRow["Factor"].ToString();

                                    // With tax-free sale enabled, the rate is 0 whatever Factor
                                    // holds. The taxable value is still backed out or added with a
                                    // zero rate.
                                    if (taxfree == "True")
                                    {
                                        vat = 0;
                                    }
                                    if (taxfree == "False")
                                    {
                                        if (gettaxvalue == "")
                                        {
                                            vat = 0;
                                        }
                                        else
                                        {
                                            vat = Convert.ToDouble(gettaxvalue);
                                        }
                                    }
                                }
                                else
                                {
                                    // vat1 and vat2 are not touched on this path. They are only
                                    // written to the grid for On Tax lines.
                                    vat = 0;
                                    Structaxtype = "N-NonTaxable";
                                }
                            }
                        }
                        else
                        {
                            // Structaxtype N-NonTaxable later moves the line's taxable value into
                            // column 28 and leaves 0 in column 18.
                            vat = 0;
                            Structaxtype = "N-NonTaxable";
                        }

                        string searchcode = txtCode.Text.Trim();
                        // rowIndex is reset so that it stays -1 unless the scan below finds a
                        // Billed row for this item.
                        rowIndex = -1;

                        // Each cell read in the scan goes through Value.ToString(), so every row
                        // needs non-null code, description and bill type cells.
                        foreach (DataGridViewRow row in dgvORDER.Rows)
                        {
                            // Billed rows are matched on both code and description, and the last
                            // matching row wins. The values pulled here are kept in fields, so when
                            // nothing matches they hold whatever the previous call left.
                            if (row.Cells[1].Value.ToString().Equals(searchcode)
                                && row.Cells[2].Value.ToString().Equals(txtDescription.Text.Trim())
                                && row.Cells[26].Value.ToString().Equals("Billed"))
                            {
                                rowIndex = row.Index;
                                code = dgvORDER[1, rowIndex].Value.ToString();
                                itemdesc = dgvORDER[2, rowIndex].Value.ToString();
                                // quan is read from the matched row. The quantity written back
                                // further down comes from numericUpDown3, so an edit replaces the
                                // row's quantity rather than adding to it.
                                quan = Convert.ToInt32(dgvORDER[4, rowIndex].Value.ToString());
                                billtype = dgvORDER[26, rowIndex].Value.ToString();
                            }
                        }

                        // bD is the index of the row appended last, recomputed after each
                        // Rows.Add.
                        int bD = 0;

                        // txtOrderNo was just set to orderNo, so this test holds unless that
                        // number is blank after trimming.
                        if (!string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                        {
                            // The existing-row path runs only for a matched row billed as
                            // "Billed". rowIndex is checked because code, itemdesc and billtype
                            // may be stale from an earlier call. Free rows are never matched
                            // above, so they are left to the promotion logic.
                            if (code == txtCode.Text.Trim() & itemdesc == txtDescription.Text.Trim() & billtype == "Billed" & rowIndex != -1)
                            {
                                // quantity and rate here are locals that hide the form fields of
                                // the same names. The new-row branch assigns those fields instead.
                                double quantity = Convert.ToDouble(numericUpDown3.Value);
                                double rate = Convert.ToDouble(txtRate.Text.Trim());

                                // txtDisc holds one percentage, or two chained percentages joined
                                // by +, such as 10+5. Empty text means no discount at all.
                                if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                                {
                                    discount1 = 0;
                                    discount3 = 0;
                                }
                                else if (txtDisc.Text.Contains("+"))
                                {
                                    discount1 = Convert.ToDouble(txtDisc.Text.Trim().Substring(0, txtDisc.Text.Trim().IndexOf("+")));
                                    discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));

                                    if (string.IsNullOrEmpty(discount3.ToString()))
                                    {
                                        discount3 = 0;
                                    }
                                    else
                                    {
                                        discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                    }
                                }
                                else
                                {
                                    // A single number is taken as the first percentage, with no
                                    // second one.
                                    discount1 = Convert.ToDouble(txtDisc.Text.Trim());
                                    discount3 = 0;
                                }

                                // These parse the current footer boxes. Any box holding
                                // non-numeric text throws FormatException, which sends the call to
                                // the catch before the row is changed.
                                double sTotal = Convert.ToDouble(txtSTotal.Text.Trim());
                                double discount = Convert.ToDouble(txtDiscount.Text.Trim());
                                double txAmt = Convert.ToDouble(txtTaxAmt.Text.Trim());
                                double vAT = Convert.ToDouble(txtVAT.Text.Trim());
                                double nAmount = Convert.ToDouble(txtNAmount.Text.Trim());

                                // total is a local here: the gross for the new quantity. For
                                // example, rate 100 times quantity 10 gives 1000.
                                double total = rate * quantity;
                                // txtSTotal shows this line's gross only until the footer rebuild
                                // replaces it with the grid sum. An early return leaves this value
                                // in place.
                                txtSTotal.Text = total.ToString("0.00");
                                // The two percentages chain, the second one applying to what
                                // remains after the first. For 1000 with 10+5: caldiscount1 is
                                // 100, caldiscount2 is 900, and totalDiscount is 45 + 100 = 145,
                                // not 150.
                                caldiscount1 = Convert.ToDouble(total * discount1 / 100);
                                caldiscount2 = Convert.ToDouble(total - caldiscount1);
                                totalDiscount = Convert.ToDouble(caldiscount2 * discount3 / 100) + caldiscount1;

                                // calculatedvalue1 is the line's taxable value. It stays 0 if no
                                // branch below matches the cumtype, taxon and stax values.
                                double calculatedvalue1 = 0;

                                #region Vat,Tax
                                // The branches go by cumtype, then taxon, then stax. Tax lands in
                                // totalVAT and cess in cessamt, both fields. A combination not
                                // handled here leaves them with the values from an earlier line or
                                // call.
                                if (cumtype == "Percentage")
                                {
                                    // On Value bases the tax on the gross before discount when
                                    // stax is Extra.
                                    if (taxon == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            // Extra means tax and cess are added on top of the
                                            // price. For a total of 1000 at vat 5 and cessper 1,
                                            // totalVAT is 50 and cessamt is 10, both taken on the
                                            // full gross even when a discount applies.
                                            calculatedvalue1 = total;
                                            totalVAT = total * vat / 100;
                                            cessamt = total * cessper / 100;

                                            value = totalVAT;
                                            // Formatting with two decimals and splitting at the
                                            // period gives the decimal digits. The split expects
                                            // the current culture to write a period as the decimal
                                            // separator; with any other separator the array has no
                                            // second element.
                                            String[] strValue = value.ToString("0.00").Split('.');
                                            // values holds those digits as a number: a tax of
                                            // 12.37 gives 37. This is what roundtax is compared
                                            // against.
                                            values = Convert.ToDouble(strValue[1]);

                                            // taxtype chooses the rounding. Low floors when values
                                            // is below roundtax and keeps the rest. Both floors
                                            // below roundtax and ceils otherwise. High ceils at or
                                            // above roundtax and keeps the rest. Any other setting
                                            // keeps the exact value. With roundtax 50, 12.37
                                            // becomes 12 under Low and Both and stays 12.37 under
                                            // High.
                                            if (taxtype == "Low")
                                            {
                                                // round is the fraction as a number, .37 for 12.37.
                                                // round1 adds it up across lines and calls; nothing
                                                // in this method resets round1.
                                                round = Convert.ToDouble("." + values.ToString());
                                                round1 += round;

                                                if (values < roundtax)
                                                {
                                                    totalVAT = Math.Floor(value);
                                                }
                                                else
                                                {
                                                    totalVAT = value;
                                                }
                                            }
                                            else if (taxtype == "Both")
                                            {
                                                round = Convert.ToDouble("." + values.ToString());

                                                round1 += round;

                                                if (values < roundtax)
                                                {
                                                    totalVAT = Math.Floor(value);
                                                }
                                                else
                                                {
                                                    // Both never leaves a fraction: with roundtax 50,
                                                    // 12.37 becomes 12 and 12.63 becomes 13.
                                                    totalVAT = Math.Ceiling(value);
                                                }
                                            }
                                            else if (taxtype == "High")
                                            {
                                                round = Convert.ToDouble("." + values.ToString());
                                                round1 += round;

                                                // High only ever rounds up: with roundtax 50, 12.63
                                                // becomes 13 and 12.37 stays as it is.
                                                if (values >= roundtax)
                                                {
                                                    totalVAT = Math.Ceiling(value);
                                                }
                                                else
                                                {
                                                    totalVAT = value;
                                                }
                                            }
                                            else
                                            {
                                                // Any taxtype other than Low, Both or High leaves
                                                // the tax unrounded.
                                                totalVAT = value;
                                            }
                                        }
                                        // Inclusive means the entered rate already contains tax
                                        // and cess. The taxable value is backed out by dividing
                                        // the gross by 100 + vat + cessper and multiplying by 100.
                                        if (stax == "Inclusive")
                                        {
                                            if (discount1 == 0 && discount3 == 0)
                                            {
                                                // this.total is the form field, not the local total
                                                // declared above, which already holds the same
                                                // product.
                                                this.total = Convert.ToDouble(rate * quantity);
                                                // For rate 118, quantity 1, vat 18 and cessper 0:
                                                // 118 / 118 * 100 gives 100, so totalVAT is 18 and
                                                // the parts add back to 118. With cessper 2, a gross
                                                // of 120 gives 100, tax 18 and cess 2.
                                                calculatedvalue1 = Convert.ToDouble(rate * quantity) / (100 + vat + cessper) * 100;
                                                totalVAT = calculatedvalue1 * vat / 100;
                                                cessamt = calculatedvalue1 * cessper / 100;
                                            }
                                            else
                                            {
                                                // The discount comes off the inclusive gross before
                                                // tax and cess are divided out, so the net is the
                                                // gross less the discount shown.
                                                calculatedvalue1 = Convert.ToDouble(Convert.ToDouble(rate * quantity) - totalDiscount) / (100 + vat + cessper) * 100;
                                                // For a gross of 1180, a 10 percent discount of 118
                                                // and vat 18: (1180 - 118) / 118 * 100 is 900, tax
                                                // is 162, and 900 + 162 gives 1062, the discounted
                                                // gross.
                                                totalVAT = calculatedvalue1 * vat / 100;
                                                cessamt = calculatedvalue1 * cessper / 100;
                                            }

                                            // Only the tax is rounded. cessamt is never rounded
                                            // anywhere in this method.
                                            value = totalVAT;
                                            String[] strValue = value.ToString("0.00").Split('.');
                                            values = Convert.ToDouble(strValue[1]);

                                            if (taxtype == "Low")
                                            {
                                                round = Convert.ToDouble("." + values.ToString());

                                                round1 += round;

                                                if (values < roundtax)
                                                {
                                                    totalVAT = Math.Floor(value);
                                                }
                                                else
                                                {
                                                    totalVAT = value;
                                                }
                                            }
                                            else if (taxtype == "Both")
                                            {
                                                round = Convert.ToDouble("." + values.ToString());

                                                round1 += round;

                                                if (values < roundtax)
                                                {
                                                    totalVAT = Math.Floor(value);
                                                }
                                                else
                                                {
                                                    totalVAT = Math.Ceiling(value);
                                                }
                                            }
                                            else if (taxtype == "High")
                                            {
                                                round = Convert.ToDouble("." + values.ToString());

                                                round1 += round;

                                                if (values >= roundtax)
                                                {
                                                    totalVAT = Math.Ceiling(value);
                                                }
                                                else
                                                {
                                                    totalVAT = value;
                                                }
                                            }
                                            else
                                            {
                                                totalVAT = value;
                                            }
                                        }
                                    }

                                    // On Discounted Value bases the tax on the net after both
                                    // discount percentages.
                                    if (taxon == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            // For a gross of 1000 with discount 145 and vat 5:
                                            // taxable value 855, tax 42.75 before rounding, and
                                            // cess of cessper percent of 855.
                                            calculatedvalue1 = total - totalDiscount;

                                            cessamt = calculatedvalue1 * cessper / 100;
                                            value = calculatedvalue1 * vat / 100;
                                            String[] strValue = value.ToString("0.00").Split('.');
                                            values = Convert.ToDouble(strValue[1]);

                                            if (taxtype == "Low")
                                            {
                                                // The rounded tax is computed again from
                                                // calculatedvalue1 and vat, the same product already
                                                // held in value.
                                                if (values < roundtax)
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    totalVAT = Math.Floor(calculatedvalue1 * vat / 100);
                                                }
                                                else
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    totalVAT = calculatedvalue1 * vat / 100;
                                                }
                                            }
                                            else if (taxtype == "Both")
                                            {
                                                // With roundtax 50, a tax of 42.75 becomes 43 under
                                                // Both, while under Low it stays 42.75 because 75 is
                                                // not below 50.
                                                if (values < roundtax)
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    totalVAT = Math.Floor(calculatedvalue1 * vat / 100);
                                                }
                                                else
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    totalVAT = Math.Ceiling(calculatedvalue1 * vat / 100);
                                                }
                                            }
                                            else if (taxtype == "High")
                                            {
                                                if (values >= roundtax)
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    totalVAT = Math.Ceiling(calculatedvalue1 * vat / 100);
                                                }
                                                else
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    totalVAT = calculatedvalue1 * vat / 100;
                                                }
                                            }
                                            else
                                            {
                                                // With no known taxtype, the discounted-value tax is
                                                // kept exact.
                                                round = values;
                                                round1 += round;
                                                totalVAT = calculatedvalue1 * vat / 100;
                                            }
                                        }
                                        // For Inclusive items, On Discounted Value backs out tax
                                        // the same way as On Value. The discount is taken off the
                                        // gross first whenever either percentage is set.
                                        if (stax == "Inclusive")
                                        {
                                            if (discount1 == 0 && discount3 == 0)
                                            {
                                                // This total is the local gross, assigned the same
                                                // product again.
                                                total = Convert.ToDouble(rate * quantity);
                                                calculatedvalue1 = Convert.ToDouble(rate * quantity) / (100 + vat + cessper) * 100;
                                                totalVAT = calculatedvalue1 * vat / 100;
                                                cessamt = calculatedvalue1 * cessper / 100;
                                            }
                                            else
                                            {
                                                calculatedvalue1 = Convert.ToDouble(Convert.ToDouble(rate * quantity) - totalDiscount) / (100 + vat + cessper) * 100;
                                                totalVAT = calculatedvalue1 * vat / 100;
                                                cessamt = calculatedvalue1 * cessper / 100;
                                            }

                                            round = 0;
                                            value = calculatedvalue1 * vat / 100;
                                            // value ends as the backed-out tax, and the rounding
                                            // below works on it.
                                            value = totalVAT;

                                            String[] strValue = value.ToString("0.00").Split('.');
                                            values = Convert.ToDouble(strValue[1]);

                                            if (taxtype == "Low")
                                            {
                                                if (values < roundtax)
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    totalVAT = Math.Floor(value);
                                                }
                                                else
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    totalVAT = value;
                                                }
                                            }
                                            else if (taxtype == "Both")
                                            {
                                                if (values < roundtax)
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    totalVAT = Math.Floor(value);
                                                }
                                                else
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    totalVAT = Math.Ceiling(value);
                                                }
                                            }
                                            else if (taxtype == "High")
                                            {
                                                if (values >= roundtax)
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    totalVAT = Math.Ceiling(value);
                                                }
                                                else
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    totalVAT = value;
                                                }
                                            }
                                            else
                                            {
                                                round = values;
                                                round1 += round;
                                                totalVAT = value;
                                            }
                                        }
                                    }

                                    // On Tax splits the combined rate. totalVAT uses vat, the sum
                                    // of both rates, and calVAT1 holds the base rate's share.
                                    // taxon1, from the base structure, picks gross or discounted
                                    // net as the base. calVAT2 is worked out further down, from
                                    // taxod and stax1.
                                    if (taxon == "On Tax")
                                    {
                                        if (taxon1 == "On Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                // Extra on value leaves totalVAT unrounded in this
                                                // branch. For a total of 1000 with vat1 5 and vat2
                                                // 2, totalVAT is 70 and calVAT1 is 50.
                                                calculatedvalue1 = total;
                                                totalVAT = total * vat / 100;
                                                calVAT1 = calculatedvalue1 * vat1 / 100;
                                                cessamt = calculatedvalue1 * cessper / 100;
                                            }
                                            // With a discount, tax and cess are backed out of the
                                            // discounted gross, so the net is the gross less the
                                            // discount shown.
                                            if (stax == "Inclusive")
                                            {
                                                if (discount1 == 0 && discount3 == 0)
                                                {
                                                    // For a gross of 1070 at vat 7 with no cess: taxable
                                                    // value 1000, totalVAT 70, and calVAT1 50 at vat1 5.
                                                    calculatedvalue1 = Convert.ToDouble(rate * quantity) / (100 + vat + cessper) * 100;
                                                    totalVAT = calculatedvalue1 * vat / 100;
                                                    calVAT1 = calculatedvalue1 * vat1 / 100;
                                                    cessamt = calculatedvalue1 * cessper / 100;
                                                }
                                                else
                                                {
                                                    calculatedvalue1 = Convert.ToDouble(Convert.ToDouble(rate * quantity) - totalDiscount) / (100 + vat + cessper) * 100;
                                                    totalVAT = calculatedvalue1 * vat / 100;
                                                    calVAT1 = calculatedvalue1 * vat1 / 100;
                                                    cessamt = calculatedvalue1 * cessper / 100;
                                                }

                                                // Rounding changes totalVAT only; calVAT1 stays
                                                // exact.
                                                value = totalVAT;
                                                String[] strValue = value.ToString("0.00").Split('.');
                                                values = Convert.ToDouble(strValue[1]);

                                                if (taxtype == "Low")
                                                {
                                                    round = Convert.ToDouble("." + values.ToString());

                                                    round1 += round;

                                                    if (values < roundtax)
                                                    {
                                                        totalVAT = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        totalVAT = value;
                                                    }
                                                }
                                                else if (taxtype == "Both")
                                                {
                                                    round = Convert.ToDouble("." + values.ToString());

                                                    round1 += round;

                                                    if (values < roundtax)
                                                    {
                                                        totalVAT = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        totalVAT = Math.Ceiling(value);
                                                    }
                                                }
                                                else if (taxtype == "High")
                                                {
                                                    round = Convert.ToDouble("." + values.ToString());

                                                    round1 += round;

                                                    if (values >= roundtax)
                                                    {
                                                        totalVAT = Math.Ceiling(value);
                                                    }
                                                    else
                                                    {
                                                        totalVAT = value;
                                                    }
                                                }
                                                else
                                                {
                                                    totalVAT = value;
                                                }
                                            }
                                        }
                                        if (taxon1 == "On Discounted Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                // The base is the discounted net. For a gross of
                                                // 1000, discount 145, vat1 5 and vat2 2: taxable
                                                // 855, calVAT1 42.75, and combined tax 59.85 before
                                                // rounding.
                                                calculatedvalue1 = total - totalDiscount;
                                                value = calculatedvalue1 * vat / 100;
                                                calVAT1 = calculatedvalue1 * vat1 / 100;
                                                cessamt = calculatedvalue1 * cessper / 100;

                                                // The split reads the decimals of the combined tax:
                                                // 59.85 gives values 85.
                                                String[] strValue = value.ToString("0.00").Split('.');
                                                values = Convert.ToDouble(strValue[1]);

                                                if (taxtype == "Low")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        round = values;
                                                        round1 += round;
                                                        totalVAT = Math.Floor(calculatedvalue1 * vat / 100);
                                                    }
                                                    else
                                                    {
                                                        round = values;
                                                        round1 += round;
                                                        totalVAT = calculatedvalue1 * vat / 100;
                                                    }
                                                }
                                                else if (taxtype == "Both")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        round = values;
                                                        round1 += round;
                                                        totalVAT = Math.Floor(calculatedvalue1 * vat / 100);
                                                    }
                                                    else
                                                    {
                                                        round = values;
                                                        round1 += round;
                                                        totalVAT = Math.Ceiling(calculatedvalue1 * vat / 100);
                                                    }
                                                }
                                                else if (taxtype == "High")
                                                {
                                                    if (values >= roundtax)
                                                    {
                                                        round = values;
                                                        round1 += round;
                                                        totalVAT = Math.Ceiling(calculatedvalue1 * vat / 100);
                                                    }
                                                    else
                                                    {
                                                        round = values;
                                                        round1 += round;
                                                        totalVAT = calculatedvalue1 * vat / 100;
                                                    }
                                                }
                                                else
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    totalVAT = calculatedvalue1 * vat / 100;
                                                }
                                            }
                                            if (stax == "Inclusive")
                                            {
                                                if (discount1 == 0 && discount3 == 0)
                                                {
                                                    calculatedvalue1 = Convert.ToDouble(rate * quantity) / (100 + vat + cessper) * 100;
                                                    totalVAT = calculatedvalue1 * vat / 100;
                                                    calVAT1 = calculatedvalue1 * vat1 / 100;
                                                    cessamt = calculatedvalue1 * cessper / 100;
                                                }
                                                else
                                                {
                                                    // With a discount, the gross less the discount is
                                                    // backed out. For 1070 with a 10 percent discount
                                                    // and vat 7: 1070 - 107 is 963, and 963 / 107 * 100
                                                    // is 900.
                                                    calculatedvalue1 = Convert.ToDouble(Convert.ToDouble(rate * quantity) - totalDiscount) / (100 + vat + cessper) * 100;
                                                    totalVAT = calculatedvalue1 * vat / 100;
                                                    calVAT1 = calculatedvalue1 * vat1 / 100;
                                                    cessamt = calculatedvalue1 * cessper / 100;
                                                }

                                                // As in the other Inclusive branches, only totalVAT
                                                // is rounded, from the backed-out value.
                                                value = totalVAT;
                                                String[] strValue = value.ToString("0.00").Split('.');
                                                values = Convert.ToDouble(strValue[1]);

                                                if (taxtype == "Low")
                                                {
                                                    round = Convert.ToDouble("." + values.ToString());

                                                    round1 += round;

                                                    if (values < roundtax)
                                                    {
                                                        totalVAT = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        totalVAT = value;
                                                    }
                                                }
                                                else if (taxtype == "Both")
                                                {
                                                    round = Convert.ToDouble("." + values.ToString());

                                                    round1 += round;

                                                    if (values < roundtax)
                                                    {
                                                        totalVAT = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        totalVAT = Math.Ceiling(value);
                                                    }
                                                }
                                                else if (taxtype == "High")
                                                {
                                                    round = Convert.ToDouble("." + values.ToString());

                                                    round1 += round;

                                                    if (values >= roundtax)
                                                    {
                                                        totalVAT = Math.Ceiling(value);
                                                    }
                                                    else
                                                    {
                                                        totalVAT = value;
                                                    }
                                                }
                                                else
                                                {
                                                    totalVAT = value;
                                                }
                                            }
                                        }

                                        // taxod Y makes an Extra second tax round by taxtype as
                                        // well. Without it, an Extra second tax stays exact and
                                        // only an Inclusive one is rounded.
                                        if (taxod == "Y")
                                        {
                                            if (stax1 == "Extra")
                                            {
                                                // calVAT2 is vat2 percent of calculatedvalue1 from
                                                // the branch above, so it follows whichever base
                                                // taxon1 chose. For 855 at vat2 2 it is 17.10.
                                                value = calculatedvalue1 * vat2 / 100;
                                                String[] strValue = value.ToString("0.00").Split('.');
                                                values = Convert.ToDouble(strValue[1]);

                                                if (taxtype == "Low")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        calVAT2 = Math.Floor(calculatedvalue1 * vat2 / 100);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = calculatedvalue1 * vat2 / 100;
                                                    }
                                                }
                                                else if (taxtype == "Both")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        calVAT2 = Math.Floor(calculatedvalue1 * vat2 / 100);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = Math.Ceiling(calculatedvalue1 * vat2 / 100);
                                                    }
                                                }
                                                else if (taxtype == "High")
                                                {
                                                    if (values >= roundtax)
                                                    {
                                                        calVAT2 = Math.Ceiling(calculatedvalue1 * vat2 / 100);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = calculatedvalue1 * vat2 / 100;
                                                    }
                                                }
                                                else
                                                {
                                                    calVAT2 = calculatedvalue1 * vat2 / 100;
                                                }
                                            }
                                            // For an Inclusive second tax, the discount test makes
                                            // no difference, since calculatedvalue1 already
                                            // reflects any discount.
                                            if (stax1 == "Inclusive")
                                            {
                                                if (discount1 == 0 && discount3 == 0)
                                                {
                                                    calVAT2 = calculatedvalue1 * vat2 / 100;
                                                }
                                                else
                                                {
                                                    calVAT2 = calculatedvalue1 * vat2 / 100;
                                                }

                                                // calVAT2 is rounded with the same taxtype and
                                                // roundtax as the main tax.
                                                value = calVAT2;
                                                String[] strValue = value.ToString("0.00").Split('.');
                                                values = Convert.ToDouble(strValue[1]);

                                                if (taxtype == "Low")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        calVAT2 = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = value;
                                                    }
                                                }
                                                else if (taxtype == "Both")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        calVAT2 = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = Math.Ceiling(value);
                                                    }
                                                }
                                                else if (taxtype == "High")
                                                {
                                                    if (values >= roundtax)
                                                    {
                                                        calVAT2 = Math.Ceiling(value);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = value;
                                                    }
                                                }
                                                else
                                                {
                                                    calVAT2 = value;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (stax1 == "Extra")
                                            {
                                                // For example, 855 at vat2 2 gives 17.1, kept as it
                                                // is because taxod is not Y.
                                                calVAT2 = calculatedvalue1 * vat2 / 100;
                                            }
                                            if (stax1 == "Inclusive")
                                            {
                                                if (discount1 == 0 && discount3 == 0)
                                                {
                                                    calVAT2 = calculatedvalue1 * vat2 / 100;
                                                }
                                                else
                                                {
                                                    calVAT2 = calculatedvalue1 * vat2 / 100;
                                                }

                                                // An Inclusive second tax is rounded whether or not
                                                // taxod is Y.
                                                value = calVAT2;
                                                String[] strValue = value.ToString("0.00").Split('.');
                                                values = Convert.ToDouble(strValue[1]);

                                                if (taxtype == "Low")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        calVAT2 = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = value;
                                                    }
                                                }
                                                else if (taxtype == "Both")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        calVAT2 = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = Math.Ceiling(value);
                                                    }
                                                }
                                                else if (taxtype == "High")
                                                {
                                                    if (values >= roundtax)
                                                    {
                                                        calVAT2 = Math.Ceiling(value);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = value;
                                                    }
                                                }
                                                else
                                                {
                                                    calVAT2 = value;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Amount means the fetched Factor, now in vat, is a fixed tax sum
                                // for the line rather than a percentage. Amount has no On Tax
                                // case, so such a line keeps a taxable value of 0 and earlier
                                // totalVAT and cessamt.
                                if (cumtype == "Amount")
                                {
                                    if (taxon == "On Value")
                                    {
                                        // "On Value" with a flat amount leaves the tax unrounded,
                                        // and cess is a percentage of the same base.
                                        calculatedvalue1 = total;
                                        totalVAT = vat;
                                        cessamt = calculatedvalue1 * cessper / 100;
                                    }

                                    if (taxon == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            // Extra adds the flat tax on top of the discounted
                                            // net. A total of 1000, discount 145 and vat 30 give
                                            // taxable 855 and tax 30. cessamt is not assigned here
                                            // and keeps its earlier value.
                                            calculatedvalue1 = total - totalDiscount;

                                            // Rounding tests the flat amount's own decimals: 30.40
                                            // gives values 40.
                                            String[] strValue = vat.ToString("0.00").Split('.');
                                            values = Convert.ToDouble(strValue[1]);

                                            if (taxtype == "Low")
                                            {
                                                if (values < roundtax)
                                                {
                                                    totalVAT = Math.Floor(vat);
                                                }
                                                else
                                                {
                                                    totalVAT = vat;
                                                }
                                            }
                                            else if (taxtype == "Both")
                                            {
                                                if (values < roundtax)
                                                {
                                                    totalVAT = Math.Floor(vat);
                                                }
                                                else
                                                {
                                                    totalVAT = Math.Ceiling(vat);
                                                }
                                            }
                                            else if (taxtype == "High")
                                            {
                                                if (values >= roundtax)
                                                {
                                                    totalVAT = Math.Ceiling(vat);
                                                }
                                                else
                                                {
                                                    totalVAT = vat;
                                                }
                                            }
                                            else
                                            {
                                                totalVAT = vat;
                                            }
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            if (discount1 == 0 && discount3 == 0)
                                            {
                                                // Without a discount, the flat tax is taken out of
                                                // the gross: a gross of 1000 and vat 50 leave
                                                // taxable 950 and tax 50.
                                                total = Convert.ToDouble(rate * quantity);
                                                calculatedvalue1 = Convert.ToDouble(rate * quantity) - vat;
                                                totalVAT = vat;
                                            }
                                            else
                                            {
                                                // With a discount, the local total itself is first
                                                // reduced by the flat tax. Gross 1000, vat 50 and
                                                // discount 100 give total 950 and taxable 850. This
                                                // reduced total is what the amount column shows for
                                                // non-taxable items.
                                                total = Convert.ToDouble(rate * quantity) - vat;
                                                calculatedvalue1 = total - totalDiscount;
                                                totalVAT = vat;
                                            }

                                            // The rounding below works on vat itself, so the flat
                                            // amount is rounded the same way whichever discount
                                            // branch ran.
                                            totalVAT = vat;
                                            String[] strValue = vat.ToString("0.00").Split('.');
                                            values = Convert.ToDouble(strValue[1]);

                                            if (taxtype == "Low")
                                            {
                                                if (values < roundtax)
                                                {
                                                    totalVAT = Math.Floor(vat);
                                                }
                                                else
                                                {
                                                    totalVAT = vat;
                                                }
                                            }
                                            else if (taxtype == "Both")
                                            {
                                                if (values < roundtax)
                                                {
                                                    totalVAT = Math.Floor(vat);
                                                }
                                                else
                                                {
                                                    totalVAT = Math.Ceiling(vat);
                                                }
                                            }
                                            else if (taxtype == "High")
                                            {
                                                if (values >= roundtax)
                                                {
                                                    totalVAT = Math.Ceiling(vat);
                                                }
                                                else
                                                {
                                                    totalVAT = vat;
                                                }
                                            }
                                            else
                                            {
                                                totalVAT = vat;
                                            }
                                        }
                                    }
                                }
                                #endregion

                                // This is the line's net. For Inclusive items the backed-out parts
                                // are added again, which gives the discounted gross shifted only
                                // by tax rounding. Otherwise it is gross minus discount plus tax
                                // and cess: 1000 - 145 + 42.75 gives 897.75.
                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0)
                                    {
                                        value = (calculatedvalue1 + totalVAT + cessamt);
                                        subvalue1 = value.ToString("0.00");
                                    }
                                    else
                                    {
                                        value = (calculatedvalue1 + totalVAT + cessamt);
                                        subvalue1 = value.ToString("0.00");
                                    }
                                }
                                else
                                {
                                    // For Extra, a rounded tax moves the net directly. If Both
                                    // rounds 42.75 to 43, the net becomes 898.00.
                                    value = (total - totalDiscount + totalVAT + cessamt);
                                    subvalue1 = value.ToString("0.00");
                                }

                                double finalvalue = 0;

                                // Each branch here leaves values holding the two decimal digits of
                                // the line net, 75 for 897.75. The footer rounding reads values
                                // again from the order total.
                                if (stax == "Inclusive")
                                {
                                    if (taxcode == "NT")
                                    {
                                        String[] strValue = value.ToString("0.00").Split('.');
                                        values = Convert.ToDouble(strValue[1]);
                                    }
                                    else if (Convert.ToDouble(txtRate.Text.Trim()) == 0)
                                    {
                                        String[] strValue = value.ToString("0.00").Split('.');
                                        values = Convert.ToDouble(strValue[1]);
                                    }
                                    else
                                    {
                                        String[] strValue = value.ToString("0.00").Split('.');
                                        values = Convert.ToDouble(strValue[1]);
                                    }
                                }
                                else
                                {
                                    if (taxcode == "NT")
                                    {
                                        String[] strValue = value.ToString("0.00").Split('.');
                                        values = Convert.ToDouble(strValue[1]);
                                    }
                                    else
                                    {
                                        String[] strValue = value.ToString("0.00").Split('.');
                                        values = Convert.ToDouble(strValue[1]);
                                    }
                                }

                                // Parsing the two-decimal text rounds the net to cents, so 897.746
                                // becomes 897.75.
                                finalvalue = Convert.ToDouble(subvalue1);
                                // txtNAmount shows the line net until the footer replaces it with
                                // the rounded order total.
                                txtNAmount.Text = finalvalue.ToString("0.00");

                                // Taxable items carry no non-taxable amount. For any Structaxtype
                                // other than the two tested, nontax keeps its earlier value.
                                if (Structaxtype.Equals("T-Taxable"))
                                {
                                    nontax = "0.00";
                                }
                                if (Structaxtype.Equals("N-NonTaxable"))
                                {
                                    // A non-taxable item moves its taxable value into nontax, for
                                    // column 28, and zeroes calculatedvalue1, so column 18 gets 0.
                                    nontax = calculatedvalue1.ToString("0.00");
                                    calculatedvalue1 = 0;
                                }

                                bD = dgvORDER.Rows.Count - 1;

                                {
                                    // The matched row is rewritten in place. Columns 15, 26 and 27
                                    // are left as they were, and column 0 is renumbered further
                                    // down.
                                    dgvORDER[1, rowIndex].Value = txtCode.Text.Trim();
                                    dgvORDER[2, rowIndex].Value = txtDescription.Text.Trim();

                                    // Non-taxable items, tax-free items without a first discount,
                                    // and every Extra item show the entered rate. The other
                                    // Inclusive items show the per-unit taxable value.
                                    if (stax == "Inclusive")
                                    {
                                        if (discount1 == 0)
                                        {
                                            if (taxfree == "True")
                                            {
                                                dgvORDER[3, rowIndex].Value = txtRate.Text.Trim();
                                            }
                                            else if (Structaxtype == "N-NonTaxable")
                                            {
                                                dgvORDER[3, rowIndex].Value = txtRate.Text.Trim();
                                            }
                                            else
                                            {
                                                // Math.Round with no digit count gives a whole
                                                // number, with halves going to the even neighbour. A
                                                // taxable value of 100 over quantity 3 gives 33.
                                                dgvORDER[3, rowIndex].Value = Math.Round(calculatedvalue1 / Convert.ToDouble(numericUpDown3.Value));
                                            }
                                        }
                                        else
                                        {
                                            if (Structaxtype == "N-NonTaxable")
                                            {
                                                dgvORDER[3, rowIndex].Value = txtRate.Text.Trim();
                                            }
                                            else
                                            {
                                                dgvORDER[3, rowIndex].Value = Math.Round(calculatedvalue1 / Convert.ToDouble(numericUpDown3.Value));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        dgvORDER[3, rowIndex].Value = txtRate.Text.Trim();
                                    }

                                    // Column 4 takes the spinner's decimal value, replacing the
                                    // quantity the row had.
                                    dgvORDER[4, rowIndex].Value = numericUpDown3.Value;

                                    // Column 5 is the line amount: the backed-out taxable value
                                    // for Inclusive taxable items, otherwise total. For Extra
                                    // items, that is the gross before discount.
                                    if (stax == "Inclusive")
                                    {
                                        if (discount1 == 0)
                                        {
                                            if (taxfree == "True")
                                            {
                                                dgvORDER[5, rowIndex].Value = Math.Round(total, 2);
                                            }
                                            else if (Structaxtype == "N-NonTaxable")
                                            {
                                                dgvORDER[5, rowIndex].Value = Math.Round(total, 2);
                                            }
                                            else
                                            {
                                                dgvORDER[5, rowIndex].Value = Math.Round(calculatedvalue1, 2);
                                            }
                                        }
                                        else
                                        {
                                            if (Structaxtype == "N-NonTaxable")
                                            {
                                                dgvORDER[5, rowIndex].Value = Math.Round(total, 2);
                                            }
                                            else
                                            {
                                                dgvORDER[5, rowIndex].Value = Math.Round(calculatedvalue1, 2);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        dgvORDER[5, rowIndex].Value = Math.Round(total, 2);
                                    }

                                    // Column 6 holds the two-decimal net, which the footer sums
                                    // into the order total.
                                    dgvORDER[6, rowIndex].Value = finalvalue.ToString("0.00");

                                    // Column 14 keeps the discount text as typed, such as 10+5, or
                                    // 0 when the box is empty.
                                    if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                                    {
                                        dgvORDER[14, rowIndex].Value = "0";
                                    }
                                    else
                                    {
                                        dgvORDER[14, rowIndex].Value = txtDisc.Text.Trim();
                                    }

                                    // Column 16 is the discount amount and column 17 the tax
                                    // rounded to two decimals. The footer sums both.
                                    dgvORDER[16, rowIndex].Value = totalDiscount.ToString("0.00");
                                    dgvORDER[17, rowIndex].Value = Math.Round(totalVAT, 2);


                                    if (stax == "Inclusive")
                                    {
                                        // For an Inclusive item with a combined rate of 0, the
                                        // taxable column is 0.00. Otherwise it is calculatedvalue1
                                        // rounded to two decimals.
                                        if (vat == 0 || vat == 0 || vat == 0)
                                        {
                                            dgvORDER[18, rowIndex].Value = "0.00";
                                        }
                                        else
                                        {
                                            if (discount1 == 0)
                                            {
                                                if (taxfree == "True")
                                                {
                                                    dgvORDER[18, rowIndex].Value = Math.Round(calculatedvalue1, 2);
                                                }
                                                else
                                                {
                                                    dgvORDER[18, rowIndex].Value = Math.Round(calculatedvalue1, 2);
                                                }
                                            }
                                            else
                                            {
                                                dgvORDER[18, rowIndex].Value = Math.Round(calculatedvalue1, 2);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        dgvORDER[18, rowIndex].Value = Math.Round(calculatedvalue1, 2);
                                    }

                                    // Column 19 stores taxcode. The footer skips rows coded NT
                                    // when it sums taxable values.
                                    dgvORDER[19, rowIndex].Value = taxcode;
                                    dgvORDER[28, rowIndex].Value = nontax;
                                    // itemrateget is read without being assigned here, so it must
                                    // hold the current item's value before the call.
                                    dgvORDER[29, rowIndex].Value = itemrateget;

                                    // Only On Tax lines record the two rates and their amounts.
                                    // Other lines mark both rates NT with zero amounts.
                                    if (taxon == "On Tax")
                                    {
                                        dgvORDER[30, rowIndex].Value = vat1;
                                        dgvORDER[31, rowIndex].Value = Math.Round(calVAT1, 2);
                                        dgvORDER[32, rowIndex].Value = vat2;
                                        dgvORDER[33, rowIndex].Value = Math.Round(calVAT2, 2);
                                    }
                                    else
                                    {
                                        dgvORDER[30, rowIndex].Value = "NT";
                                        dgvORDER[31, rowIndex].Value = "0.00";
                                        dgvORDER[32, rowIndex].Value = "NT";
                                        dgvORDER[33, rowIndex].Value = "0.00";
                                    }

                                    // Column 35 repeats the quantity. Columns 36 and 37 keep the
                                    // cess rate and cess amount, and the footer sums column 37
                                    // into txtOtherTax.
                                    dgvORDER[34, rowIndex].Value = txtMRP.Text.Trim();
                                    dgvORDER[35, rowIndex].Value = numericUpDown3.Value;
                                    dgvORDER[36, rowIndex].Value = cessper;
                                    dgvORDER[37, rowIndex].Value = cessamt.ToString("0.00");
                                }


                                #region Free Item

                                // The scan finds the last Free row for the offer's free item. When
                                // none exists, code and billtype still hold the Billed match, so
                                // the Free test below fails and the else branch appends a new free
                                // row.
                                foreach (DataGridViewRow row in dgvORDER.Rows)
                                {
                                    if (row.Cells[1].Value.ToString().Equals(freeitem) && row.Cells[26].Value.ToString().Equals("Free"))
                                    {
                                        rowIndex = row.Index;
                                        code = dgvORDER[1, rowIndex].Value.ToString();
                                        quan = Convert.ToDouble(dgvORDER[4, rowIndex].Value.ToString());
                                        billtype = dgvORDER[26, rowIndex].Value.ToString();
                                    }
                                }
                                // iqoh and ifqty must both be set and not 0 for any free-item
                                // handling. They are compared as text with the empty string and 0
                                // only.
                                if (!(iqoh == "") && !(iqoh == "0") && !(ifqty == "") && !(ifqty == "0"))
                                {
                                    // An existing Free row for the offer is brought in line with
                                    // the new billed quantity.
                                    if (code == freeitem && billtype == "Free")
                                    {
                                        // billed is the quantity that must be bought, and fqty the
                                        // quantity given free for each such multiple. Both are
                                        // compared as text.
                                        if (!(billed == "0") && !(billed == "") && !(fqty == "0") && !(fqty == ""))
                                        {
                                            // The lookup requires the free item to exist in the
                                            // item master. The row itself is filled from
                                            // fdescription and frate, and dr only receives the
                                            // fetched row.
                                            string check = "select Item_Code,Description,Rate from APOS_Item_Master where Item_Code=@ItemCode";
                                            da = new SqlDataAdapter(check, con);
                                            da.SelectCommand.Parameters.AddWithValue("@ItemCode", freeitem ?? "");
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Item_Master");
                                            con.Close();

                                            if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                            {
                                                dr = ds.Tables["APOS_Item_Master"].Rows[0];

                                                // Integer division counts whole multiples of billed:
                                                // quantity 7 with billed 3 gives 2, so the free row
                                                // gets twice fqty. Convert.ToInt32 on the spinner's
                                                // decimal rounds to the nearest integer, with halves
                                                // to even.
                                                int resultfreeqty1 = (Convert.ToInt32(numericUpDown3.Value) / Convert.ToInt32(billed));

                                                // Fewer units than billed earns no free goods, so
                                                // the Free row tied to this item is removed.
                                                if (resultfreeqty1 == 0)
                                                {
                                                    foreach (DataGridViewRow row in dgvORDER.Rows)
                                                    {
                                                        // Column 27 records which billed code a free row
                                                        // belongs to. The last such row wins.
                                                        if (row.Cells[26].Value.ToString().Equals("Free")
                                                            && row.Cells[1].Value.ToString().Equals(freeitem)
                                                            && row.Cells[27].Value.ToString().Equals(txtCode.Text.Trim()))
                                                        {
                                                            rowIndex = row.Index;
                                                            freewith = dgvORDER[27, rowIndex].Value.ToString();
                                                        }
                                                    }
                                                    // freewith is a field. If no row matched, it still
                                                    // holds its earlier value, and the removal uses
                                                    // rowIndex as last set.
                                                    if (txtCode.Text.Trim() == freewith)
                                                    {
                                                        dgvORDER.Rows.RemoveAt(rowIndex);
                                                    }
                                                }
                                                else if (Convert.ToDouble(billed) * resultfreeqty1 <= Convert.ToDouble(numericUpDown3.Value))
                                                {
                                                    // The Free row is rewritten for the new multiple.
                                                    // Its money columns are zero and its tax code is NT,
                                                    // so it adds nothing to the amount, tax or taxable
                                                    // sums.
                                                    dgvORDER[1, rowIndex].Value = freeitem;
                                                    dgvORDER[2, rowIndex].Value = fdescription;
                                                    dgvORDER[3, rowIndex].Value = frate;
                                                    // With fqty 1 and a multiple of 2, the free quantity
                                                    // is 2, stored as text.
                                                    dgvORDER[4, rowIndex].Value = (Convert.ToDouble(fqty) * resultfreeqty1).ToString();
                                                    dgvORDER[5, rowIndex].Value = "0";
                                                    dgvORDER[6, rowIndex].Value = "0";
                                                    dgvORDER[14, rowIndex].Value = "0";
                                                    dgvORDER[15, rowIndex].Value = "0";
                                                    dgvORDER[16, rowIndex].Value = "0";
                                                    dgvORDER[17, rowIndex].Value = "0";
                                                    dgvORDER[18, rowIndex].Value = "0";
                                                    dgvORDER[19, rowIndex].Value = "NT";
                                                    dgvORDER[26, rowIndex].Value = "Free";
                                                    dgvORDER[27, rowIndex].Value = txtCode.Text.Trim();
                                                    dgvORDER[29, rowIndex].Value = "0";
                                                    dgvORDER[30, rowIndex].Value = "NT";
                                                    dgvORDER[31, rowIndex].Value = "0.00";
                                                    dgvORDER[32, rowIndex].Value = "NT";
                                                    dgvORDER[33, rowIndex].Value = "0.00";
                                                    dgvORDER[34, rowIndex].Value = "0.00";
                                                    dgvORDER[35, rowIndex].Value = "0"; ;
                                                    dgvORDER[36, rowIndex].Value = "0"; ;
                                                    dgvORDER[37, rowIndex].Value = "0"; ;
                                                }
                                                else
                                                {
                                                    // This return skips the serial renumbering, the
                                                    // footer rebuild and the reset of the inputs; only
                                                    // finally runs. The Billed row edited above keeps
                                                    // its new values.
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // No Free row exists yet for the offer, so one is appended
                                        // once the quantity reaches at least one multiple of
                                        // billed.
                                        if (!(billed == "0") && !(billed == "") && !(fqty == "0") && !(fqty == ""))
                                        {
                                            string check = "select Item_Code,Description,Rate from APOS_Item_Master where Item_Code=@ItemCode";
                                            da = new SqlDataAdapter(check, con);
                                            da.SelectCommand.Parameters.AddWithValue("@ItemCode", freeitem ?? "");
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Item_Master");
                                            con.Close();

                                            if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                            {
                                                dr = ds.Tables["APOS_Item_Master"].Rows[0];

                                                // Quantity 2 with billed 3 gives 0, and no free row
                                                // is added.
                                                int resultfreeqty2 = (Convert.ToInt32(numericUpDown3.Value) / Convert.ToInt32(billed));

                                                if (resultfreeqty2 != 0)
                                                {
                                                    if (Convert.ToDouble(billed) * resultfreeqty2 <= Convert.ToDouble(numericUpDown3.Value))
                                                    {
                                                        // The new Free row takes txtSNo as its serial for
                                                        // now. The renumbering below replaces it with its
                                                        // position.
                                                        dgvORDER.Rows.Add();
                                                        bD = dgvORDER.Rows.Count - 1;
                                                        dgvORDER[0, bD].Value = txtSNo.Text.Trim();
                                                        dgvORDER[1, bD].Value = freeitem;
                                                        dgvORDER[2, bD].Value = fdescription;
                                                        dgvORDER[3, bD].Value = frate;
                                                        dgvORDER[4, bD].Value = (Convert.ToDouble(fqty) * resultfreeqty2).ToString();
                                                        dgvORDER[5, bD].Value = "0";
                                                        dgvORDER[6, bD].Value = "0";
                                                        dgvORDER[14, bD].Value = "0";
                                                        dgvORDER[15, bD].Value = "0";
                                                        dgvORDER[16, bD].Value = "0";
                                                        dgvORDER[17, bD].Value = "0";
                                                        dgvORDER[18, bD].Value = "0";
                                                        dgvORDER[19, bD].Value = "NT";
                                                        dgvORDER[26, bD].Value = "Free";
                                                        dgvORDER[27, bD].Value = txtCode.Text.Trim();
                                                        dgvORDER[28, bD].Value = "0.00";
                                                        dgvORDER[29, bD].Value = "0.00";
                                                        dgvORDER[30, bD].Value = "NT";
                                                        dgvORDER[31, bD].Value = "0.00";
                                                        dgvORDER[32, bD].Value = "NT";
                                                        dgvORDER[33, bD].Value = "0.00";
                                                        dgvORDER[34, bD].Value = "0.00";
                                                        dgvORDER[35, bD].Value = "0"; ;
                                                        dgvORDER[36, bD].Value = "0"; ;
                                                        dgvORDER[37, bD].Value = "0"; ;
                                                    }
                                                    else
                                                    {
                                                        // Like the other early return, this leaves txtSNo,
                                                        // the footer boxes and the input fields unchanged.
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion

                                // rowIndex goes back to -1, so the next call starts without a
                                // match.
                                rowIndex = -1;
                                int i;
                                // Serials are rewritten 1, 2, 3 in grid order, which closes the
                                // gap a removed free row leaves. txtSNo ends one past the last
                                // serial, 4 for three rows.
                                count = 1;
                                for (i = 0; i < dgvORDER.Rows.Count; i++)
                                {
                                    dgvORDER.Rows[i].Cells[0].Value = count.ToString();
                                    count = count + 1;
                                    txtSNo.Text = count.ToString();
                                }

                                // Max over column 0 gives the same next number and writes it to
                                // txtSNo again. Convert.ToInt32 turns the string serials back into
                                // numbers.
                                columnvalue = (from DataGridViewRow r in dgvORDER.Rows
                                               select Convert.ToInt32(r.Cells[0].Value)).Max();
                                columnvalue = columnvalue + 1;
                                txtSNo.Text = columnvalue.ToString();
                            }
                            else if (rowIndex == -1)
                            {
                                // Reached whenever no Billed row matched. In this branch rate,
                                // quantity and total are form fields, so they keep this line's
                                // values after the call.
                                rate = Convert.ToDouble(txtRate.Text.Trim());
                                quantity = Convert.ToDouble(numericUpDown3.Value);

                                // The discount text is parsed the same way as for an edited row,
                                // with the same FormatException on a missing part around the +.
                                if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                                {
                                    discount1 = 0;
                                    discount3 = 0;
                                }
                                else if (txtDisc.Text.Contains("+"))
                                {
                                    discount1 = Convert.ToDouble(txtDisc.Text.Trim().Substring(0, txtDisc.Text.Trim().IndexOf("+")));
                                    discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));

                                    if (string.IsNullOrEmpty(discount3.ToString()))
                                    {
                                        discount3 = 0;
                                    }
                                    else
                                    {
                                        discount3 = Convert.ToDouble(txtDisc.Text.Trim().Substring(txtDisc.Text.Trim().IndexOf("+") + 1));
                                    }
                                }
                                else
                                {
                                    discount1 = Convert.ToDouble(txtDisc.Text.Trim());
                                    discount3 = 0;
                                }

                                total = rate * quantity;
                                // discount is a local holding the chained discount amount. The
                                // edited-row path keeps the same amount in the field
                                // totalDiscount.
                                double discount = 0;

                                caldiscount1 = Convert.ToDouble(total * discount1 / 100);
                                caldiscount2 = Convert.ToDouble(total - caldiscount1);

                                // For 1000 with 5+10: 50 comes off first, then 10 percent of 950
                                // is 95, so discount is 145.
                                discount = Convert.ToDouble(caldiscount2 * discount3 / 100) + caldiscount1;

                                double calculatedvalue1 = 0;
                                // Unlike the edited-row path, the taxable value starts at gross
                                // less discount. A cumtype or taxon that no branch handles leaves
                                // it there, with a tax of 0.
                                calculatedvalue1 = Convert.ToDouble(total - discount);
                                Convert.ToDecimal(calculatedvalue1);

                                // taxValue stands in for the field totalVAT used by the edited-row
                                // path, and starts at 0 on every new row.
                                double taxValue = 0;

                                #region vat,Tax
                                // These branches follow those for an edited row, using discount
                                // and taxValue in place of totalDiscount and totalVAT.
                                if (cumtype == "Percentage")
                                {
                                    if (taxon == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            // For Extra on value, rate 50, quantity 4 and vat 12
                                            // give total 200 and tax 24, whatever the discount.
                                            calculatedvalue1 = total;
                                            taxValue = total * vat / 100;
                                            cessamt = calculatedvalue1 * cessper / 100;
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            if (discount1 == 0 && discount3 == 0)
                                            {
                                                total = Convert.ToDouble(rate * quantity);
                                                // With cessper 2 and vat 12, the divisor is 114. A
                                                // gross of 228 gives taxable 200, tax 24 and cess 4,
                                                // which add back to 228.
                                                calculatedvalue1 = Convert.ToDouble(rate * quantity) / (100 + vat + cessper) * 100;
                                                taxValue = calculatedvalue1 * vat / 100;
                                                cessamt = calculatedvalue1 * cessper / 100;
                                            }
                                            else
                                            {
                                                // A 10 percent discount on 228 takes 22.8 off first.
                                                // 205.2 / 114 * 100 is 180, tax 21.6 and cess 3.6,
                                                // which add back to 205.2.
                                                calculatedvalue1 = Convert.ToDouble(Convert.ToDouble(rate * quantity) - discount) / (100 + vat + cessper) * 100;
                                                taxValue = calculatedvalue1 * vat / 100;
                                                cessamt = calculatedvalue1 * cessper / 100;
                                            }

                                            value = taxValue;
                                            // 21.6 formats as 21.60, so values is 60. A whole tax
                                            // such as 24 gives 0, and every rounding rule then
                                            // leaves it unchanged.
                                            String[] strValue = value.ToString("0.00").Split('.');
                                            values = Convert.ToDouble(strValue[1]);

                                            if (taxtype == "Low")
                                            {
                                                round = Convert.ToDouble("." + values.ToString());

                                                round1 += round;

                                                // With roundtax 50 under Low, 21.60 stays as it is,
                                                // while 21.40 would floor to 21.
                                                if (values < roundtax)
                                                {
                                                    taxValue = Math.Floor(value);
                                                }
                                                else
                                                {
                                                    taxValue = value;
                                                }
                                            }
                                            else if (taxtype == "Both")
                                            {
                                                round = Convert.ToDouble("." + values.ToString());

                                                round1 += round;

                                                if (values < roundtax)
                                                {
                                                    // Under Both with roundtax 50, 21.40 floors to 21
                                                    // and 21.60 ceils to 22.
                                                    taxValue = Math.Floor(value);
                                                }
                                                else
                                                {
                                                    taxValue = Math.Ceiling(value);
                                                }
                                            }
                                            else if (taxtype == "High")
                                            {
                                                round = Convert.ToDouble("." + values.ToString());

                                                round1 += round;

                                                if (values >= roundtax)
                                                {
                                                    // Under High with roundtax 50, 21.60 rounds up to
                                                    // 22.
                                                    taxValue = Math.Ceiling(value);
                                                }
                                                else
                                                {
                                                    taxValue = value;
                                                }
                                            }
                                            else
                                            {
                                                taxValue = value;
                                            }
                                        }
                                    }

                                    if (taxon == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            // Extra tax on the discounted net: 200 less 20 is 180,
                                            // and at vat 12 the tax is 21.6 before rounding. Cess
                                            // is taken on the same 180.
                                            calculatedvalue1 = total - discount;
                                            cessamt = calculatedvalue1 * cessper / 100;
                                            value = calculatedvalue1 * vat / 100;

                                            String[] strValue = value.ToString("0.00").Split('.');
                                            values = Convert.ToDouble(strValue[1]);

                                            if (taxtype == "Low")
                                            {
                                                if (values < roundtax)
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    // The floored tax is computed again from
                                                    // calculatedvalue1 and vat, the same product value
                                                    // holds.
                                                    taxValue = Math.Floor(calculatedvalue1 * vat / 100);
                                                }
                                                else
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    taxValue = calculatedvalue1 * vat / 100;
                                                }
                                            }
                                            else if (taxtype == "Both")
                                            {
                                                if (values < roundtax)
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    taxValue = Math.Floor(calculatedvalue1 * vat / 100);
                                                }
                                                else
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    taxValue = Math.Ceiling(calculatedvalue1 * vat / 100);
                                                }
                                            }
                                            else if (taxtype == "High")
                                            {
                                                if (values >= roundtax)
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    taxValue = Math.Ceiling(calculatedvalue1 * vat / 100);
                                                }
                                                else
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    taxValue = calculatedvalue1 * vat / 100;
                                                }
                                            }
                                            else
                                            {
                                                round = values;
                                                round1 += round;
                                                taxValue = calculatedvalue1 * vat / 100;
                                            }
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            if (discount1 == 0 && discount3 == 0)
                                            {
                                                total = Convert.ToDouble(rate * quantity);
                                                calculatedvalue1 = Convert.ToDouble(rate * quantity) / (100 + vat + cessper) * 100;
                                                taxValue = calculatedvalue1 * vat / 100;
                                                cessamt = calculatedvalue1 * cessper / 100;
                                            }
                                            else
                                            {
                                                // With a discount of 22.8 on a gross of 228 at vat
                                                // 12 and cessper 2, the backed-out taxable value is
                                                // 180, as for On Value.
                                                calculatedvalue1 = Convert.ToDouble(Convert.ToDouble(rate * quantity) - discount) / (100 + vat + cessper) * 100;
                                                taxValue = calculatedvalue1 * vat / 100;
                                                cessamt = calculatedvalue1 * cessper / 100;
                                            }

                                            // Only taxValue is rounded here; the taxable value and
                                            // cess stay exact.
                                            value = taxValue;
                                            String[] strValue = value.ToString("0.00").Split('.');
                                            values = Convert.ToDouble(strValue[1]);

                                            if (taxtype == "Low")
                                            {
                                                round = Convert.ToDouble("." + values.ToString());

                                                round1 += round;

                                                if (values < roundtax)
                                                {
                                                    taxValue = Math.Floor(value);
                                                }
                                                else
                                                {
                                                    taxValue = value;
                                                }
                                            }
                                            else if (taxtype == "Both")
                                            {
                                                round = Convert.ToDouble("." + values.ToString());

                                                round1 += round;

                                                if (values < roundtax)
                                                {
                                                    taxValue = Math.Floor(value);
                                                }
                                                else
                                                {
                                                    taxValue = Math.Ceiling(value);
                                                }
                                            }
                                            else if (taxtype == "High")
                                            {
                                                round = Convert.ToDouble("." + values.ToString());

                                                round1 += round;

                                                if (values >= roundtax)
                                                {
                                                    taxValue = Math.Ceiling(value);
                                                }
                                                else
                                                {
                                                    taxValue = value;
                                                }
                                            }
                                            else
                                            {
                                                taxValue = value;
                                            }
                                        }
                                    }

                                    if (taxon == "On Tax")
                                    {
                                        if (taxon1 == "On Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                // As for an edited row, Extra tax on value is not
                                                // rounded here. Total 200 with vat 7 and vat1 5
                                                // gives taxValue 14 and calVAT1 10.
                                                calculatedvalue1 = total;
                                                taxValue = total * vat / 100;
                                                calVAT1 = calculatedvalue1 * vat1 / 100;
                                                cessamt = calculatedvalue1 * cessper / 100;

                                            }
                                            if (stax == "Inclusive")
                                            {
                                                if (discount1 == 0 && discount3 == 0)
                                                {
                                                    // For a gross of 214 at vat 7 with no cess and no
                                                    // discount: taxable 200, taxValue 14, and calVAT1 10
                                                    // at vat1 5.
                                                    calculatedvalue1 = Convert.ToDouble(rate * quantity) / (100 + vat + cessper) * 100;
                                                    taxValue = calculatedvalue1 * vat / 100;
                                                    calVAT1 = calculatedvalue1 * vat1 / 100;
                                                    cessamt = calculatedvalue1 * cessper / 100;
                                                }
                                                else
                                                {
                                                    // For a gross of 214 with a 10 percent discount:
                                                    // 192.6 / 107 * 100 gives 180, taxValue 12.6, and
                                                    // calVAT1 9 at vat1 5.
                                                    calculatedvalue1 = Convert.ToDouble(Convert.ToDouble(rate * quantity) - discount) / (100 + vat + cessper) * 100;
                                                    taxValue = calculatedvalue1 * vat / 100;
                                                    calVAT1 = calculatedvalue1 * vat1 / 100;
                                                    cessamt = calculatedvalue1 * cessper / 100;
                                                }

                                                value = taxValue;
                                                String[] strValue = value.ToString("0.00").Split('.');
                                                values = Convert.ToDouble(strValue[1]);

                                                if (taxtype == "Low")
                                                {
                                                    round = Convert.ToDouble("." + values.ToString());

                                                    round1 += round;

                                                    if (values < roundtax)
                                                    {
                                                        taxValue = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        taxValue = value;
                                                    }
                                                }
                                                else if (taxtype == "Both")
                                                {
                                                    round = Convert.ToDouble("." + values.ToString());

                                                    round1 += round;

                                                    if (values < roundtax)
                                                    {
                                                        taxValue = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        taxValue = Math.Ceiling(value);
                                                    }
                                                }
                                                else if (taxtype == "High")
                                                {
                                                    round = Convert.ToDouble("." + values.ToString());

                                                    round1 += round;

                                                    if (values >= roundtax)
                                                    {
                                                        taxValue = Math.Ceiling(value);
                                                    }
                                                    else
                                                    {
                                                        taxValue = value;
                                                    }
                                                }
                                                else
                                                {
                                                    taxValue = value;
                                                }
                                            }
                                        }
                                        if (taxon1 == "On Discounted Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                // The base is 200 less discount 20, that is 180.
                                                // calVAT1 is 9 at vat1 5, and the combined tax is
                                                // 12.6 at vat 7 before rounding.
                                                calculatedvalue1 = total - discount;
                                                value = calculatedvalue1 * vat / 100;
                                                calVAT1 = calculatedvalue1 * vat1 / 100;
                                                cessamt = calculatedvalue1 * cessper / 100;

                                                String[] strValue = value.ToString("0.00").Split('.');
                                                values = Convert.ToDouble(strValue[1]);

                                                if (taxtype == "Low")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        round = values;
                                                        round1 += round;
                                                        taxValue = Math.Floor(calculatedvalue1 * vat / 100);
                                                    }
                                                    else
                                                    {
                                                        round = values;
                                                        round1 += round;
                                                        taxValue = calculatedvalue1 * vat / 100;
                                                    }
                                                }
                                                else if (taxtype == "Both")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        round = values;
                                                        round1 += round;
                                                        taxValue = Math.Floor(calculatedvalue1 * vat / 100);
                                                    }
                                                    else
                                                    {
                                                        round = values;
                                                        round1 += round;
                                                        taxValue = Math.Ceiling(calculatedvalue1 * vat / 100);
                                                    }
                                                }
                                                else if (taxtype == "High")
                                                {
                                                    if (values >= roundtax)
                                                    {
                                                        round = values;
                                                        round1 += round;
                                                        taxValue = Math.Ceiling(calculatedvalue1 * vat / 100);
                                                    }
                                                    else
                                                    {
                                                        round = values;
                                                        round1 += round;
                                                        taxValue = calculatedvalue1 * vat / 100;
                                                    }
                                                }
                                                else
                                                {
                                                    round = values;
                                                    round1 += round;
                                                    taxValue = calculatedvalue1 * vat / 100;
                                                }
                                            }
                                            if (stax == "Inclusive")
                                            {
                                                if (discount1 == 0 && discount3 == 0)
                                                {
                                                    calculatedvalue1 = Convert.ToDouble(rate * quantity) / (100 + vat + cessper) * 100;
                                                    taxValue = calculatedvalue1 * vat / 100;
                                                    calVAT1 = calculatedvalue1 * vat1 / 100;
                                                    cessamt = calculatedvalue1 * cessper / 100;
                                                }
                                                else
                                                {
                                                    // The back-out is the same as under taxon1 On Value.
                                                    // Only the Extra case differs between the two bases.
                                                    calculatedvalue1 = Convert.ToDouble(Convert.ToDouble(rate * quantity) - discount) / (100 + vat + cessper) * 100;
                                                    taxValue = calculatedvalue1 * vat / 100;
                                                    calVAT1 = calculatedvalue1 * vat1 / 100;
                                                    cessamt = calculatedvalue1 * cessper / 100;
                                                }

                                                value = taxValue;
                                                String[] strValue = value.ToString("0.00").Split('.');
                                                values = Convert.ToDouble(strValue[1]);

                                                if (taxtype == "Low")
                                                {
                                                    round = Convert.ToDouble("." + values.ToString());

                                                    round1 += round;

                                                    if (values < roundtax)
                                                    {
                                                        taxValue = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        taxValue = value;
                                                    }
                                                }
                                                else if (taxtype == "Both")
                                                {
                                                    round = Convert.ToDouble("." + values.ToString());

                                                    round1 += round;

                                                    if (values < roundtax)
                                                    {
                                                        taxValue = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        taxValue = Math.Ceiling(value);
                                                    }
                                                }
                                                else if (taxtype == "High")
                                                {
                                                    round = Convert.ToDouble("." + values.ToString());

                                                    round1 += round;

                                                    if (values >= roundtax)
                                                    {
                                                        taxValue = Math.Ceiling(value);
                                                    }
                                                    else
                                                    {
                                                        taxValue = value;
                                                    }
                                                }
                                                else
                                                {
                                                    taxValue = value;
                                                }
                                            }
                                        }
                                        // A new row's second tax follows the same taxod rule. For
                                        // a base of 180 at vat2 2, calVAT2 is 3.6, rounded by
                                        // taxtype only when taxod is Y.
                                        if (taxod == "Y")
                                        {
                                            if (stax1 == "Extra")
                                            {
                                                // value here is only the second tax, so its own
                                                // decimals decide the rounding: 3.6 gives values 60.
                                                value = calculatedvalue1 * vat2 / 100;
                                                String[] strValue = value.ToString("0.00").Split('.');
                                                values = Convert.ToDouble(strValue[1]);

                                                if (taxtype == "Low")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        calVAT2 = Math.Floor(calculatedvalue1 * vat2 / 100);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = calculatedvalue1 * vat2 / 100;
                                                    }
                                                }
                                                else if (taxtype == "Both")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        calVAT2 = Math.Floor(calculatedvalue1 * vat2 / 100);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = Math.Ceiling(calculatedvalue1 * vat2 / 100);
                                                    }
                                                }
                                                else if (taxtype == "High")
                                                {
                                                    if (values >= roundtax)
                                                    {
                                                        calVAT2 = Math.Ceiling(calculatedvalue1 * vat2 / 100);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = calculatedvalue1 * vat2 / 100;
                                                    }
                                                }
                                                else
                                                {
                                                    calVAT2 = calculatedvalue1 * vat2 / 100;
                                                }
                                            }
                                            // An Inclusive second tax is rounded by taxtype under
                                            // either discount case.
                                            if (stax1 == "Inclusive")
                                            {
                                                if (discount1 == 0 && discount3 == 0)
                                                {
                                                    calVAT2 = calculatedvalue1 * vat2 / 100;
                                                }
                                                else
                                                {
                                                    calVAT2 = calculatedvalue1 * vat2 / 100;
                                                }

                                                value = calVAT2;
                                                String[] strValue = value.ToString("0.00").Split('.');
                                                values = Convert.ToDouble(strValue[1]);

                                                if (taxtype == "Low")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        calVAT2 = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = value;
                                                    }
                                                }
                                                else if (taxtype == "Both")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        calVAT2 = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = Math.Ceiling(value);
                                                    }
                                                }
                                                else if (taxtype == "High")
                                                {
                                                    if (values >= roundtax)
                                                    {
                                                        calVAT2 = Math.Ceiling(value);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = value;
                                                    }
                                                }
                                                else
                                                {
                                                    calVAT2 = value;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // When taxod is not Y, an Extra second tax is taken
                                            // exact, as with an edited row.
                                            if (stax1 == "Extra")
                                            {
                                                calVAT2 = calculatedvalue1 * vat2 / 100;
                                            }
                                            if (stax1 == "Inclusive")
                                            {
                                                if (discount1 == 0 && discount3 == 0)
                                                {
                                                    calVAT2 = calculatedvalue1 * vat2 / 100;
                                                }
                                                else
                                                {
                                                    calVAT2 = calculatedvalue1 * vat2 / 100;
                                                }

                                                value = calVAT2;
                                                String[] strValue = value.ToString("0.00").Split('.');
                                                values = Convert.ToDouble(strValue[1]);

                                                if (taxtype == "Low")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        calVAT2 = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = value;
                                                    }
                                                }
                                                else if (taxtype == "Both")
                                                {
                                                    if (values < roundtax)
                                                    {
                                                        calVAT2 = Math.Floor(value);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = Math.Ceiling(value);
                                                    }
                                                }
                                                else if (taxtype == "High")
                                                {
                                                    if (values >= roundtax)
                                                    {
                                                        calVAT2 = Math.Ceiling(value);
                                                    }
                                                    else
                                                    {
                                                        calVAT2 = value;
                                                    }
                                                }
                                                else
                                                {
                                                    calVAT2 = value;
                                                }
                                            }
                                        }
                                    }
                                }
                                // A flat tax per line for the new row, with the same cases and the
                                // same lack of an On Tax case as for an edited row.
                                if (cumtype == "Amount")
                                {
                                    if (taxon == "On Value")
                                    {
                                        // With a flat amount on value, the taxable value is the
                                        // gross and the tax is vat itself, unrounded. Cess is
                                        // still a percentage of the gross.
                                        calculatedvalue1 = total;
                                        taxValue = vat;
                                        cessamt = calculatedvalue1 * cessper / 100;
                                    }
                                    if (taxon == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            // Flat tax on the discounted net: total 200, discount
                                            // 20 and vat 15 give taxable 180 and tax 15. cessamt
                                            // is not set here and keeps an earlier value.
                                            calculatedvalue1 = total - discount;
                                            String[] strValue = vat.ToString("0.00").Split('.');
                                            values = Convert.ToDouble(strValue[1]);

                                            if (taxtype == "Low")
                                            {
                                                if (values < roundtax)
                                                {
                                                    taxValue = Math.Floor(vat);
                                                }
                                                else
                                                {
                                                    taxValue = vat;
                                                }
                                            }
                                            else if (taxtype == "Both")
                                            {
                                                if (values < roundtax)
                                                {
                                                    taxValue = Math.Floor(vat);
                                                }
                                                else
                                                {
                                                    taxValue = Math.Ceiling(vat);
                                                }
                                            }
                                            else if (taxtype == "High")
                                            {
                                                if (values >= 51)
                                                {
                                                    taxValue = Math.Ceiling(vat);
                                                }
                                                else
                                                {
                                                    taxValue = vat;
                                                }
                                            }
                                            else
                                            {
                                                taxValue = vat;
                                            }
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            if (discount1 == 0 && discount3 == 0)
                                            {
                                                // For a gross of 200 and a flat vat of 15 without
                                                // discount, the taxable value is 185 and the tax 15.
                                                total = Convert.ToDouble(rate * quantity);
                                                calculatedvalue1 = Convert.ToDouble(rate * quantity) - vat;
                                                taxValue = vat;
                                            }
                                            else
                                            {
                                                // With a discount, the field total is first reduced
                                                // by the flat tax. 200 less 15 is 185, less a
                                                // discount of 20 gives taxable 165, and non-taxable
                                                // items then show 185 as their amount.
                                                total = Convert.ToDouble(rate * quantity) - vat;
                                                calculatedvalue1 = total - discount;
                                                taxValue = vat;
                                            }

                                            String[] strValue = vat.ToString("0.00").Split('.');
                                            values = Convert.ToDouble(strValue[1]);

                                            if (taxtype == "Low")
                                            {
                                                if (values < roundtax)
                                                {
                                                    taxValue = Math.Floor(vat);
                                                }
                                                else
                                                {
                                                    taxValue = vat;
                                                }
                                            }
                                            else if (taxtype == "Both")
                                            {
                                                if (values < roundtax)
                                                {
                                                    taxValue = Math.Floor(vat);
                                                }
                                                else
                                                {
                                                    taxValue = Math.Ceiling(vat);
                                                }
                                            }
                                            else if (taxtype == "High")
                                            {
                                                if (values >= 51)
                                                {
                                                    taxValue = Math.Ceiling(vat);
                                                }
                                                else
                                                {
                                                    taxValue = vat;
                                                }
                                            }
                                            else
                                            {
                                                taxValue = vat;
                                            }
                                        }
                                    }
                                }
                                #endregion

                                // Net for the new row. For Extra: gross 200, less 20, plus tax
                                // 21.6 and no cess gives 201.60.
                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0)
                                    {
                                        value = (calculatedvalue1 + taxValue + cessamt);
                                        subvalue1 = value.ToString("0.00");
                                    }
                                    else
                                    {
                                        value = (calculatedvalue1 + taxValue + cessamt);
                                        subvalue1 = value.ToString("0.00");
                                    }
                                }
                                else
                                {
                                    // The Extra net uses the gross even when On Value put tax on
                                    // the undiscounted total, so the discount still comes off the
                                    // line.
                                    value = (total - discount + taxValue + cessamt);
                                    subvalue1 = value.ToString("0.00");
                                }


                                // didsds gets the parsed two-decimal net, as finalvalue does for
                                // an edited row.
                                double didsds = 0;
                                if (stax == "Inclusive")
                                {
                                    if (taxcode == "NT")
                                    {
                                        String[] strValue = value.ToString("0.00").Split('.');
                                        values = Convert.ToDouble(strValue[1]);
                                    }
                                    else if (Convert.ToDouble(txtRate.Text.Trim()) == 0)
                                    {
                                        String[] strValue = value.ToString("0.00").Split('.');
                                        values = Convert.ToDouble(strValue[1]);
                                    }
                                    else
                                    {
                                        String[] strValue = value.ToString("0.00").Split('.');
                                        values = Convert.ToDouble(strValue[1]);
                                    }
                                }
                                else
                                {
                                    if (taxcode == "NT")
                                    {
                                        String[] strValue = value.ToString("0.00").Split('.');
                                        values = Convert.ToDouble(strValue[1]);
                                    }
                                    else
                                    {
                                        String[] strValue = value.ToString("0.00").Split('.');
                                        values = Convert.ToDouble(strValue[1]);
                                    }
                                }

                                // Parsing the two-decimal text rounds the net to cents before it
                                // goes to the box and to column 6.
                                didsds = Convert.ToDouble(subvalue1);
                                txtNAmount.Text = didsds.ToString("0.00");

                                // Taxable and non-taxable value are split the same way as for an
                                // edited row.
                                if (Structaxtype.Equals("T-Taxable"))
                                {
                                    nontax = "0.00";
                                }
                                if (Structaxtype.Equals("N-NonTaxable"))
                                {
                                    nontax = calculatedvalue1.ToString("0.00");
                                    calculatedvalue1 = 0;
                                }

                                // The new Billed row goes at the end with txtSNo as its serial.
                                // Unlike an edited row, it also stores the combined rate in column
                                // 15.
                                bD = 0;
                                dgvORDER.Rows.Add();
                                bD = dgvORDER.Rows.Count - 1;
                                dgvORDER[0, bD].Value = txtSNo.Text.Trim();
                                dgvORDER[1, bD].Value = txtCode.Text.Trim();
                                dgvORDER[2, bD].Value = txtDescription.Text.Trim();

                                // Non-taxable items, tax-free items without a first discount, and
                                // every Extra item show the entered rate.
                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0)
                                    {
                                        if (taxfree == "True")
                                        {
                                            dgvORDER[3, bD].Value = txtRate.Text.Trim();
                                        }
                                        else if (Structaxtype == "N-NonTaxable")
                                        {
                                            dgvORDER[3, bD].Value = txtRate.Text.Trim();
                                        }
                                        else
                                        {
                                            // Math.Round with no digit count gives a whole number:
                                            // 180 over quantity 4 gives 45.
                                            dgvORDER[3, bD].Value = Math.Round(calculatedvalue1 / Convert.ToDouble(numericUpDown3.Value));
                                        }
                                    }
                                    else
                                    {
                                        if (Structaxtype == "N-NonTaxable")
                                        {
                                            dgvORDER[3, bD].Value = txtRate.Text.Trim();
                                        }
                                        else
                                        {
                                            dgvORDER[3, bD].Value = Math.Round(calculatedvalue1 / Convert.ToDouble(numericUpDown3.Value));
                                        }
                                    }
                                }
                                else
                                {
                                    dgvORDER[3, bD].Value = txtRate.Text.Trim();
                                }

                                // Column 4 takes the spinner's decimal value as the quantity.
                                dgvORDER[4, bD].Value = numericUpDown3.Value;

                                // Column 5 is the backed-out value for Inclusive taxable items,
                                // otherwise the field total.
                                if (stax == "Inclusive")
                                {
                                    if (discount1 == 0)
                                    {
                                        if (taxfree == "True")
                                        {
                                            dgvORDER[5, bD].Value = Math.Round(total, 2);
                                        }
                                        else if (Structaxtype == "N-NonTaxable")
                                        {
                                            dgvORDER[5, bD].Value = Math.Round(total, 2);
                                        }
                                        else
                                        {
                                            dgvORDER[5, bD].Value = Math.Round(calculatedvalue1, 2);
                                        }
                                    }
                                    else
                                    {
                                        if (Structaxtype == "N-NonTaxable")
                                        {
                                            dgvORDER[5, bD].Value = Math.Round(total, 2);
                                        }
                                        else
                                        {
                                            dgvORDER[5, bD].Value = Math.Round(calculatedvalue1, 2);
                                        }
                                    }
                                }
                                else
                                {
                                    dgvORDER[5, bD].Value = Math.Round(total, 2);
                                }

                                // Column 6 holds the net that the footer sums into the order
                                // total.
                                dgvORDER[6, bD].Value = didsds.ToString("0.00");

                                if (string.IsNullOrEmpty(txtDisc.Text.Trim()))
                                {
                                    dgvORDER[14, bD].Value = "0";
                                }
                                else
                                {
                                    dgvORDER[14, bD].Value = txtDisc.Text.Trim();
                                }
                                // Column 15 stores vat, the combined rate, in its default text
                                // form.
                                dgvORDER[15, bD].Value = vat.ToString();
                                // Column 16 takes the chained discount amount, and column 17 the
                                // rounded tax.
                                dgvORDER[16, bD].Value = discount.ToString("0.00");
                                dgvORDER[17, bD].Value = Math.Round(taxValue, 2);
                                if (stax == "Inclusive")
                                {
                                    if (vat == 0 || vat == 0 || vat == 0)
                                    {
                                        dgvORDER[18, bD].Value = "0.00";
                                    }
                                    else
                                    {
                                        if (discount1 == 0)
                                        {
                                            if (taxfree == "True")
                                            {
                                                dgvORDER[18, bD].Value = Math.Round(calculatedvalue1, 2);
                                            }
                                            else
                                            {
                                                dgvORDER[18, bD].Value = Math.Round(calculatedvalue1, 2);
                                            }
                                        }
                                        else
                                        {
                                            dgvORDER[18, bD].Value = Math.Round(calculatedvalue1, 2);
                                        }
                                    }
                                }
                                else
                                {
                                    dgvORDER[18, bD].Value = Math.Round(calculatedvalue1, 2);
                                }
                                dgvORDER[19, bD].Value = taxcode;
                                // Marking the row Billed lets a later call for the same code and
                                // description find and rewrite it.
                                dgvORDER[26, bD].Value = "Billed";
                                dgvORDER[28, bD].Value = nontax;
                                // itemrateget and the values in columns 30 to 37 come from fields
                                // and inputs, just as for an edited row.
                                dgvORDER[29, bD].Value = itemrateget;

                                // Only On Tax lines keep vat1, vat2 and their amounts; other lines
                                // get NT with zero amounts.
                                if (taxon == "On Tax")
                                {
                                    dgvORDER[30, bD].Value = vat1;
                                    dgvORDER[31, bD].Value = Math.Round(calVAT1, 2);
                                    dgvORDER[32, bD].Value = vat2;
                                    dgvORDER[33, bD].Value = Math.Round(calVAT2, 2);
                                }
                                else
                                {
                                    dgvORDER[30, bD].Value = "NT";
                                    dgvORDER[31, bD].Value = "0.00";
                                    dgvORDER[32, bD].Value = "NT";
                                    dgvORDER[33, bD].Value = "0.00";
                                }
                                // txtMRP is stored as typed, before the inputs are cleared below.
                                dgvORDER[34, bD].Value = txtMRP.Text.Trim();
                                dgvORDER[35, bD].Value = numericUpDown3.Value;
                                dgvORDER[36, bD].Value = cessper;
                                dgvORDER[37, bD].Value = cessamt.ToString("0.00");

                                // The next serial is computed before any free row is added, so a
                                // free row takes the number after the billed row.
                                columnvalue = (from DataGridViewRow r in dgvORDER.Rows
                                               select Convert.ToInt32(r.Cells[0].Value)).Max();
                                columnvalue = columnvalue + 1;
                                txtSNo.Text = columnvalue.ToString();

                                // For a new billed row, no existing Free row is looked for. A free
                                // row is appended whenever the quantity reaches a multiple of
                                // billed.
                                if (!(iqoh == "") && !(iqoh == "0") && !(ifqty == "") && !(ifqty == "0"))
                                {
                                    if (!(billed == "0") && !(billed == "") && !(fqty == "0") && !(fqty == ""))
                                    {
                                        // As in the edited-row path, the free item must exist in
                                        // the item master. Without it, no free row is added.
                                        string check = "select Item_Code,Description,Rate from APOS_Item_Master where Item_Code=@ItemCode";
                                        da = new SqlDataAdapter(check, con);
                                        da.SelectCommand.Parameters.AddWithValue("@ItemCode", freeitem ?? "");
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Item_Master");
                                        con.Close();

                                        if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                        {
                                            dr = ds.Tables["APOS_Item_Master"].Rows[0];

                                            // Quantity 6 with billed 2 gives 3, and fqty 1 then
                                            // yields a free quantity of 3.
                                            int resultfreeqty3 = (Convert.ToInt32(numericUpDown3.Value) / Convert.ToInt32(billed));

                                            if (resultfreeqty3 != 0)
                                            {
                                                if (Convert.ToDouble(billed) * resultfreeqty3 <= Convert.ToDouble(numericUpDown3.Value))
                                                {
                                                    dgvORDER.Rows.Add();
                                                    bD = dgvORDER.Rows.Count - 1;
                                                    // The free row takes the serial just computed, one
                                                    // past the billed row.
                                                    dgvORDER[0, bD].Value = txtSNo.Text.Trim();
                                                    dgvORDER[1, bD].Value = freeitem;
                                                    dgvORDER[2, bD].Value = fdescription;
                                                    dgvORDER[3, bD].Value = frate;
                                                    dgvORDER[4, bD].Value = (Convert.ToDouble(fqty) * resultfreeqty3).ToString();
                                                    dgvORDER[5, bD].Value = "0";
                                                    dgvORDER[6, bD].Value = "0";
                                                    dgvORDER[14, bD].Value = "0";
                                                    dgvORDER[15, bD].Value = "0";
                                                    dgvORDER[16, bD].Value = "0";
                                                    dgvORDER[17, bD].Value = "0";
                                                    dgvORDER[18, bD].Value = "0";
                                                    dgvORDER[19, bD].Value = "NT";
                                                    dgvORDER[26, bD].Value = "Free";
                                                    dgvORDER[27, bD].Value = txtCode.Text.Trim();
                                                    dgvORDER[28, bD].Value = "0.00";
                                                    dgvORDER[29, bD].Value = "0.00";
                                                    dgvORDER[30, bD].Value = "NT";
                                                    dgvORDER[31, bD].Value = "0.00";
                                                    dgvORDER[32, bD].Value = "NT";
                                                    dgvORDER[33, bD].Value = "0.00";
                                                    dgvORDER[34, bD].Value = "0.00";
                                                    dgvORDER[35, bD].Value = "0"; ;
                                                    dgvORDER[36, bD].Value = "0"; ;
                                                    dgvORDER[37, bD].Value = "0"; ;
                                                }
                                                else
                                                {
                                                    // Returning here skips the footer rebuild and the
                                                    // input reset. The billed row added above stays in
                                                    // the grid.
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Recomputing after any free row leaves txtSNo one past the
                                // highest serial.
                                columnvalue = (from DataGridViewRow r in dgvORDER.Rows
                                               select Convert.ToInt32(r.Cells[0].Value)).Max();
                                columnvalue = columnvalue + 1;
                                txtSNo.Text = columnvalue.ToString();
                            }
                        }

                    }
                }
                double sno = 0;
                for (int k = 0; k < dgvORDER.Rows.Count; k++)
                {
                    sno += Convert.ToDouble(dgvORDER.Rows[k].Cells[5].Value);
                }
                // txtSTotal becomes the sum of the column 5 line amounts, replacing the
                // single-line gross shown earlier.
                txtSTotal.Text = sno.ToString("0.00");

                double net = 0;
                double grand = 0;

                for (int jo = 0; jo < dgvORDER.Rows.Count; jo++)
                {
                    // net sums column 6, the two-decimal nets of every row; free rows add 0.
                    net += Convert.ToDouble(dgvORDER.Rows[jo].Cells[6].Value);
                }
                // The order total's cents drive the bill rounding: 897.75 gives values 75. The
                // split again expects a period as the decimal separator.
                String[] strnet = net.ToString("0.00").Split('.');
                values = Convert.ToDouble(strnet[1]);

                // valuetype and roundvalue do for the bill what taxtype and roundtax do for each
                // tax, and getroundvalue records the change. With roundvalue 50, Low turns 897.30
                // into 897 with getroundvalue -0.30, and Both turns 897.75 into 898 with +0.25.
                if (valuetype == "Low")
                {
                    if (values < roundvalue)
                    {
                        grand = Math.Floor(net);
                        // The adjustment is minus the dropped cents: 30 cents give -0.30.
                        getroundvalue = -(values / 100);
                    }
                    else
                    {
                        grand = net;
                        getroundvalue = 0;
                    }
                }
                else if (valuetype == "Both")
                {
                    if (values < roundvalue)
                    {
                        grand = Math.Floor(net);
                        getroundvalue = -(values / 100);
                    }
                    else
                    {
                        grand = Math.Ceiling(net);
                        // Rounding up adds the missing cents: 75 gives (100 - 75) / 100 = 0.25.
                        getroundvalue = (100 - values) / 100;
                    }
                }
                else if (valuetype == "High")
                {
                    if (values >= roundvalue)
                    {
                        grand = Math.Ceiling(net);
                        getroundvalue = (100 - values) / 100;
                    }
                    else
                    {
                        grand = net;
                        getroundvalue = 0;
                    }
                }
                else
                {
                    grand = net;
                    getroundvalue = 0;
                }
                // txtNAmount ends as the rounded order total, replacing the line net shown
                // earlier.
                txtNAmount.Text = grand.ToString("0.00");

                double disc = 0;
                for (int m = 0; m < dgvORDER.Rows.Count; m++)
                {
                    disc += Convert.ToDouble(dgvORDER.Rows[m].Cells[16].Value);
                }
                // The custom format puts a literal minus before the sum, so a discount total of
                // 145 shows as -145.00.
                txtDiscount.Text = disc.ToString("-0.00");

                double taxx = 0;
                for (int l = 0; l < dgvORDER.Rows.Count; l++)
                {
                    taxx += Convert.ToDouble(dgvORDER.Rows[l].Cells[17].Value);
                }
                // txtVAT sums column 17, the rounded tax of every row.
                txtVAT.Text = taxx.ToString("0.00");

                double tax = 0;
                for (int tt = 0; tt < dgvORDER.Rows.Count; tt++)
                {
                    // taxcode1 is a field. Rows coded NT, including every free row written here,
                    // add nothing to the taxable total.
                    taxcode1 = dgvORDER.Rows[tt].Cells[19].Value.ToString();

                    if (taxcode1 == "NT")
                    {
                        tax += (0);
                    }
                    else
                    {
                        // Column 18 holds the taxable value, already 0 for non-taxable items.
                        tax += Convert.ToDouble(dgvORDER.Rows[tt].Cells[18].Value);
                    }
                }
                txtTaxAmt.Text = tax.ToString("0.00");

                double nontaxamount = 0;

                for (int z = 0; z < dgvORDER.Rows.Count; z++)
                {
                    nontaxamount += Convert.ToDouble(dgvORDER.Rows[z].Cells[28].Value);
                }
                // nonTaxAmt is only stored in a field; no box on the form shows it here.
                nonTaxAmt = nontaxamount.ToString("0.00");

                double cessamount = 0;

                for (int z = 0; z < dgvORDER.Rows.Count; z++)
                {
                    cessamount += Convert.ToDouble(dgvORDER.Rows[z].Cells[37].Value);
                }

                // txtOtherTax shows the cess total from column 37.
                txtOtherTax.Text = cessamount.ToString("0.00");

                // The inputs are cleared for the next item, with the quantity back to 1 and the
                // discount to 0.
                txtCode.Text = "";
                txtDescription.Text = "";
                txtRate.Text = "";
                txtMRP.Text = "";
                numericUpDown3.Value = 1;
                txtDisc.Text = "0";
                PRODUCTPIC.Image = null;
                // The last row is selected and made current, so the newest line is highlighted.
                dgvORDER.ClearSelection();

                if (dgvORDER.Rows.Count > 0)
                {
                    int height = dgvORDER.Rows.Count - 1;
                    dgvORDER.Rows[height].Selected = true;
                    dgvORDER.CurrentCell = dgvORDER.Rows[height].Cells[0];

                    // With more than one row, the view scrolls down by one line to keep the newest
                    // row in sight.
                    if (dgvORDER.Rows.Count > 1)
                    {
                        dgvORDER.FirstDisplayedScrollingRowIndex = dgvORDER.FirstDisplayedScrollingRowIndex + 1;
                    }
                }
                // Focus returns to the code box for the next entry.
                txtCode.Focus();
            }
            catch (SqlException s)
            {
                // Both handlers show the same fixed message and drop the exception text, so the
                // message does not say which step failed.
                s.ToString();
                MessageBox.Show("RunTime Error 40002", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception p)
            {
                p.ToString();
                MessageBox.Show("RunTime Error 40002", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes con on every exit, including exceptions raised while it was open for a
                // single query and the early returns.
                con.Close();
            }
        }
    }
}
