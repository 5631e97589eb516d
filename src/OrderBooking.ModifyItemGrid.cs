/*
 * Turns the item typed into the entry fields into a line of the order grid, then rebuilds every
 * order total from the whole grid. A chain of lookups runs first, in a fixed order: the tax-free
 * switch for this machine, then the item's tax code, then the tax structure rows for that code.
 * These leave rates and kinds in form fields such as vat, vat1, vat2, taxon, taxon1, cumtype,
 * stax1 and taxod. Next, either an existing billed row is rewritten in place, or a new row is
 * appended to the DataTable behind the grid. A linked free row may then be added, overwritten or
 * removed, using promotion fields that the method reads but never assigns. Last, grid columns are
 * summed into the order textboxes, the bill net is rounded, and the entry fields are cleared.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Management;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;
using ClosedXML.Excel;
using Newtonsoft.Json;
using POS.Properties;

namespace POS
{
    public partial class OrderBooking : Form
    {
        /// <summary>
        /// Adds the entered item to the order grid, or merges it into an existing billed line with
        /// the same code and description. It works out discount, tax and cess for that line,
        /// applies any buy-X-get-free promotion, then recomputes every order total from the grid
        /// and clears the entry fields. Any failure shows one generic error, and the connection is
        /// always closed on exit.
        /// </summary>
        public void addModifyItemGrid()
        {
            try
            {
                // A machine-specific switch for tax-free sales. When its Active value is "True",
                // every tax factor read below is forced to 0. A missing row counts as "False".
                string str1 = "select Active from APOS_Attributes where Attributes='Enable Tax Free Sale' and Machine_Name=@Machine_Name";
                // da and ds are form fields, and every query here replaces them with a new adapter
                // and a new DataSet. A result must therefore be read before the next query starts.
                // A null machine name is sent as an empty string, so this lookup then matches only
                // a row whose Machine_Name is empty.
                da = new SqlDataAdapter(str1, con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname ?? "");
                ds = new DataSet();
                // SqlDataAdapter leaves an already open connection open after Fill. The explicit
                // Close right after Fill is what returns the connection to the closed state before
                // the next adapter is built.
                con.Open();
                da.Fill(ds, "APOS_Attributes");
                con.Close();
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    // str1 held the query text until now. From here on it holds only the flag
                    // text, which decides further down whether each tax factor is read from the
                    // row or forced to 0. A DBNull in Active becomes an empty string through
                    // ToString.
                    str1 = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    str1 = "False";
                }

                // The item's Tax column holds a tax structure code, which is the key for every
                // APOS_Tax_Structure lookup that follows. str is reused later to hold the STax
                // kind (Extra or Inclusive) of whichever structure row decides the main tax.
                string str = "select Tax from APOS_Item_Master where Item_Code=@Item_Code";

                da = new SqlDataAdapter(str, con);
                // The code is trimmed here, and again for the grid search and the grid cells.
                // Spaces typed around the code therefore stop neither this lookup nor a later
                // merge with an existing line.
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_Item_Master");
                con.Close();


                // Rows[0] assumes the item code exists. An unknown code throws here and falls
                // through to the generic error message, so nothing is added to the grid.
                DataRow dr = ds.Tables["APOS_Item_Master"].Rows[0];
                // taxcode is a form field. Besides keying the structure lookups, it is written to
                // the line's tax code column. There, the value "NT" later keeps the row out of the
                // taxable total summed at the end.
                taxcode = dr["Tax"].ToString();

                // This first structure lookup reads only TaxOn, to choose between the layered path
                // and the single-row path. The rates themselves come from later queries, either on
                // the same structure code or on a linked row.
                string str5 = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                da = new SqlDataAdapter(str5, con);
                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode);
                ds = new DataSet();
                // SqlDataAdapter opens and closes the connection itself when it finds it closed,
                // which is why this Fill and the ones after it have no Open/Close around them.
                da.Fill(ds);

                // When no tax structure row exists for the item's tax code, the item is treated as
                // non-taxable with a rate of 0.
                if (ds.Tables[0].Rows.Count > 0)
                {

                    // The values acted on further down are "On Tax", "On Value" and "On Discounted
                    // Value". Any other text matches none of the tax branches that follow.
                    taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();

                    // "On Tax" is a layered structure. Its Tax_Serial_No points to a second
                    // structure row by S_No. That row supplies the first layer (vat1), this row
                    // supplies the second layer (vat2), and the combined rate is vat1 + vat2.
                    if (taxon == "On Tax")
                    {
                        // Rows[0] is read below without a count check. It relies on the query just
                        // above, on the same structure code, having found at least one row.
                        string str10 = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new SqlDataAdapter(str10, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode);
                        ds = new DataSet();
                        da.Fill(ds);
                        // tsn is a form field holding the base row's S_No as text. A DBNull here
                        // becomes an empty string and so takes the zero-rate branch.
                        tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();
                        // A serial number of "0" or empty means the layered structure has no base
                        // row, so the combined rate is 0.
                        if ((tsn != "0") && (tsn != ""))
                        {
                            // The base row is found by its S_No, not by structure code, so it can
                            // be any row of the table. Its STax, Cummulative_Type and TaxOn, not
                            // the item's own, decide how the main tax is worked out further on.
                            string str11 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";
                            da = new SqlDataAdapter(str11, con);
                            da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // taxon1 keeps the base row's TaxOn, which later picks between the
                                // full and the discounted base for the layered tax. taxon itself
                                // is restored to "On Tax" from the item's own row a few steps
                                // later.
                                taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();
                                // str now holds the base row's STax. For a layered item, this
                                // decides Extra or Inclusive for the main tax and for the net
                                // amount. The second layer's choice comes from stax1, read from
                                // the item's own row.
                                str = ds.Tables[0].Rows[0]["STax"].ToString();
                                // cumtype also comes from the base row. A layered item is
                                // therefore taxed by percentage or by fixed amount according to
                                // its base row, not its own row.
                                cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                                // flg keeps the raw Factor text, so an empty value can be caught
                                // before any conversion is tried.
                                string flg = ds.Tables[0].Rows[0]["Factor"].ToString();

                                // str1 only ever holds the text of the Active column here, so only
                                // "True" and "False" are acted on. Any other text leaves vat1
                                // unchanged.
                                if (str1 == "True")
                                {
                                    // In a tax-free sale the first layer becomes 0, but the
                                    // structure rows are still read. taxon, str and cumtype keep
                                    // their values, and the line still goes through the normal tax
                                    // branches with zero rates.
                                    vat1 = 0;
                                }
                                if (str1 == "False")
                                {
                                    // An empty Factor is read as 0 and does not throw. A
                                    // non-numeric Factor throws and ends in the generic error.
                                    if (flg == "") { vat1 = 0; } else { vat1 = Convert.ToDouble(flg); }
                                }

                            }
                            else
                            {
                                // str and cumtype are not set on this path. str still holds the
                                // item query text from above, so neither "Extra" nor "Inclusive"
                                // matches further down. cumtype keeps whatever value it held
                                // before this call.
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }
                            // This re-reads the item's own structure row so that taxon is set back
                            // to "On Tax". The grid columns that take vat1/vat2 further down
                            // depend on that value.
                            string str12 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                            // Unlike the Fill calls just above, this one opens and closes the
                            // connection explicitly. Either way, the connection is closed again
                            // once the row has been read.
                            da = new SqlDataAdapter(str12, con);
                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode);
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Tax_Structure");
                            con.Close();
                            if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                            {
                                DataRow dr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                                taxon = dr1["TaxOn"].ToString();
                                // stax1 is the item's own STax. It decides only how the
                                // second-layer amount calVAT2 is treated; the main tax follows
                                // str, taken from the base row.
                                stax1 = dr1["STax"].ToString();
                                cumtype1 = dr1["Cummulative_Type"].ToString();
                                Structaxtype1 = dr1["Tax_Type"].ToString();
                                // TaxOnDiscount = "Y" makes the second-layer amount (calVAT2) go
                                // through the same rounding rule as the main tax. Any other value
                                // leaves it unrounded for "Extra".
                                taxod = dr1["TaxOnDiscount"].ToString();
                                string flg1 = dr1["Factor"].ToString();

                                if (str1 == "True")
                                {
                                    // With both layers forced to 0 in a tax-free sale, vat becomes
                                    // 0. Every tax and layer amount computed from these rates then
                                    // works out to 0.
                                    vat2 = 0;
                                }
                                if (str1 == "False")
                                {
                                    // Example: a Factor of "2" gives vat2 = 2. A Factor of "2.5"
                                    // gives 2.5 when the current culture uses '.' as the decimal
                                    // separator.
                                    if (flg1 == "") { vat2 = 0; } else { vat2 = Convert.ToDouble(flg1); }
                                }

                            }

                            // Example: a base row at 5 and an own row at 2 give vat = 7, so the
                            // line is taxed at 7% in total.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            vat = 0;
                        }
                    }
                    else
                    {
                        // Single-row path: the item's own structure row supplies the rate and
                        // every kind field at once. taxon1, vat1, vat2 and stax1 are not read from
                        // the database on this path.
                        string str13 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                        da = new SqlDataAdapter(str13, con);
                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Tax_Structure");
                        con.Close();
                        if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                        {
                            DataRow dr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];
                            taxon = dr1["TaxOn"].ToString();
                            // str takes the row's STax. "Extra" adds tax on top of the typed
                            // price. "Inclusive" backs tax and cess out of a price that already
                            // contains them. Any other text matches neither branch below.
                            str = dr1["STax"].ToString();
                            // cumtype decides how Factor is read. "Percentage" means a rate
                            // applied to a base, and "Amount" means a fixed tax for the whole
                            // line.
                            cumtype = dr1["Cummulative_Type"].ToString();
                            Structaxtype = dr1["Tax_Type"].ToString();
                            string flg = dr1["Factor"].ToString();

                            if (str1 == "True")
                            {
                                vat = 0;
                            }
                            if (str1 == "False")
                            {
                                // Example: a Factor of "18" gives vat = 18. That is an 18% rate
                                // when cumtype is "Percentage", or a tax of 18.00 on the line when
                                // it is "Amount".
                                if (flg == "") { vat = 0; } else { vat = Convert.ToDouble(flg); }
                            }

                        }
                        else
                        {
                            vat = 0;
                            Structaxtype = "N-NonTaxable";
                        }

                    }
                }

                else
                {
                    vat = 0;
                    Structaxtype = "N-NonTaxable";
                }

                // The loop keeps the last matching row. If the same code appears billed more than
                // once, the merge goes into the lowest of those rows.
                string code = txtCode.Text.Trim();

                // The local code holds the trimmed entry. this.code, a form field, receives the
                // code read back from the matched grid row, and the merge test further down
                // compares the two.
                rowIndex = -1;

                foreach (DataGridViewRow rw in dgvORDER.Rows)
                {
                    // Only rows typed "Billed" can be merged. Rows typed "Free", which the
                    // promotion adds, are never picked up here. Cells 1 and 26 must hold values,
                    // because a null cell throws on ToString.
                    if ((rw.Cells[1].Value.ToString().Equals(code)) && ((rw.Cells[26].Value.ToString().Equals("Billed"))))
                    {
                        rowIndex = rw.Index;
                        // this.code, quan, itemdesc and billtype are form fields. They carry the
                        // matched row's values into the merge test below, and quan also feeds the
                        // merged quantity.
                        this.code = dgvORDER[1, rowIndex].Value.ToString();
                        // Column 4 must hold an integer string for this conversion to succeed.
                        quan = Convert.ToInt32(dgvORDER[4, rowIndex].Value.ToString());
                        // itemdesc keeps the row's description, so the merge test can require it
                        // to equal the description now in the entry field.
                        itemdesc = dgvORDER[2, rowIndex].Value.ToString();
                        billtype = dgvORDER[26, rowIndex].Value.ToString();
                    }
                }

                // An empty order number skips both paths, so nothing is added, but the totals are
                // still rebuilt and the entry fields cleared. The same happens when a billed row
                // with this code exists but its description differs from the one typed. In that
                // case neither the merge test nor rowIndex == -1 holds.
                if (!string.IsNullOrEmpty(this.txtOrderNo.Text.Trim()))
                {
                    // A merge needs an order number plus a match on code, description and "Billed"
                    // type. The values compared are the ones the loop above captured.
                    if ((rowIndex != -1) && (this.code == this.txtCode.Text.Trim()) && (itemdesc == this.txtDescription.Text.Trim() && (billtype == "Billed")))
                    {
                        // The merged quantity is the quantity entered now plus the quantity
                        // already on the line. Example: 2 already billed plus 3 entered gives 5.
                        double tqty = Convert.ToDouble(this.numericUpDown3.Value) + quan;
                        // trate is the rate typed now, not the rate stored on the line, so
                        // re-entering an item reprices the whole merged line. Example: 2 already
                        // billed plus 3 entered at a rate of 60 gives a subtotal of 5 × 60 = 300.
                        double trate = Convert.ToDouble(this.txtRate.Text.Trim());

                        // The discount typed now also applies to the whole merged line, replacing
                        // whatever discount the line carried before.
                        if (string.IsNullOrEmpty(this.txtDisc.Text.Trim()))
                        {
                            this.discount1 = 0.0;
                            this.discount3 = 0.0;
                        }
                        else
                        {
                            // A discount written as "a+b" is compounded: a% comes off first, then
                            // b% comes off the remainder. Example: "10+5" on 1000 takes 100, then
                            // 5% of 900 = 45, for a total discount of 145.
                            if (this.txtDisc.Text.Contains("+"))
                            {
                                this.discount1 = Convert.ToDouble(this.txtDisc.Text.Trim().Substring(0, this.txtDisc.Text.Trim().IndexOf("+")));
                                this.discount3 = Convert.ToDouble(this.txtDisc.Text.Trim().Substring(this.txtDisc.Text.Trim().IndexOf("+") + 1));

                                if (string.IsNullOrEmpty(this.discount3.ToString()))
                                {
                                    this.discount3 = 0.0;
                                }
                                else
                                {
                                    this.discount3 = Convert.ToDouble(this.txtDisc.Text.Trim().Substring(this.txtDisc.Text.Trim().IndexOf("+") + 1));
                                }
                            }
                            else
                            {
                                // A plain number is a single-tier discount. Example: "10" on 1000
                                // gives a discount of 100, with discount3 = 0.
                                this.discount1 = Convert.ToDouble(this.txtDisc.Text.Trim());
                                this.discount3 = 0.0;
                            }
                        }

                        // The order textboxes must hold numbers, or these conversions throw. Their
                        // values are not used further, and stotal is recalculated on the next
                        // line.
                        double stotal = Convert.ToDouble(this.txtSTotal.Text.Trim());
                        Convert.ToDouble(this.txtDiscount.Text.Trim());
                        Convert.ToDouble(this.txtTaxAmt.Text.Trim());
                        Convert.ToDouble(this.txtVAT.Text.Trim());
                        double Net = Convert.ToDouble(this.txtNAmount.Text.Trim());

                        // The line subtotal is always rebuilt from rate × merged quantity, so any
                        // earlier discount or tax on this line is worked out again from scratch.
                        stotal = trate * tqty;

                        // txtSTotal briefly shows this line's merged subtotal. The order subtotal
                        // summed from the grid at the end replaces it.
                        txtSTotal.Text = (stotal).ToString("0.00");
                        // Example: stotal 1000 with discount1 = 10 gives caldiscount1 = 100 and
                        // caldiscount2 = 900. caldiscount2 is the amount the second tier works on.
                        caldiscount1 = Convert.ToDouble((stotal * discount1) / 100);
                        caldiscount2 = Convert.ToDouble(stotal - caldiscount1);
                        // totalDiscount holds the discount amount, not a percentage. With no "+"
                        // part, discount3 is 0 and this reduces to caldiscount1.
                        totalDiscount = Convert.ToDouble((caldiscount2 * discount3) / 100) + caldiscount1;


                        // subvalue ends up as the line's taxable base. It is written to the
                        // taxable column, or moved into the non-dutiable column instead when the
                        // line's tax is 0.
                        double subvalue = 0;
                        // "Percentage" means vat is a rate applied to a base value. "Amount" means
                        // vat is a fixed tax amount. Any other Cummulative_Type leaves totalVAT at
                        // whatever value it held before.
                        if (cumtype == "Percentage")
                        {
                            // "On Value" taxes an Extra line's full value and ignores the discount.
                            if (taxon == "On Value")
                            {

                                if (str == "Extra")
                                {
                                    // For "Extra" tax on value, the taxable base is the
                                    // undiscounted subtotal, and tax and cess are added on top of
                                    // it.
                                    subvalue = stotal;
                                    // Example: stotal 1000 at vat 18 gives totalVAT = 180 before
                                    // rounding, whatever discount was typed.
                                    totalVAT = ((stotal * vat) / 100);
                                    // Cess uses the cessper field, which this method reads but
                                    // never sets, on the same base as the tax. Example: 1000 at 1%
                                    // cess gives cessamt = 10.
                                    cessamt = subvalue * cessper / 100;



                                    value = totalVAT;
                                    // The rounding rules below work on the paise part as a whole
                                    // number from 0 to 99. Example: 12.37 formats to "12.37", so
                                    // values = 37, and that is compared with roundtax on the same
                                    // 0–99 scale. This split relies on the current culture using
                                    // '.' as the decimal separator.
                                    amounts = value.ToString("0.00");
                                    decimals = amounts.Split('.');
                                    values = Convert.ToDouble(decimals[1]);
                                    // Low: below the threshold the amount is floored, otherwise it
                                    // is kept as is. Both: below the threshold it is floored, at
                                    // or above it is raised to the next whole number. High: at or
                                    // above the threshold it is raised, otherwise kept as is.
                                    // Example with roundtax 50: 12.37 becomes 12 under Low and
                                    // Both, and 12.50 becomes 13 under Both and High.
                                    if (taxtype == "Low")
                                    {



                                        // round1 collects the paise that rounding takes away or
                                        // adds, across calls. It is never reset in this method.
                                        round = Convert.ToDouble("." + values);
                                        round1 = round1 + round;

                                        // roundtax sets where the threshold falls on the 0–99
                                        // paise scale. With roundtax 0, values < 0 never holds, so
                                        // Low never floors. With roundtax 100, every paise value
                                        // is below it, so Low always floors.
                                        if (values < roundtax)
                                        {
                                            totalVAT = Math.Floor(value);
                                        }
                                        else
                                        {
                                            // Low keeps an amount at or above the threshold
                                            // unchanged, paise included. Example with roundtax 50:
                                            // 12.60 stays 12.60.
                                            totalVAT = value;
                                        }


                                    }
                                    else if (taxtype == "Both")
                                    {



                                        round = Convert.ToDouble("." + values);
                                        round1 = round1 + round;

                                        if (values < roundtax)
                                        {
                                            totalVAT = Math.Floor(value);
                                        }
                                        else
                                        {
                                            // With roundtax 0, Both always takes the ceiling, so
                                            // 12.01 becomes 13. A whole amount such as 12.00 stays
                                            // 12, because its ceiling is itself.
                                            totalVAT = Math.Ceiling(value);
                                        }



                                    }
                                    else if (taxtype == "High")
                                    {

                                        round = Convert.ToDouble("." + values);
                                        round1 = round1 + round;

                                        if (values >= roundtax)
                                        {
                                            // Under High, a larger roundtax raises fewer amounts.
                                            // Example with roundtax 80: 12.75 stays 12.75, while
                                            // 12.80 becomes 13.
                                            totalVAT = Math.Ceiling(value);
                                        }
                                        else
                                        {
                                            totalVAT = value;
                                        }

                                    }
                                    else
                                    {
                                        // A taxtype other than Low, Both or High leaves the tax
                                        // unrounded and adds nothing to round1.
                                        totalVAT = value;
                                    }

                                }
                                // Inclusive prices already contain tax and cess, so the taxable
                                // base is backed out of the gross. Example: 1180 at 18% with no
                                // cess gives 1180 / 118 × 100 = 1000 taxable and 180 tax.
                                if (str == "Inclusive")
                                {
                                    // Both tiers being 0 means no discount was typed, or that the
                                    // typed parts parsed to 0. Only then is the full gross used
                                    // for backing out tax.
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        total = Convert.ToDouble(trate * tqty);
                                        // Example with cess: a gross of 1180 at vat 18 and cessper
                                        // 2 gives 1180 / 120 × 100 = 983.33 taxable, 177.00 tax
                                        // and 19.67 cess. These three add back to 1180.
                                        subvalue = Convert.ToDouble(trate * tqty) / (100 + vat + cessper) * 100;
                                        totalVAT = ((subvalue * vat) / 100);
                                        cessamt = subvalue * cessper / 100;
                                    }
                                    else
                                    {
                                        // With a discount, tax and cess are backed out of the
                                        // discounted gross, as under "On Discounted Value".
                                        subvalue = Convert.ToDouble(Convert.ToDouble(trate * tqty) - totalDiscount) / (100 + vat + cessper) * 100;
                                        totalVAT = ((subvalue * vat) / 100);
                                        cessamt = subvalue * cessper / 100;
                                    }
                                    // Rounding is applied to the backed-out tax only; subvalue and
                                    // cessamt stay unrounded. Example with roundtax 50 under Both:
                                    // 177.40 becomes 177.
                                    value = totalVAT;
                                    amounts = value.ToString("0.00");
                                    decimals = amounts.Split('.');
                                    values = Convert.ToDouble(decimals[1]);
                                    if (taxtype == "Low")
                                    {

                                        round = Convert.ToDouble("." + values);
                                        round1 = round1 + round;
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

                                        round = Convert.ToDouble("." + values);
                                        round1 = round1 + round;
                                        if (values < roundtax)
                                        {
                                            totalVAT = Math.Floor(value);
                                        }
                                        else
                                        {
                                            // Example with roundtax 50 under Both: 177.50 has
                                            // values 50, which is not below the threshold, so it
                                            // becomes 178.
                                            totalVAT = Math.Ceiling(value);
                                        }


                                    }
                                    else if (taxtype == "High")
                                    {
                                        round = Convert.ToDouble("." + values);
                                        round1 = round1 + round;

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
                                        totalVAT = (value);
                                    }
                                }


                            }

                            // "On Discounted Value" taxes what is left after totalDiscount.
                            // Example: 1000 less 145 discount at 5% gives 42.75 tax before
                            // rounding.
                            if (taxon == "On Discounted Value")
                            {
                                if (str == "Extra")
                                {


                                    // Cess here is also taken on the discounted base. Example:
                                    // 1000 less a 145 discount at 1% cess gives cessamt = 8.55.
                                    subvalue = stotal - totalDiscount;
                                    cessamt = subvalue * cessper / 100;
                                    // value keeps the unrounded tax only so its paise can be read.
                                    // Each branch below then works the tax out again from subvalue
                                    // and vat.
                                    value = (subvalue * vat) / 100;
                                    amounts = value.ToString("0.00");
                                    decimals = amounts.Split('.');
                                    values = Convert.ToDouble(decimals[1]);
                                    if (taxtype == "Low")
                                    {


                                        // Example with roundtax 50: a tax of 42.75 has values 75.
                                        // Low keeps 42.75, while Both and High raise it to 43.
                                        if (values < roundtax)
                                        {
                                            // In this path round takes the whole-number paise
                                            // (37), not the fraction (.37), so round1 mixes both
                                            // scales.
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Floor((subvalue * vat) / 100);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = ((subvalue * vat) / 100);
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        if (values < roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Floor((subvalue * vat) / 100);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Ceiling((subvalue * vat) / 100);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {

                                        if (values >= roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Ceiling((subvalue * vat) / 100);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = ((subvalue * vat) / 100);
                                        }
                                    }
                                    else
                                    {
                                        // Here the fallback still adds values to round1 even
                                        // though the tax is left unrounded. The Extra branch under
                                        // On Value adds nothing in its fallback.
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = ((subvalue * vat) / 100);
                                    }
                                }
                                if (str == "Inclusive")
                                {
                                    // Example without discount: a gross of 525 at vat 5 with no
                                    // cess backs out to 500 taxable and 25 tax.
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        stotal = Convert.ToDouble(trate * tqty);
                                        subvalue = Convert.ToDouble(trate * tqty) / (100 + vat + cessper) * 100;
                                        totalVAT = ((subvalue * vat) / 100);
                                        cessamt = subvalue * cessper / 100;
                                    }
                                    else
                                    {
                                        // Inclusive with a discount: the discount comes off the
                                        // gross first, and tax and cess are then backed out of the
                                        // rest. Example: (1180 − 118) / 118 × 100 = 900 taxable.
                                        subvalue = Convert.ToDouble(Convert.ToDouble(trate * tqty) - totalDiscount) / (100 + vat + cessper) * 100;
                                        totalVAT = ((subvalue * vat) / 100);
                                        cessamt = subvalue * cessper / 100;
                                    }
                                    round = 0;
                                    value = ((subvalue * vat) / 100);
                                    // value takes totalVAT, the backed-out tax, so the rounding
                                    // below is judged on that amount.
                                    value = totalVAT;
                                    amounts = value.ToString("0.00");
                                    decimals = amounts.Split('.');
                                    values = Convert.ToDouble(decimals[1]);
                                    if (taxtype == "Low")
                                    {
                                        if (values < roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Floor(value);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = value;
                                        }

                                    }
                                    else if (taxtype == "Both")
                                    {
                                        if (values < roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Floor(value);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Ceiling(value);
                                        }

                                    }
                                    else if (taxtype == "High")
                                    {

                                        if (values >= roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Ceiling(value);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = value;
                                        }

                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = value;
                                    }
                                }
                            }



                            // The layered case splits the combined tax into vat1's share (calVAT1)
                            // and vat2's share (calVAT2). The layer row's own TaxOn (taxon1)
                            // decides whether the base is the full or the discounted value.
                            if (taxon == "On Tax")
                            {
                                // taxon1 comes from the base row. If it is neither "On Value" nor
                                // "On Discounted Value", the layered branches set neither totalVAT
                                // nor calVAT1. calVAT2 is still worked out further down from
                                // whatever subvalue holds.
                                if (taxon1 == "On Value")
                                {
                                    if (str == "Extra")
                                    {
                                        // This branch uses the merged subtotal stotal as its
                                        // base.
                                        subvalue = stotal;
                                        // Example with vat1 5 and vat2 2: stotal 1000 gives
                                        // totalVAT = 70 and calVAT1 = 50. In this branch totalVAT
                                        // is not passed through the rounding rule.
                                        totalVAT = ((stotal * vat) / 100);
                                        // calVAT1 is never rounded. Only totalVAT and, where
                                        // configured, calVAT2 go through the rounding rule.
                                        calVAT1 = (subvalue * vat1) / 100;
                                        cessamt = subvalue * cessper / 100;
                                    }
                                    if (str == "Inclusive")
                                    {
                                        if (discount1 == 0 && discount3 == 0)
                                        {
                                            // Example: a gross of 1070 with layers 5 and 2 and no
                                            // cess backs out to 1000 taxable, 70 combined tax and
                                            // calVAT1 = 50.
                                            subvalue = Convert.ToDouble(trate * tqty) / (100 + vat + cessper) * 100;
                                            totalVAT = ((subvalue * vat) / 100);
                                            calVAT1 = (subvalue * vat1) / 100;
                                            cessamt = subvalue * cessper / 100;
                                        }
                                        else
                                        {
                                            // With a discount, the compound discount amount comes
                                            // off the gross first. The combined rate and cess are
                                            // then backed out of what remains.
                                            subvalue = Convert.ToDouble(Convert.ToDouble(trate * tqty) - totalDiscount) / (100 + vat + cessper) * 100;
                                            totalVAT = ((subvalue * vat) / 100);
                                            calVAT1 = (subvalue * vat1) / 100;
                                            cessamt = subvalue * cessper / 100;
                                        }
                                        // Only the combined tax is rounded here. calVAT1 keeps its
                                        // exact value.
                                        value = totalVAT;
                                        amounts = value.ToString("0.00");
                                        decimals = amounts.Split('.');
                                        values = Convert.ToDouble(decimals[1]);
                                        if (taxtype == "Low")
                                        {

                                            round = Convert.ToDouble("." + values);
                                            round1 = round1 + round;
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

                                            round = Convert.ToDouble("." + values);
                                            round1 = round1 + round;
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
                                            round = Convert.ToDouble("." + values);
                                            round1 = round1 + round;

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
                                            totalVAT = (value);
                                        }
                                    }
                                }

                                if (taxon1 == "On Discounted Value")
                                {
                                    if (str == "Extra")
                                    {
                                        // Example: stotal 1000 with a 145 discount and layers 5
                                        // and 2 gives subvalue 855, a combined tax of 59.85 and
                                        // calVAT1 = 42.75.
                                        subvalue = stotal - totalDiscount;
                                        value = (subvalue * vat) / 100;
                                        calVAT1 = (subvalue * vat1) / 100;
                                        cessamt = subvalue * cessper / 100;
                                        amounts = value.ToString("0.00");
                                        decimals = amounts.Split('.');
                                        values = Convert.ToDouble(decimals[1]);
                                        // Example with roundtax 50: 59.85 has values 85. Low keeps
                                        // 59.85, while Both and High raise it to 60.
                                        if (taxtype == "Low")
                                        {


                                            if (values < roundtax)
                                            {
                                                round = values;
                                                round1 = round1 + round;
                                                totalVAT = Math.Floor((subvalue * vat) / 100);
                                            }
                                            else
                                            {
                                                round = values;
                                                round1 = round1 + round;
                                                totalVAT = ((subvalue * vat) / 100);
                                            }
                                        }
                                        else if (taxtype == "Both")
                                        {
                                            if (values < roundtax)
                                            {
                                                round = values;
                                                round1 = round1 + round;
                                                totalVAT = Math.Floor((subvalue * vat) / 100);
                                            }
                                            else
                                            {
                                                round = values;
                                                round1 = round1 + round;
                                                totalVAT = Math.Ceiling((subvalue * vat) / 100);
                                            }
                                        }
                                        else if (taxtype == "High")
                                        {

                                            if (values >= roundtax)
                                            {
                                                round = values;
                                                round1 = round1 + round;
                                                totalVAT = Math.Ceiling((subvalue * vat) / 100);
                                            }
                                            else
                                            {
                                                round = values;
                                                round1 = round1 + round;
                                                totalVAT = ((subvalue * vat) / 100);
                                            }
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = ((subvalue * vat) / 100);
                                        }
                                    }
                                    if (str == "Inclusive")
                                    {
                                        // The Inclusive formulas here match those under "On
                                        // Value", so for Inclusive lines the two taxon1 choices
                                        // give the same amounts. Example: a gross of 1070 with
                                        // layers 5 and 2 and no discount or cess backs out to 1000
                                        // taxable.
                                        if (discount1 == 0 && discount3 == 0)
                                        {
                                            subvalue = Convert.ToDouble(trate * tqty) / (100 + vat + cessper) * 100;
                                            totalVAT = ((subvalue * vat) / 100);
                                            calVAT1 = (subvalue * vat1) / 100;
                                            cessamt = subvalue * cessper / 100;
                                        }
                                        else
                                        {
                                            subvalue = Convert.ToDouble(Convert.ToDouble(trate * tqty) - totalDiscount) / (100 + vat + cessper) * 100;
                                            totalVAT = ((subvalue * vat) / 100);
                                            calVAT1 = (subvalue * vat1) / 100;
                                            cessamt = subvalue * cessper / 100;
                                        }
                                        value = totalVAT;
                                        amounts = value.ToString("0.00");
                                        decimals = amounts.Split('.');
                                        values = Convert.ToDouble(decimals[1]);
                                        if (taxtype == "Low")
                                        {

                                            round = Convert.ToDouble("." + values);
                                            round1 = round1 + round;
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

                                            round = Convert.ToDouble("." + values);
                                            round1 = round1 + round;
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
                                            round = Convert.ToDouble("." + values);
                                            round1 = round1 + round;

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
                                            totalVAT = (value);
                                        }
                                    }

                                }

                                // The second layer is worked out on the same subvalue as the main
                                // tax. Its Extra/Inclusive choice comes from stax1, the item's own
                                // row, not from str.
                                if (taxod == "Y")
                                {
                                    if (stax1 == "Extra")
                                    {
                                        // Rounding the second layer does not touch round or
                                        // round1. Example: subvalue 1000 with vat2 2 gives 20.00,
                                        // whose values 0 keeps it at 20 under every rule.
                                        value = (subvalue * vat2) / 100;
                                        amounts = value.ToString("0.00");
                                        decimals = amounts.Split('.');
                                        values = Convert.ToDouble(decimals[1]);
                                        if (taxtype == "Low")
                                        {

                                            // Example with roundtax 50: subvalue 855 with vat2 2
                                            // gives 17.10. Low and Both floor it to 17, and High
                                            // leaves it at 17.10.
                                            if (values < roundtax)
                                            {
                                                calVAT2 = Math.Floor((subvalue * vat2) / 100);
                                            }
                                            else
                                            {
                                                calVAT2 = ((subvalue * vat2) / 100);
                                            }
                                        }
                                        else if (taxtype == "Both")
                                        {
                                            if (values < roundtax)
                                            {
                                                calVAT2 = Math.Floor((subvalue * vat2) / 100);
                                            }
                                            else
                                            {
                                                calVAT2 = Math.Ceiling((subvalue * vat2) / 100);
                                            }
                                        }
                                        else if (taxtype == "High")
                                        {

                                            if (values >= roundtax)
                                            {
                                                calVAT2 = Math.Ceiling((subvalue * vat2) / 100);
                                            }
                                            else
                                            {
                                                calVAT2 = ((subvalue * vat2) / 100);
                                            }

                                        }
                                        else
                                        {

                                            calVAT2 = ((subvalue * vat2) / 100);
                                        }
                                    }
                                    // Both arms of the discount test compute the same product. The
                                    // second layer is taken from subvalue, which is already the
                                    // backed-out taxable value, and is not backed out a second
                                    // time.
                                    if (stax1 == "Inclusive")
                                    {
                                        if (discount1 == 0 && discount3 == 0)
                                        {
                                            calVAT2 = (subvalue * vat2) / 100;
                                        }
                                        else
                                        {
                                            calVAT2 = (subvalue * vat2) / 100;
                                        }
                                        // Inclusive second-layer rounding follows the same taxtype
                                        // and roundtax as the main tax, but judges the paise of
                                        // calVAT2 alone.
                                        value = calVAT2;
                                        amounts = value.ToString("0.00");
                                        decimals = amounts.Split('.');
                                        values = Convert.ToDouble(decimals[1]);
                                        if (taxtype == "Low")
                                        {
                                            if (values < roundtax)
                                            {
                                                calVAT2 = Math.Floor(value);
                                            }
                                            else
                                            {
                                                calVAT2 = (value);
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
                                                calVAT2 = (value);
                                            }
                                        }
                                        else
                                        {
                                            calVAT2 = (value);
                                        }
                                    }
                                }
                                else
                                {
                                    // Without TaxOnDiscount "Y", an Extra second layer is the
                                    // exact product. Example: 855 × 2 / 100 = 17.10 stays 17.10.
                                    if (stax1 == "Extra")
                                    {
                                        calVAT2 = (subvalue * vat2) / 100;
                                    }
                                    // The Inclusive second layer is rounded whether or not
                                    // TaxOnDiscount is "Y", because this block repeats the same
                                    // rounding as the "Y" block above.
                                    if (stax1 == "Inclusive")
                                    {
                                        if (discount1 == 0 && discount3 == 0)
                                        {
                                            calVAT2 = (subvalue * vat2) / 100;
                                        }
                                        else
                                        {
                                            calVAT2 = (subvalue * vat2) / 100;
                                        }
                                        value = calVAT2;
                                        amounts = value.ToString("0.00");
                                        decimals = amounts.Split('.');
                                        values = Convert.ToDouble(decimals[1]);
                                        if (taxtype == "Low")
                                        {
                                            if (values < roundtax)
                                            {
                                                calVAT2 = Math.Floor(value);
                                            }
                                            else
                                            {
                                                calVAT2 = (value);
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
                                                calVAT2 = (value);
                                            }
                                        }
                                        else
                                        {
                                            calVAT2 = (value);
                                        }
                                    }
                                }
                            }
                        }

                        // With a fixed-amount structure, vat is the tax itself. Example: vat =
                        // 12.40 gives a tax of 12.40 whatever the quantity, before rounding.
                        if (cumtype == "Amount")
                        {
                            if (taxon == "On Value")
                            {
                                // "On Value" with a fixed amount is never rounded.
                                subvalue = stotal;
                                totalVAT = vat;
                            }

                            // Here subvalue only sets the taxable base; the fixed tax does not
                            // depend on it. Example with a fixed vat of 12.40 and roundtax 50:
                            // values is 40, so Low and Both give 12, and High keeps 12.40.
                            if (taxon == "On Discounted Value")
                            {
                                if (str == "Extra")
                                {
                                    subvalue = stotal - totalDiscount;
                                    amounts = vat.ToString("0.00");
                                    decimals = amounts.Split('.');
                                    values = Convert.ToDouble(decimals[1]);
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
                                if (str == "Inclusive")
                                {
                                    // A fixed-amount Inclusive line keeps the discounted gross as
                                    // its taxable base, without backing any tax out of it. The
                                    // fixed tax is then added on top of that base when the net
                                    // amount is built below.
                                    subvalue = stotal - totalDiscount;
                                    amounts = vat.ToString("0.00");
                                    decimals = amounts.Split('.');
                                    values = Convert.ToDouble(decimals[1]);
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

                        // An Inclusive net amount is rebuilt as taxable + tax + cess, so it can
                        // differ from the gross by the rounding applied to the tax. Extra adds tax
                        // and cess on top of the discounted subtotal. Example: 1000 − 145 + 42.75
                        // = 897.75.
                        if (str == "Inclusive")
                        {

                            // Both arms add the same three parts, so discount1 does not change the
                            // Inclusive net amount. Example: 1000 taxable, 180 tax and no cess
                            // give 1180.00.
                            if (discount1 == 0)
                            {
                                value = subvalue + totalVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            else
                            {
                                value = subvalue + totalVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                        }
                        else
                        {
                            // totalDiscount is subtracted here even for "On Value" lines, whose
                            // tax ignored the discount.
                            value = (stotal - totalDiscount) + (totalVAT) + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }


                        double vel = 0;

                        // Every branch here does the same split of the net amount into its paise
                        // part. The outcome is only used by rounding steps further on.
                        if (str == "Inclusive")
                        {
                            if (taxcode == "NT")
                            {
                                amounts = value.ToString("0.00");
                                decimals = amounts.Split('.');
                                values = Convert.ToDouble(decimals[1]);
                            }
                            else if (Convert.ToDouble(txtRate.Text.Trim()) == 0)
                            {
                                amounts = value.ToString("0.00");
                                decimals = amounts.Split('.');
                                values = Convert.ToDouble(decimals[1]);
                            }
                            else
                            {
                                amounts = value.ToString("0.00");
                                decimals = amounts.Split('.');
                                values = Convert.ToDouble(decimals[1]);
                            }
                        }
                        else
                        {
                            if (taxcode == "NT")
                            {
                                amounts = value.ToString("0.00");
                                decimals = amounts.Split('.');
                                values = Convert.ToDouble(decimals[1]);
                            }
                            else
                            {
                                amounts = value.ToString("0.00");
                                decimals = amounts.Split('.');
                                values = Convert.ToDouble(decimals[1]);
                            }
                        }
                        // vel is parsed back from the two-decimal text, so the net amount stored
                        // in the line is rounded to two places. Example: 897.754 becomes 897.75.
                        vel = Convert.ToDouble(subvalue1);

                        // txtNAmount shows this line's net only until the rounded bill total
                        // replaces it at the end.
                        txtNAmount.Text = vel.ToString("0.00");
                        // lineSubvalue keeps the taxable base before the zero-tax check below can
                        // clear subvalue. The rate and subtotal columns of Inclusive lines
                        // therefore still show it.
                        double lineSubvalue = subvalue;
                        // A line with no tax moves its base into the non-dutiable column and
                        // reports 0 taxable, so the taxable and non-taxable totals below never
                        // count the same amount twice.
                        if (totalVAT == 0)
                        {
                            nontax = subvalue.ToString("0.00");
                            subvalue = 0;
                        }
                        else
                            nontax = "0.00";
                        int fseri = dgvORDER.Rows.Count;
                        // Code and description are written back from the entry fields. The merge
                        // test has already required them to equal the row's own values.
                        dgvORDER[1, rowIndex].Value = txtCode.Text.Trim();
                        dgvORDER[2, rowIndex].Value = txtDescription.Text.Trim();
                        if (str == "Inclusive")
                        {
                            if (discount1 == 0)
                            {
                                // For Inclusive lines without a first-tier discount, the rate
                                // shown is the taxable value per unit rounded to a whole number.
                                // Math.Round uses banker's rounding by default, so 12.5 becomes
                                // 12.
                                dgvORDER[3, rowIndex].Value = Math.Round(lineSubvalue / Convert.ToDouble(tqty)); // rate
                            }
                            else
                            {
                                // Inclusive lines with a first-tier discount show the gross per
                                // unit instead of the taxable per unit.
                                dgvORDER[3, rowIndex].Value = Math.Round(stotal / Convert.ToDouble(tqty)); // rate
                            }

                        }
                        else
                        {
                            // Extra lines show the rate exactly as typed, stored as text.
                            dgvORDER[3, rowIndex].Value = txtRate.Text.Trim();
                        }

                        // Column 4 takes the merged quantity. The next merge of the same item
                        // reads it back as its starting quantity.
                        dgvORDER[4, rowIndex].Value = tqty;
                        if (str == "Inclusive")
                        {
                            if (discount1 == 0)
                            {
                                // Example: a gross of 1180 at 18% with no discount shows 1000.00
                                // as its subtotal. The order subtotal summed from column 5
                                // therefore counts the taxable value for such lines.
                                dgvORDER[5, rowIndex].Value = Math.Round(lineSubvalue, 2); //subtotal
                            }
                            else
                            {
                                // With a first-tier discount, the subtotal shown is the gross
                                // before discount.
                                dgvORDER[5, rowIndex].Value = Math.Round(stotal, 2);
                            }
                        }
                        else
                        {
                            dgvORDER[5, rowIndex].Value = Math.Round(stotal, 2); //subtotal
                        }
                        // Column 6 holds the line net. The bill total sums and rounds these values
                        // at the end.
                        dgvORDER[6, rowIndex].Value = vel.ToString("0.00"); //netamount
                        if (string.IsNullOrEmpty(this.txtDisc.Text.Trim()))
                        {
                            // Column 14 stores the discount as typed, so an entry such as "10+5"
                            // stays text and is never summed.
                            dgvORDER[14, rowIndex].Value = "0";
                        }
                        else
                        {
                            dgvORDER[14, rowIndex].Value = this.txtDisc.Text.Trim();    //discount%
                        }


                        // Column 16 holds the discount amount, which is summed into txtDiscount at
                        // the end.
                        dgvORDER[16, rowIndex].Value = totalDiscount.ToString("0.00");       //discount
                        // Column 17 holds the line tax rounded to two places, which is summed into
                        // txtVAT.
                        dgvORDER[17, rowIndex].Value = Math.Round(totalVAT, 2);       //vat
                        // Column 18 holds the taxable base. The taxable total counts it only when
                        // column 19 is not "NT".
                        dgvORDER[18, rowIndex].Value = Math.Round(subvalue, 2); //taxable
                        dgvORDER[19, rowIndex].Value = taxcode; //taxcode
                        dgvORDER[28, rowIndex].Value = nontax;     // NonDutiable Amt
                        // itemrateget is read here but not set by this method.
                        dgvORDER[29, rowIndex].Value = itemrateget;
                        // Columns 30–33 hold the layer rates and amounts only for layered
                        // structures. Every other structure writes "NT" and 0.00 there.
                        if (taxon == "On Tax")
                        {
                            // Layer rates go in as numbers, and their amounts rounded to two
                            // places. Example: layers 5 and 2 on an Extra value of 1000 write 5,
                            // 50, 2 and 20.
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

                        // The MRP is stored as typed, without conversion.
                        dgvORDER[34, rowIndex].Value = txtMRP.Text.Trim();   //mrp
                        // Column 35 receives only the quantity entered now, not the merged
                        // quantity in column 4.
                        dgvORDER[35, rowIndex].Value = numericUpDown3.Value;
                        // Column 37 holds the cess amount, which is summed into txtOtherTax at the
                        // end.
                        dgvORDER[36, rowIndex].Value = cessper;
                        dgvORDER[37, rowIndex].Value = cessamt.ToString("0.00");


                        // This looks for the free row that goes with the promotion item. It also
                        // resets this.code, quan and billtype, so the billed-line values captured
                        // earlier are no longer in them after this point.
                        foreach (DataGridViewRow rw in dgvORDER.Rows)
                        {
                            // A free row is identified only by the promotion item's code and the
                            // "Free" type. When freeitem is null, Equals returns false and no row
                            // matches.
                            if ((rw.Cells[1].Value.ToString().Equals(freeitem)) && ((rw.Cells[26].Value.ToString().Equals("Free"))))
                            {
                                // When no free row matches, rowIndex still points at the billed
                                // row found earlier. this.code and billtype then still hold that
                                // row's values.
                                rowIndex = rw.Index;
                                this.code = dgvORDER[1, rowIndex].Value.ToString();
                                quan = Convert.ToDouble(dgvORDER[4, rowIndex].Value.ToString());
                                billtype = dgvORDER[26, rowIndex].Value.ToString();
                            }
                        }

                        // A promotion applies only when all four settings are non-empty and
                        // non-zero: iqoh, ifqty, billed (the quantity that must be bought) and
                        // fqty (the free quantity per lot).
                        if (!(iqoh == "" || iqoh == "0") && !(ifqty == "" || ifqty == "0"))
                        {
                            // When a free row was found, this.code equals freeitem and billtype is
                            // "Free", so that row is updated or removed. Otherwise the else branch
                            // adds a new free row.
                            if ((this.code == freeitem) && (billtype == "Free"))
                            {
                                if (!(billed == "0" || billed == "") && !(fqty == "0" || fqty == ""))
                                {
                                    // This lookup only checks that the promotion item exists. The
                                    // free row's description and rate come from the fdescription
                                    // and frate fields, not from this result.
                                    string str2 = "select Item_Code,Description,Rate from APOS_Item_Master where Item_Code=@Item_Code";
                                    da = new SqlDataAdapter(str2, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem ?? "");
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Item_Master");
                                    con.Close();

                                    if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                    {
                                        dr = ds.Tables["APOS_Item_Master"].Rows[0];
                                        // Integer division counts how many whole lots the merged
                                        // quantity covers. Example: buy 3 get 1 with 7 on the line
                                        // gives 7 / 3 = 2, so 2 × 1 = 2 free.
                                        int ass = Convert.ToInt32(tqty) / Convert.ToInt32(billed);
                                        // When the merged quantity no longer reaches one full
                                        // lot, the free row linked to this item through column 27
                                        // is removed.
                                        if (ass == 0)
                                        {
                                            // Only a free row whose column 27 names this item can
                                            // be removed. The loop keeps the last such row it
                                            // finds.
                                            foreach (DataGridViewRow rw in dgvORDER.Rows)
                                            {
                                                if ((rw.Cells[26].Value.ToString().Equals("Free")) && (rw.Cells[1].Value.ToString().Equals(freeitem)) && (rw.Cells[27].Value.ToString().Equals(this.txtCode.Text.Trim())))
                                                {
                                                    rowIndex = rw.Index;
                                                    freewith = dgvORDER[27, rowIndex].Value.ToString();
                                                }
                                            }

                                            if ((this.txtCode.Text.Trim() == freewith))
                                            {
                                                // The row removed is the one rowIndex points at
                                                // after the loop. Example: a merged quantity of 2
                                                // with billed "3" gives 2 / 3 = 0 lots, so the
                                                // linked free row goes.
                                                dgvORDER.Rows.RemoveAt(rowIndex);
                                            }

                                        }
                                        else
                                        {
                                            // The free row is overwritten as a zero-value,
                                            // non-taxable line tied to this item through FreeWith
                                            // (column 27).
                                            if (Convert.ToDouble(billed) * ass <= tqty)
                                            {
                                                // Example: buy 3 get 1 with a merged quantity of 7
                                                // gives 2 lots. The free row is rewritten with
                                                // quantity 2 and zero money columns.
                                                dgvORDER[1, rowIndex].Value = freeitem;
                                                dgvORDER[2, rowIndex].Value = fdescription;
                                                dgvORDER[3, rowIndex].Value = frate;
                                                // The free quantity is written as the text of fqty ×
                                                // lots. Example: fqty "1" with 2 lots gives "2".
                                                dgvORDER[4, rowIndex].Value = (Convert.ToDouble(fqty) * ass).ToString();
                                                dgvORDER[5, rowIndex].Value = "0";    //subtotal
                                                dgvORDER[6, rowIndex].Value = "0";  //netamount
                                                dgvORDER[16, rowIndex].Value = "0";       //discount
                                                dgvORDER[17, rowIndex].Value = "0";       //vat
                                                dgvORDER[18, rowIndex].Value = "0"; //taxable
                                                dgvORDER[19, rowIndex].Value = "NT"; //taxcode
                                                dgvORDER[26, rowIndex].Value = "Free";
                                                // Column 27 ties the free row to the billed item.
                                                // The removal test above relies on this link.
                                                dgvORDER[27, rowIndex].Value = this.txtCode.Text.Trim();
                                                dgvORDER[29, rowIndex].Value = "0";
                                                dgvORDER[30, rowIndex].Value = "NT";
                                                dgvORDER[31, rowIndex].Value = "0.00";
                                                dgvORDER[32, rowIndex].Value = "NT";
                                                dgvORDER[33, rowIndex].Value = "0.00";
                                                dgvORDER[34, rowIndex].Value = "0.00";
                                                dgvORDER[35, rowIndex].Value = "0";
                                                dgvORDER[36, rowIndex].Value = "0";
                                                dgvORDER[37, rowIndex].Value = "0";
                                            }
                                            else
                                            {
                                                // Returning here skips the order total refresh and
                                                // the clearing of the entry fields below.
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // No free row exists yet for the promotion item, so a new one is
                                // added once at least one full lot is covered.
                                if (!(billed == "0" || billed == "") && !(fqty == "0" || fqty == ""))
                                {
                                    // The same existence check on the promotion item is made
                                    // before a first free row is added for a merged line.
                                    string str3 = "select Item_Code,Description,Rate from APOS_Item_Master where Item_Code=@Item_Code";
                                    da = new SqlDataAdapter(str3, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem ?? "");
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_Item_Master");
                                    con.Close();

                                    if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                                    {
                                        dr = ds.Tables["APOS_Item_Master"].Rows[0];
                                        // Convert.ToInt32 rounds a fractional merged quantity to
                                        // the nearest whole number, with halves going to the even
                                        // number, before the division.
                                        int assa = Convert.ToInt32(tqty) / Convert.ToInt32(billed);
                                        if (assa != 0)
                                        {


                                            if (Convert.ToDouble(billed) * assa <= tqty)
                                            {
                                                // This requires the grid to be bound to a DataTable.
                                                // Adding to the table is what makes the new row
                                                // appear in the grid.
                                                DataTable dt = dgvORDER.DataSource as DataTable;
                                                DataRow todaySalesRow2 = dt.NewRow();
                                                // No billed row was added on the merge path, so
                                                // txtSNo still holds the next unused serial number.
                                                // The new free row takes that number.
                                                todaySalesRow2["S_No"] = this.txtSNo.Text.Trim();
                                                todaySalesRow2["Item_Code"] = freeitem;
                                                todaySalesRow2["Item_Description"] = fdescription;
                                                todaySalesRow2["Rate"] = frate;
                                                // Example: fqty "1" with 2 lots stores "2".
                                                todaySalesRow2["Quantity"] = (Convert.ToDouble(fqty) * assa).ToString();
                                                todaySalesRow2["SubTotal"] = "0";
                                                todaySalesRow2["NetAmount"] = "0";
                                                todaySalesRow2["Discount_Percentage"] = "0";
                                                todaySalesRow2["VAT_Percentage"] = "0";
                                                todaySalesRow2["Discount"] = "0";
                                                todaySalesRow2["VAT"] = "0";
                                                todaySalesRow2["Taxable_Amt"] = "0";
                                                todaySalesRow2["Tax_Code"] = "NT";
                                                // The Free type and the FreeWith code are what the
                                                // merge path later uses to find, update or remove
                                                // this row.
                                                todaySalesRow2["Type"] = "Free";
                                                todaySalesRow2["FreeWith"] = this.txtCode.Text.Trim();
                                                todaySalesRow2["NonTax_Amt"] = "0.00";
                                                todaySalesRow2["Item_Rate"] = "0.00";
                                                todaySalesRow2["VT"] = "NT";
                                                todaySalesRow2["VT_Value"] = "0.00";
                                                todaySalesRow2["ST"] = "NT";
                                                todaySalesRow2["ST_Value"] = "0.00";
                                                todaySalesRow2["MRP"] = "0.00";
                                                todaySalesRow2["KOTQTY"] = "0";
                                                todaySalesRow2["CessPer"] = "0";
                                                todaySalesRow2["CessAmt"] = "0";
                                                dt.Rows.Add(todaySalesRow2);

                                            }
                                            else
                                            {
                                                // Leaving here also skips the serial-number update,
                                                // so txtSNo keeps its old value along with the old
                                                // totals.
                                                return;
                                            }
                                        }
                                    }
                                }
                            }

                        }

                        // The next serial number is the largest value in column 0 plus one. Every
                        // row's column 0 must hold an integer.
                        var quant = dgvORDER.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                        // Example: serial numbers 1, 2 and 4 in column 0 give 4 + 1 = 5, so gaps
                        // left by removed rows are not reused.
                        quant++;
                        this.txtSNo.Text = quant.ToString();
                    }
                    else if (rowIndex == -1)
                    {
                        // New-line path: reached only when no billed row with this code was found.
                        this.rate = Convert.ToDouble(this.txtRate.Text.Trim());
                        // quantity is only the entered quantity; on this path no earlier line adds
                        // to it.
                        this.quantity = Convert.ToDouble(this.numericUpDown3.Value);

                        if (string.IsNullOrEmpty(this.txtDisc.Text.Trim()))
                        {
                            this.discount1 = 0.0;
                            this.discount3 = 0.0;
                        }
                        else
                        {
                            if (this.txtDisc.Text.Contains("+"))
                            {
                                // Parsing matches the merge path. discount1 and discount3 are form
                                // fields, and they also decide the Inclusive branches further on.
                                this.discount1 = Convert.ToDouble(this.txtDisc.Text.Trim().Substring(0, this.txtDisc.Text.Trim().IndexOf("+")));
                                this.discount3 = Convert.ToDouble(this.txtDisc.Text.Trim().Substring(this.txtDisc.Text.Trim().IndexOf("+") + 1));

                                if (string.IsNullOrEmpty(this.discount3.ToString()))
                                {
                                    this.discount3 = 0.0;
                                }
                                else
                                {
                                    this.discount3 = Convert.ToDouble(this.txtDisc.Text.Trim().Substring(this.txtDisc.Text.Trim().IndexOf("+") + 1));
                                }
                            }
                            else
                            {
                                this.discount1 = Convert.ToDouble(this.txtDisc.Text.Trim());
                                this.discount3 = 0.0;
                            }
                        }




                        // total is a form field. Example: a rate of 250 and a quantity of 4 give
                        // 1000.
                        total = rate * quantity;
                        double discount = 0.0;

                        // caldiscount1 and caldiscount2 are form fields shared with the merge
                        // path. discount is local, while the merge path keeps the same amount in
                        // the totalDiscount field.
                        caldiscount1 = Convert.ToDouble((total * discount1) / 100);
                        caldiscount2 = Convert.ToDouble(total - caldiscount1);
                        // Same compound discount as the merge path. Example: "10+5" on 1000 gives
                        // 145.
                        discount = Convert.ToDouble((caldiscount2 * discount3) / 100) + caldiscount1;


                        double subvalue = 0;

                        // This base includes only the first-tier discount. It stays as the taxable
                        // value only when cumtype matches neither "Percentage" nor "Amount",
                        // because every branch below replaces it.
                        subvalue = Convert.ToDouble(total - (total * discount1) / 100);
                        decimal netamount = Convert.ToDecimal(subvalue);
                        // This local totalVAT hides the form field of the same name for the rest
                        // of the new-line path. The field used on the merge path therefore keeps
                        // its previous value.
                        double totalVAT = 0.0;

                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (str == "Extra")
                                {
                                    // For Extra tax on value, the base is the undiscounted total,
                                    // as in the merge path.
                                    subvalue = total;
                                    // Example: a total of 1000 at vat 12 gives 120 before any
                                    // rounding, with the discount ignored.
                                    totalVAT = ((total * vat) / 100);
                                    cessamt = subvalue * cessper / 100;
                                }
                                if (str == "Inclusive")
                                {
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        total = Convert.ToDouble(rate * quantity);
                                        // Example: a gross of 590 at vat 18 with no cess backs out
                                        // to 500 taxable and 90 tax.
                                        subvalue = Convert.ToDouble(rate * quantity) / (100 + vat + cessper) * 100;
                                        totalVAT = ((subvalue * vat) / 100);
                                        cessamt = subvalue * cessper / 100;
                                    }
                                    else
                                    {
                                        subvalue = Convert.ToDouble(Convert.ToDouble(rate * quantity) - discount) / (100 + vat + cessper) * 100;
                                        totalVAT = ((subvalue * vat) / 100);
                                        cessamt = subvalue * cessper / 100;
                                    }
                                    // Example with roundtax 50 under High: a backed-out tax of
                                    // 90.60 becomes 91, and 90.40 stays 90.40.
                                    value = totalVAT;
                                    amounts = value.ToString("0.00");
                                    decimals = amounts.Split('.');
                                    values = Convert.ToDouble(decimals[1]);
                                    if (taxtype == "Low")
                                    {

                                        round = Convert.ToDouble("." + values);
                                        round1 = round1 + round;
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

                                        round = Convert.ToDouble("." + values);
                                        round1 = round1 + round;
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
                                        round = Convert.ToDouble("." + values);
                                        round1 = round1 + round;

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
                                        totalVAT = (value);
                                    }
                                }
                            }


                            if (taxon == "On Discounted Value")
                            {

                                if (str == "Extra")
                                {
                                    // Example: 1000 less a 100 discount gives subvalue 900. At vat
                                    // 12 the tax is 108.00, and at 1% cess cessamt is 9.
                                    subvalue = total - discount;
                                    cessamt = subvalue * cessper / 100;

                                    value = (subvalue * vat) / 100;
                                    amounts = value.ToString("0.00");
                                    decimals = amounts.Split('.');
                                    values = Convert.ToDouble(decimals[1]);
                                    // Example with roundtax 50 under Low: a tax of 108.30 becomes
                                    // 108, and 108.70 stays 108.70.
                                    if (taxtype == "Low")
                                    {

                                        if (values < roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Floor((subvalue * vat) / 100);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = ((subvalue * vat) / 100);
                                        }
                                    }
                                    else if (taxtype == "Both")
                                    {
                                        if (values < roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Floor((subvalue * vat) / 100);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Ceiling((subvalue * vat) / 100);
                                        }
                                    }
                                    else if (taxtype == "High")
                                    {

                                        if (values >= roundtax)
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = Math.Ceiling((subvalue * vat) / 100);
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = ((subvalue * vat) / 100);
                                        }
                                    }
                                    else
                                    {
                                        round = values;
                                        round1 = round1 + round;
                                        totalVAT = ((subvalue * vat) / 100);
                                    }
                                }
                                if (str == "Inclusive")
                                {
                                    if (discount1 == 0 && discount3 == 0)
                                    {
                                        total = Convert.ToDouble(rate * quantity);
                                        subvalue = Convert.ToDouble(rate * quantity) / (100 + vat + cessper) * 100;
                                        totalVAT = ((subvalue * vat) / 100);
                                        cessamt = subvalue * cessper / 100;
                                    }
                                    else
                                    {
                                        // Inclusive with a discount backs tax and cess out of the
                                        // discounted gross, matching the merge path.
                                        subvalue = Convert.ToDouble(Convert.ToDouble(rate * quantity) - discount) / (100 + vat + cessper) * 100;
                                        totalVAT = ((subvalue * vat) / 100);
                                        cessamt = subvalue * cessper / 100;
                                    }
                                    value = totalVAT;
                                    amounts = value.ToString("0.00");
                                    decimals = amounts.Split('.');
                                    values = Convert.ToDouble(decimals[1]);
                                    if (taxtype == "Low")
                                    {

                                        round = Convert.ToDouble("." + values);
                                        round1 = round1 + round;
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

                                        round = Convert.ToDouble("." + values);
                                        round1 = round1 + round;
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
                                        round = Convert.ToDouble("." + values);
                                        round1 = round1 + round;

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
                                        totalVAT = (value);
                                    }
                                }
                            }




                            // The layered new line takes the same taxon1 and str combinations as
                            // the merge path, with total and discount in place of stotal and
                            // totalDiscount.
                            if (taxon == "On Tax")
                            {


                                if (taxon1 == "On Value")
                                {
                                    if (str == "Extra")
                                    {
                                        // Example: a total of 1000 with layers 5 and 2 gives
                                        // totalVAT = 70 and calVAT1 = 50. As on the merge path,
                                        // totalVAT is left unrounded here.
                                        subvalue = total;
                                        totalVAT = ((total * vat) / 100);
                                        calVAT1 = (subvalue * vat1) / 100;
                                        cessamt = subvalue * cessper / 100;
                                    }

                                    if (str == "Inclusive")
                                    {
                                        if (discount1 == 0 && discount3 == 0)
                                        {
                                            subvalue = Convert.ToDouble(rate * quantity) / (100 + vat + cessper) * 100;
                                            totalVAT = ((subvalue * vat) / 100);
                                            calVAT1 = (subvalue * vat1) / 100;
                                            cessamt = subvalue * cessper / 100;
                                        }
                                        else
                                        {
                                            subvalue = Convert.ToDouble(Convert.ToDouble(rate * quantity) - discount) / (100 + vat + cessper) * 100;
                                            totalVAT = ((subvalue * vat) / 100);
                                            calVAT1 = (subvalue * vat1) / 100;
                                            cessamt = subvalue * cessper / 100;
                                        }
                                        value = totalVAT;
                                        amounts = value.ToString("0.00");
                                        decimals = amounts.Split('.');
                                        values = Convert.ToDouble(decimals[1]);
                                        if (taxtype == "Low")
                                        {

                                            round = Convert.ToDouble("." + values);
                                            round1 = round1 + round;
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

                                            round = Convert.ToDouble("." + values);
                                            round1 = round1 + round;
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
                                            round = Convert.ToDouble("." + values);
                                            round1 = round1 + round;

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
                                            totalVAT = (value);
                                        }
                                    }
                                }

                                if (taxon1 == "On Discounted Value")
                                {
                                    if (str == "Extra")
                                    {
                                        // Example: a total of 1000 less 145, with layers 5 and 2,
                                        // gives subvalue 855 and calVAT1 = 42.75. Cess is taken on
                                        // that same base.
                                        subvalue = total - discount;
                                        cessamt = subvalue * cessper / 100;
                                        value = (subvalue * vat) / 100;
                                        calVAT1 = (subvalue * vat1) / 100;
                                        amounts = value.ToString("0.00");
                                        decimals = amounts.Split('.');
                                        values = Convert.ToDouble(decimals[1]);
                                        if (taxtype == "Low")
                                        {


                                            if (values < roundtax)
                                            {
                                                round = values;
                                                round1 = round1 + round;
                                                totalVAT = Math.Floor((subvalue * vat) / 100);
                                            }
                                            else
                                            {
                                                round = values;
                                                round1 = round1 + round;
                                                totalVAT = ((subvalue * vat) / 100);
                                            }
                                        }
                                        else if (taxtype == "Both")
                                        {
                                            if (values < roundtax)
                                            {
                                                round = values;
                                                round1 = round1 + round;
                                                totalVAT = Math.Floor((subvalue * vat) / 100);
                                            }
                                            else
                                            {
                                                round = values;
                                                round1 = round1 + round;
                                                totalVAT = Math.Ceiling((subvalue * vat) / 100);
                                            }
                                        }
                                        else if (taxtype == "High")
                                        {

                                            if (values >= roundtax)
                                            {
                                                round = values;
                                                round1 = round1 + round;
                                                totalVAT = Math.Ceiling((subvalue * vat) / 100);
                                            }
                                            else
                                            {
                                                round = values;
                                                round1 = round1 + round;
                                                totalVAT = ((subvalue * vat) / 100);
                                            }
                                        }
                                        else
                                        {
                                            round = values;
                                            round1 = round1 + round;
                                            totalVAT = ((subvalue * vat) / 100);
                                        }
                                    }
                                    if (str == "Inclusive")
                                    {
                                        if (discount1 == 0 && discount3 == 0)
                                        {
                                            subvalue = Convert.ToDouble(rate * quantity) / (100 + vat + cessper) * 100;
                                            totalVAT = ((subvalue * vat) / 100);
                                            calVAT1 = (subvalue * vat1) / 100;
                                            cessamt = subvalue * cessper / 100;
                                        }
                                        else
                                        {
                                            subvalue = Convert.ToDouble(Convert.ToDouble(rate * quantity) - discount) / (100 + vat + cessper) * 100;
                                            totalVAT = ((subvalue * vat) / 100);
                                            calVAT1 = (subvalue * vat1) / 100;
                                            cessamt = subvalue * cessper / 100;
                                        }
                                        value = totalVAT;
                                        amounts = value.ToString("0.00");
                                        decimals = amounts.Split('.');
                                        values = Convert.ToDouble(decimals[1]);
                                        if (taxtype == "Low")
                                        {

                                            round = Convert.ToDouble("." + values);
                                            round1 = round1 + round;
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

                                            round = Convert.ToDouble("." + values);
                                            round1 = round1 + round;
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
                                            round = Convert.ToDouble("." + values);
                                            round1 = round1 + round;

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
                                            totalVAT = (value);
                                        }
                                    }

                                }

                                // As on the merge path, TaxOnDiscount "Y" decides whether an Extra
                                // second layer is rounded, and stax1 picks the branch.
                                if (taxod == "Y")
                                {
                                    if (stax1 == "Extra")
                                    {
                                        value = (subvalue * vat2) / 100;
                                        amounts = value.ToString("0.00");
                                        decimals = amounts.Split('.');
                                        values = Convert.ToDouble(decimals[1]);
                                        if (taxtype == "Low")
                                        {

                                            if (values < roundtax)
                                            {
                                                calVAT2 = Math.Floor((subvalue * vat2) / 100);
                                            }
                                            else
                                            {
                                                calVAT2 = ((subvalue * vat2) / 100);
                                            }
                                        }
                                        else if (taxtype == "Both")
                                        {
                                            if (values < roundtax)
                                            {
                                                calVAT2 = Math.Floor((subvalue * vat2) / 100);
                                            }
                                            else
                                            {
                                                calVAT2 = Math.Ceiling((subvalue * vat2) / 100);
                                            }
                                        }
                                        else if (taxtype == "High")
                                        {

                                            if (values >= roundtax)
                                            {
                                                calVAT2 = Math.Ceiling((subvalue * vat2) / 100);
                                            }
                                            else
                                            {
                                                calVAT2 = ((subvalue * vat2) / 100);
                                            }
                                        }
                                        else
                                        {

                                            calVAT2 = ((subvalue * vat2) / 100);
                                        }
                                    }
                                    if (stax1 == "Inclusive")
                                    {
                                        if (discount1 == 0 && discount3 == 0)
                                        {
                                            calVAT2 = (subvalue * vat2) / 100;
                                        }
                                        else
                                        {
                                            calVAT2 = (subvalue * vat2) / 100;
                                        }
                                        value = calVAT2;
                                        amounts = value.ToString("0.00");
                                        decimals = amounts.Split('.');
                                        values = Convert.ToDouble(decimals[1]);
                                        if (taxtype == "Low")
                                        {
                                            if (values < roundtax)
                                            {
                                                calVAT2 = Math.Floor(value);
                                            }
                                            else
                                            {
                                                calVAT2 = (value);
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
                                                calVAT2 = (value);
                                            }
                                        }
                                        else
                                        {
                                            calVAT2 = (value);
                                        }
                                    }
                                }
                                else
                                {
                                    if (stax1 == "Extra")
                                    {
                                        // Example: subvalue 855 with vat2 2 gives calVAT2 = 17.10,
                                        // kept unrounded.
                                        calVAT2 = (subvalue * vat2) / 100;
                                    }
                                    if (stax1 == "Inclusive")
                                    {
                                        if (discount1 == 0 && discount3 == 0)
                                        {
                                            calVAT2 = (subvalue * vat2) / 100;
                                        }
                                        else
                                        {
                                            calVAT2 = (subvalue * vat2) / 100;
                                        }
                                        value = calVAT2;
                                        amounts = value.ToString("0.00");
                                        decimals = amounts.Split('.');
                                        values = Convert.ToDouble(decimals[1]);
                                        if (taxtype == "Low")
                                        {
                                            if (values < roundtax)
                                            {
                                                calVAT2 = Math.Floor(value);
                                            }
                                            else
                                            {
                                                calVAT2 = (value);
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
                                                calVAT2 = (value);
                                            }
                                        }
                                        else
                                        {
                                            calVAT2 = (value);
                                        }
                                    }
                                }
                            }
                        }

                        // A fixed-amount tax structure applies to the new line in the same way as
                        // in the merge path.
                        if (cumtype == "Amount")
                        {
                            // With a fixed amount on value, the tax is vat itself, and subvalue
                            // becomes the full total. Example: vat 12.40 on a total of 1000 gives
                            // a tax of 12.40 for the line.
                            if (taxon == "On Value")
                            {
                                subvalue = total;
                                totalVAT = vat;
                            }
                            if (taxon == "On Discounted Value")
                            {
                                // For a discounted-value Extra line, subvalue stays at the
                                // first-tier-discounted base set above.
                                if (str == "Extra")
                                {
                                    // Example with roundtax 50 under Both: a fixed vat of 12.60
                                    // becomes 13, and 12.40 becomes 12.
                                    amounts = vat.ToString("0.00");
                                    decimals = amounts.Split('.');
                                    values = Convert.ToDouble(decimals[1]);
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
                                if (str == "Inclusive")
                                {
                                    // For a discounted-value Inclusive line, subvalue is set to
                                    // total − discount and no tax is backed out of it.
                                    subvalue = total - discount;
                                    // Example: a total of 1000 less a 100 discount leaves 900 as
                                    // taxable. A fixed vat of 12 is then added on top when the net
                                    // is built below.
                                    amounts = vat.ToString("0.00");
                                    decimals = amounts.Split('.');
                                    values = Convert.ToDouble(decimals[1]);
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
                        // The net amount is built the same way as for a merged line: Inclusive is
                        // taxable + tax + cess, and Extra is discounted total + tax + cess.
                        if (str == "Inclusive")
                        {
                            // As on the merge path, both arms compute the same sum, so discount1
                            // does not change the Inclusive net.
                            if (discount1 == 0)
                            {
                                value = subvalue + totalVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            else
                            {
                                value = subvalue + totalVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                        }
                        else
                        {
                            // Example: a total of 1000, a discount of 100, tax of 108 and cess of
                            // 9 give 1217.00.
                            value = (total - discount) + (totalVAT) + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }

                        double rt = 0;

                        if (str == "Inclusive")
                        {
                            if (taxcode == "NT")
                            {

                                amounts = value.ToString("0.00");
                                decimals = amounts.Split('.');
                                values = Convert.ToDouble(decimals[1]);
                            }

                            else if (Convert.ToDouble(txtRate.Text.Trim()) == 0)
                            {
                                amounts = value.ToString("0.00");
                                decimals = amounts.Split('.');
                                values = Convert.ToDouble(decimals[1]);
                            }
                            else
                            {


                                amounts = value.ToString("0.00");
                                decimals = amounts.Split('.');
                                values = Convert.ToDouble(decimals[1]);
                            }
                        }
                        else
                        {
                            if (taxcode == "NT")
                            {

                                amounts = value.ToString("0.00");
                                decimals = amounts.Split('.');
                                values = Convert.ToDouble(decimals[1]);
                            }

                            else
                            {
                                amounts = value.ToString("0.00");
                                decimals = amounts.Split('.');
                                values = Convert.ToDouble(decimals[1]);
                            }

                        }
                        // rt is the line net rounded to two places through its text form, as on
                        // the merge path.
                        rt = Convert.ToDouble(subvalue1);



                        txtNAmount.Text = rt.ToString("0.00");
                        double lineSubvalue = subvalue;





                        // A line with no tax goes into the non-dutiable column and reports 0
                        // taxable, as in the merge path.
                        if (totalVAT == 0)
                        {
                            nontax = subvalue.ToString("0.00");
                            subvalue = 0;
                        }
                        else
                            nontax = "0.00";
                        // If the grid's DataSource is not a DataTable, todaySales1 is null and
                        // NewRow throws. That ends in the generic error with nothing added.
                        DataTable todaySales1 = dgvORDER.DataSource as DataTable;
                        DataRow todaySalesRow1 = todaySales1.NewRow();

                        // S_No takes the pending number in txtSNo. The code advances that number
                        // right after the row is added.
                        todaySalesRow1["S_No"] = this.txtSNo.Text.Trim();
                        todaySalesRow1["Item_Code"] = this.txtCode.Text.Trim();
                        todaySalesRow1["Item_Description"] = this.txtDescription.Text.Trim();


                        if (str == "Inclusive")
                        {
                            if (discount1 == 0)
                            {
                                // The shown rate is the taxable value per unit of the entered
                                // quantity, rounded to a whole number with banker's rounding.
                                todaySalesRow1["Rate"] = Math.Round(lineSubvalue / Convert.ToDouble(this.numericUpDown3.Value)); // rate

                            }
                            else
                            {
                                // With a first-tier discount, the rate shown is the gross per
                                // unit. Example: a total of 1000 over 4 units gives 250.
                                todaySalesRow1["Rate"] = Math.Round(total / Convert.ToDouble(this.numericUpDown3.Value)); // rate
                            }
                        }
                        else
                        {
                            todaySalesRow1["Rate"] = this.txtRate.Text.Trim();
                        }

                        // Quantity stores the entered value as it is. A later merge of the same
                        // item reads it back as its starting quantity.
                        todaySalesRow1["Quantity"] = this.numericUpDown3.Value;
                        if (str == "Inclusive")
                        {
                            if (discount1 == 0)
                            {
                                // Example: a gross of 590 at 18% with no discount stores 500 as
                                // the subtotal.
                                todaySalesRow1["SubTotal"] = Math.Round(lineSubvalue, 2);
                            }
                            else
                            {
                                todaySalesRow1["SubTotal"] = Math.Round(total, 2);
                            }
                        }
                        else
                        {
                            todaySalesRow1["SubTotal"] = Math.Round(total, 2); //subtotal
                        }
                        // NetAmount gets the two-decimal text of the line net.
                        todaySalesRow1["NetAmount"] = rt.ToString("0.00"); //netamount 
                        if (string.IsNullOrEmpty(this.txtDisc.Text.Trim()))
                        {
                            todaySalesRow1["Discount_Percentage"] = "0";
                        }
                        else
                        {
                            todaySalesRow1["Discount_Percentage"] = this.txtDisc.Text.Trim();    //discount%

                        }

                        // An empty format string gives vat's default text form, with no fixed
                        // decimals.
                        todaySalesRow1["VAT_Percentage"] = vat.ToString(""); //vat%

                        // Discount stores the compound discount amount, not the typed percentages.
                        // Example: "20" on 500 stores "100.00".
                        todaySalesRow1["Discount"] = discount.ToString("0.00");       //discount
                        // VAT and Taxable_Amt are rounded to two places only when stored. The net
                        // amount was built before this rounding, so the stored parts need not add
                        // up exactly to the stored net.
                        todaySalesRow1["VAT"] = Math.Round(totalVAT, 2);       //vat
                        todaySalesRow1["Taxable_Amt"] = Math.Round(subvalue, 2); //taxable 
                        // A Tax_Code of "NT" keeps this row out of the taxable total computed at
                        // the end.
                        todaySalesRow1["Tax_Code"] = taxcode; //taxcode
                        // New lines are always "Billed". Only "Billed" rows can be merged into by
                        // a later entry of the same item.
                        todaySalesRow1["Type"] = "Billed";
                        todaySalesRow1["NonTax_Amt"] = nontax;     // NonDutiable Amt
                        todaySalesRow1["Item_Rate"] = itemrateget;
                        if (taxon == "On Tax")
                        {
                            // Layered lines store the two rates and their amounts. Example: layers
                            // 5 and 2 on 1000 store 5, 50, 2 and 20.
                            todaySalesRow1["VT"] = vat1;
                            todaySalesRow1["VT_Value"] = Math.Round(calVAT1, 2);
                            todaySalesRow1["ST"] = vat2;
                            todaySalesRow1["ST_Value"] = Math.Round(calVAT2, 2);
                        }
                        else
                        {
                            todaySalesRow1["VT"] = "NT";
                            todaySalesRow1["VT_Value"] = "0.00";
                            todaySalesRow1["ST"] = "NT";
                            todaySalesRow1["ST_Value"] = "0.00";
                        }

                        todaySalesRow1["MRP"] = txtMRP.Text.Trim();   //mrp
                        todaySalesRow1["KOTQTY"] = this.numericUpDown3.Value;
                        todaySalesRow1["CessPer"] = cessper;
                        // CessAmt is stored as two-decimal text and summed into the other-tax
                        // total at the end.
                        todaySalesRow1["CessAmt"] = cessamt.ToString("0.00");
                        // Adding the row to the DataTable makes it visible to the serial-number
                        // scan that follows.
                        todaySales1.Rows.Add(todaySalesRow1);
                        // The serial number advances after the billed row and again after any free
                        // row, so each added row gets the next free number.
                        var quant = dgvORDER.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                        // Example: if the new row took serial 5 and that is the largest, txtSNo
                        // becomes 6, ready for a free row or the next item.
                        quant++;
                        this.txtSNo.Text = quant.ToString();

                        // For a new line, all four promotion settings must be set before any free
                        // row is considered.
                        if (!(iqoh == "" || iqoh == "0") && !(ifqty == "" || ifqty == "0") && !(billed == "0" || billed == "") && !(fqty == "0" || fqty == ""))
                        {
                            // This lookup only checks that the promotion item exists. The free
                            // row's description and rate come from fdescription and frate.
                            string str2 = "select Item_Code,Description,Rate from APOS_Item_Master where Item_Code=@Item_Code";
                            da = new SqlDataAdapter(str2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem ?? "");
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Item_Master");
                            con.Close();


                            if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                            {
                                dr = ds.Tables["APOS_Item_Master"].Rows[0];
                                // Example: buy 2 get 1 with 5 entered gives 5 / 2 = 2 lots, so 2
                                // free units. Fewer than 2 entered adds no free row.
                                int assd = Convert.ToInt32(this.numericUpDown3.Value) / Convert.ToInt32(billed);
                                // Entering fewer than billed gives 0 lots, so no free row is
                                // added, and the method goes on to the totals.
                                if (assd != 0)
                                {
                                    // Convert.ToInt32 rounds halves to the even number. Example:
                                    // 5.5 entered with billed "2" gives 6 / 2 = 3 lots. Since 2 ×
                                    // 3 = 6 exceeds 5.5, the method returns.
                                    if (Convert.ToDouble(billed) * assd <= Convert.ToDouble(this.numericUpDown3.Value))
                                    {
                                        DataTable dt = this.dgvORDER.DataSource as DataTable;
                                        DataRow todaySalesRow2 = dt.NewRow();
                                        // The free row takes the serial number that was advanced
                                        // just after the billed row was added.
                                        todaySalesRow2["S_No"] = this.txtSNo.Text.Trim();
                                        todaySalesRow2["Item_Code"] = freeitem;
                                        todaySalesRow2["Item_Description"] = fdescription;
                                        todaySalesRow2["Rate"] = frate;
                                        // Example: fqty "1" with 2 lots stores "2".
                                        todaySalesRow2["Quantity"] = (Convert.ToDouble(fqty) * assd).ToString();
                                        todaySalesRow2["SubTotal"] = "0";
                                        todaySalesRow2["NetAmount"] = "0";
                                        todaySalesRow2["Discount_Percentage"] = "0";
                                        todaySalesRow2["VAT_Percentage"] = "0";
                                        todaySalesRow2["Discount"] = "0";
                                        todaySalesRow2["VAT"] = "0";
                                        todaySalesRow2["Taxable_Amt"] = "0";
                                        todaySalesRow2["Tax_Code"] = "NT";
                                        todaySalesRow2["Type"] = "Free";
                                        todaySalesRow2["FreeWith"] = this.txtCode.Text.Trim();
                                        todaySalesRow2["NonTax_Amt"] = "0.00";
                                        todaySalesRow2["Item_Rate"] = "0.00";
                                        todaySalesRow2["VT"] = "NT";
                                        todaySalesRow2["VT_Value"] = "0.00";
                                        todaySalesRow2["ST"] = "NT";
                                        todaySalesRow2["ST_Value"] = "0.00";
                                        todaySalesRow2["MRP"] = "0.00";
                                        todaySalesRow2["KOTQTY"] = "0";
                                        todaySalesRow2["CessPer"] = "0";
                                        todaySalesRow2["CessAmt"] = "0";
                                        dt.Rows.Add(todaySalesRow2);
                                    }
                                    else
                                    {
                                        // Returning here skips the total refresh and the clearing
                                        // of the entry fields.
                                        return;
                                    }
                                }
                            }
                        }
                        // Without a free row the maximum is unchanged, so txtSNo keeps the number
                        // set after the billed row.
                        quant = dgvORDER.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                        quant++;
                        this.txtSNo.Text = quant.ToString();
                    }
                }

                // Every order total is rebuilt from all grid rows, so edits made by either path,
                // and free rows, are always reflected. Each summed cell must hold a number.
                double gtotal = 0;
                // Column 5 is summed as stored. Inclusive lines without a first-tier discount add
                // their taxable value, and free rows add 0.
                for (int cn = 0; cn < dgvORDER.Rows.Count; cn++)
                {
                    gtotal = gtotal + Convert.ToDouble(dgvORDER.Rows[cn].Cells[5].Value);
                }

                txtSTotal.Text = gtotal.ToString("0.00");

                double t1 = 0;
                double tax = 0;
                for (int cn = 0; cn < dgvORDER.Rows.Count; cn++)
                {
                    // t1 is the unrounded bill net, the sum of column 6 over every row, including
                    // free rows at 0.
                    t1 = t1 + Convert.ToDouble(dgvORDER.Rows[cn].Cells[6].Value);
                }

                // Bill-level rounding uses valuetype/roundvalue and is separate from the per-line
                // taxtype/roundtax. values is the paise part of the net total, from 0 to 99.
                amounts = t1.ToString("0.00");
                decimals = amounts.Split('.');
                values = Convert.ToDouble(decimals[1]);
                // Example with roundvalue 50 under Low: a net of 245.70 stays 245.70, with no
                // adjustment.
                if (valuetype == "Low")
                {
                    if (values < roundvalue)
                    {
                        tax = Math.Floor(t1);
                        // getroundvalue holds the signed round-off in rupees. Example with
                        // roundvalue 50: a net of 245.30 becomes 245, with an adjustment of −0.30.
                        getroundvalue = (-values / 100.00);

                    }
                    else
                    {
                        tax = (t1);
                        getroundvalue = 0;

                    }
                }
                else if (valuetype == "Both")
                {
                    if (values < roundvalue)
                    {
                        // Under Both, the floor case records the same negative adjustment as Low.
                        // Example with roundvalue 50: 245.49 becomes 245, with an adjustment of
                        // −0.49.
                        tax = Math.Floor(t1);
                        getroundvalue = (-values / 100.00);
                    }
                    else
                    {
                        tax = Math.Ceiling(t1);
                        // Example with roundvalue 50: a net of 245.70 becomes 246, with an
                        // adjustment of +0.30.
                        getroundvalue = (100.00 - values) / 100;
                    }
                }
                else if (valuetype == "High")
                {
                    // Example with roundvalue 50 under High: 245.30 stays as it is, while 245.50
                    // becomes 246 with an adjustment of +0.50.
                    if (values >= roundvalue)
                    {
                        tax = Math.Ceiling(t1);
                        getroundvalue = (100.00 - values) / 100;
                    }
                    else
                    {
                        tax = (t1);
                        getroundvalue = 0;
                    }
                }
                else
                {
                    // Any other valuetype leaves the bill net unrounded, with a zero adjustment.
                    tax = t1;
                    getroundvalue = 0;

                }
                // The net amount field shows the rounded bill total, replacing the per-line value
                // written earlier.
                txtNAmount.Text = tax.ToString("0.00");
                double dis = 0;
                for (int v = 0; v < dgvORDER.Rows.Count; v++)
                {
                    // Column 16 holds discount amounts; free rows contribute 0.
                    dis = dis + Convert.ToDouble(dgvORDER.Rows[v].Cells[16].Value);
                }

                // The "-0.00" format shows the discount with a leading minus sign. Example: 145
                // shows as "-145.00".
                txtDiscount.Text = dis.ToString("-0.00");

                double vamt = 0;
                for (int x = 0; x < dgvORDER.Rows.Count; x++)
                {
                    // Free rows hold "0" in column 17, so only billed lines add tax.
                    vamt = vamt + Convert.ToDouble(dgvORDER.Rows[x].Cells[17].Value);
                }

                txtVAT.Text = vamt.ToString("0.00");


                double taxamt = 0;
                for (int c1 = 0; c1 < dgvORDER.Rows.Count; c1++)
                {
                    // taxcode1 is a form field. A null cell in column 19 throws on ToString and
                    // ends in the generic error.
                    taxcode1 = dgvORDER.Rows[c1].Cells[19].Value.ToString();
                    // Rows coded "NT", including every free row, add nothing to the taxable total.
                    if (taxcode1 == "NT")
                        taxamt = taxamt + 0;
                    else
                        taxamt = taxamt + Convert.ToDouble(dgvORDER.Rows[c1].Cells[18].Value);

                }

                txtTaxAmt.Text = taxamt.ToString("0.00");


                double nontaxAmt = 0;
                for (int fgs = 0; fgs < dgvORDER.Rows.Count; fgs++)
                {
                    // Column 28 holds each zero-tax line's base, written on both paths. Free rows
                    // hold "0.00".
                    nontaxAmt = nontaxAmt + Convert.ToDouble(dgvORDER.Rows[fgs].Cells[28].Value);
                }
                // nonTaxAmt is kept in a field, not shown in a textbox here.
                nonTaxAmt = nontaxAmt.ToString("0.00");


                double othertax = 0;
                for (int fge = 0; fge < dgvORDER.Rows.Count; fge++)
                {
                    // Free rows hold "0" in column 37, so only billed lines add cess.
                    othertax = othertax + Convert.ToDouble(dgvORDER.Rows[fge].Cells[37].Value);
                }
                // The other-tax field is the sum of the cess amounts in column 37.
                txtOtherTax.Text = othertax.ToString("0.00");


                // The entry fields are cleared only after a run that reaches this point. An error
                // or an early return leaves them as typed.
                this.txtCode.Text = "";
                this.txtDescription.Text = "";
                this.txtRate.Text = "";
                // The quantity goes back to 1 for the next entry.
                numericUpDown3.Value = 1;
                txtMRP.Text = "";
                // The discount field resets to "0", not to empty, so the next entry parses it as a
                // plain 0% discount.
                txtDisc.Text = "0";
                PRODUCTPIC.Image = null;
                // Clearing first means the last row ends up as the only selected row.
                this.dgvORDER.ClearSelection();
                if (dgvORDER.Rows.Count > 0)
                {
                    #region assign current row
                    // The last row is selected and made current so the grid follows the most
                    // recent entry.
                    int index = dgvORDER.Rows.Count - 1;
                    dgvORDER.Rows[index].Selected = true;
                    // Setting CurrentCell to column 0 of the last row also makes that row the
                    // grid's current row.
                    dgvORDER.CurrentCell = dgvORDER.Rows[index].Cells[0];
                    if (dgvORDER.Rows.Count > 1)
                    {
                        // The grid scrolls down by one row so that the newly added row stays in
                        // view.
                        dgvORDER.FirstDisplayedScrollingRowIndex = dgvORDER.FirstDisplayedScrollingRowIndex + 1;
                    }
                    #endregion
                }
                // Focus returns to the code box, ready for the next item.
                this.txtCode.Focus();
            }


            catch (SqlException ex)
            {
                // Both SQL and general failures show the same message. The exception text is not
                // kept anywhere.
                ex.ToString();
                MessageBox.Show("RunTime Error 40003", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40003", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The connection is closed even if the exception came from a step where it was
                // left open.
                con.Close();
            }
        }
    }
}
