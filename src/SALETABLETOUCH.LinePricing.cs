/*
 * Prices one dish line of a bill and stores it in the item grid. It can edit a chosen row, append
 * a new row, or raise the quantity of an existing row. Each path runs the same steps in order: it
 * picks the quantity, works out the gross and the percentage discount, and splits the line into
 * base, VAT, VT/ST halves and cess according to cumtype, taxon, taxon1 and stax. It then fixes the
 * net amount to two places, moves the base to the non-taxable column for non-taxable items, and
 * writes the row. Inputs and results are form fields shared with the rest of the form, so the item
 * fields must be set before the call. The getsno value left behind is the serial the next appended
 * row receives.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public partial class SALETABLETOUCH : Form
    {
        #region Methods

        /// <summary>
        /// Prices one dish line and writes it into dgvITEM. The first branch is taken when index is
        /// set (not -1) and rewrites that existing row. The second, taken when rowIndex is -1,
        /// appends a new row. The last adds one unit, or comboqty units, to the row at rowIndex.
        /// The storage depends on getbilltype: "Hold" and "O-Order" write to the DataTable bound to
        /// the grid, and any other value writes grid cells by column number.
        /// </summary>
        private void Calculate()
        {
            try
            {
                // rows is set to the index of the grid's last row. The unbound add path uses it to
                // address the row it has just appended with Rows.Add.
                var rows = 0;
                // kitindex collects the largest serial number read from column 0 at the end of
                // each path, and the value one past it becomes getsno.
                var kitindex = 0;
                // round and round1 are cleared on every call, so column 25 receives 0 from the
                // edit branches. Only the add branch writes getroundValue there.
                round = 0;
                round1 = 0;
                // The edit path is tested first, so while index holds a row number, rowIndex has
                // no effect. index must be -1 for an add or an increment to happen. After that, a
                // rowIndex of -1 means an add and any other rowIndex means an increment.
                if (index.ToString() != " " && index != -1)
                {
                    // For a combo, the line quantity is comboqty; otherwise it is 1.
                    double gettotqty;
                    if (cmbtp == "Y")
                        gettotqty = comboqty;
                    else
                        gettotqty = 1;

                    // getrate is parsed here, before anything is written. Text that is not a
                    // number throws, and the general catch below shows the message with the grid
                    // and table untouched by this call.
                    rate =
                        Convert.ToDouble(getrate);
                    // Any quantity the row held before is replaced, not kept. Editing a row that
                    // had 3 units at a rate of 50 leaves it with 1 unit and a total of 50, or
                    // comboqty units for a combo.
                    total = rate * gettotqty;

                    // discount1 is a percentage, not an amount. Non-numeric text in getcaldisc
                    // throws in the same way as getrate.
                    discount1 = Convert.ToDouble(getcaldisc);
                    // Because discount3 is fixed at 0 here, caldiscount always equals
                    // caldiscount1. The second-stage term would apply to what is left after the
                    // first discount. For example, a total of 200 at 10% gives a discount of 20.
                    discount3 = 0;
                    caldiscount = 0;
                    //Caluculation For Discount
                    caldiscount1 = Convert.ToDouble((total * discount1) / 100);
                    // caldiscount2 is what remains after the first discount, for example 180 for a
                    // total of 200 at 10%. It is the base the second-stage rate works on.
                    caldiscount2 = Convert.ToDouble(total - caldiscount1);
                    caldiscount = (Convert.ToDouble((caldiscount2 * discount3) / 100)) + caldiscount1;


                    // These results are cleared before the tax modes run. A mode that matches none
                    // of the tests therefore leaves the line with no taxable base and no VAT,
                    // rather than the previous line's figures.
                    gettt =
                        0;
                    calTaxAmt = 0;
                    nontax =
                        0;
                    calVAT = 0;
                    // Tax is computed only when cumtype is "Percentage". Otherwise calTaxAmt and
                    // calVAT stay 0. cessamt is not cleared in this block, so it keeps whatever
                    // value it already holds.
                    if (cumtype == "Percentage")
                    {
                        // "On Value" with an extra price charges VAT on the full total before the
                        // discount, while the discount still comes off the net amount later. For
                        // example, a total of 200 with a 10% discount and 5% VAT gives VAT of 10
                        // and a net of 200 - 20 + 10 = 190.
                        if (taxon == "On Value")
                        {
                            // Extra and Inclusive are tested with separate ifs. A stax holding
                            // neither value leaves calTaxAmt and calVAT at 0, and the net amount
                            // becomes the discounted total plus cessamt.
                            if (stax == "Extra")
                            {
                                calTaxAmt = total;
                                // VAT and cess are both percentages of the same full total. For
                                // example, 200 at vat 5 and cess 1 gives 10 and 2.
                                calVAT = (total * vat) / 100;
                                cessamt = (total * cessper) / 100;
                            }
                            if (stax == "Inclusive")
                            {
                                // For an inclusive price, the taxable base is backed out of the
                                // gross less the discount by dividing by 100 plus vat plus cess.
                                // For example, a total of 105 with no discount, vat 5 and cess 0
                                // gives a base of 100 and VAT of 5.
                                calTaxAmt = (((total - caldiscount) / (100 + vat + cessper)) * 100);
                                calVAT = (calTaxAmt * vat) / 100;
                                cessamt = (calTaxAmt * cessper) / 100;
                            }
                        }
                        // For an inclusive price, this mode gives the same figures as "On Value",
                        // since both back the base out of the total less the discount. The two
                        // modes differ only for an extra price.
                        if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                // Here the base is the discounted total, and cess is charged on it
                                // as well. For example, 180 at cess 1 gives 1.80.
                                calTaxAmt = total - caldiscount;
                                calVAT = (calTaxAmt * vat) / 100;
                                cessamt = (calTaxAmt * cessper) / 100;
                            }
                            if (stax == "Inclusive")
                            {
                                // gettt keeps the discounted gross. The split inclusive branch
                                // below reuses it to rebuild the taxable amount.
                                gettt = total - caldiscount;
                                calTaxAmt = gettt /
                                            (100 + vat + cessper) * 100;
                                calVAT = (calTaxAmt * vat) / 100;
                                cessamt = (calTaxAmt * cessper) / 100;
                            }
                        }
                        // "On Tax" splits the VAT into two components, vat1 and vat2. taxon1 then
                        // picks whether they apply to the full or the discounted value of an extra
                        // price; an inclusive price is always backed out of its discounted value.
                        // The inclusive back-out divides by the combined vat, while each component
                        // uses its own rate.
                        if (taxon == "On Tax")
                        {
                            if (taxon1 == "On Value")
                            {
                                // With an extra price, the base is the undiscounted total and each
                                // half uses its own rate. For example, a total of 200 with vat1
                                // 2.5 and vat2 2.5 gives 5 and 5, so calVAT is 10.
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT1 = (calTaxAmt * vat1) / 100;
                                    calVAT2 = (calTaxAmt * vat2) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                    // Each component is rounded to two places before the two are
                                    // summed, so calVAT always equals the stored VT_Value plus
                                    // ST_Value.
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) +
                                             Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax ==
                                    "Inclusive")
                                {
                                    // Take a gross of 105 with no discount, no cess, vat 5 and
                                    // halves of 2.5 each. The base is 100, each half is 2.50 and
                                    // calVAT is 5.00, so the parts add back to 105.
                                    calTaxAmt = (((total - caldiscount) / ((100 + vat) + (cessper))) * 100);
                                    calVAT1 = (calTaxAmt * vat1) / 100;
                                    calVAT2 = (calTaxAmt * vat2) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) +
                                             Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                            }
                            if (taxon1 ==
                                "On Discounted Value")
                            {
                                // Here the base is the discounted total. For example, 200 less a
                                // 10% discount gives 180, and halves of 2.5% give 4.50 each and a
                                // calVAT of 9.00.
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total -
                                                caldiscount;
                                    calVAT1 = (calTaxAmt * vat1) / 100;
                                    calVAT2 = (calTaxAmt * vat2) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                    calVAT =
                                        Math.Round(calVAT1, 2, MidpointRounding.ToEven) +
                                        Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total -
                                            caldiscount;
                                    calTaxAmt =
                                        gettt / (100 + vat + cessper) * 100;
                                    calVAT1 = (calTaxAmt * vat1) / 100;
                                    calVAT2 = (calTaxAmt * vat2) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                    // Here the taxable amount is rebuilt as the rounded gross
                                    // minus the rounded VT, ST and cess values, so that
                                    // Taxable_Amt + VT_Value + ST_Value + CessAmt add up to the
                                    // line's gross to the cent. For example, with gettt 100, vat
                                    // 5, vat1 2.5, vat2 2.5 and cess 0, the back-out gives
                                    // 95.238..., each half-tax rounds to 2.38, and the taxable
                                    // amount becomes 100 - 4.76 = 95.24 rather than 95.24 by
                                    // separate rounding that might drift.
                                    calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) -
                                                (Math.Round(calVAT1, 2, MidpointRounding.ToEven) +
                                                 Math.Round(calVAT2, 2, MidpointRounding.ToEven) +
                                                 Math.Round(cessamt, 2, MidpointRounding.ToEven));
                                    calVAT =
                                        Math.Round(calVAT1, 2, MidpointRounding.ToEven) +
                                        Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                            }
                        }
                    }
                    // The net amount is rebuilt from its parts. For an inclusive price it is base
                    // + VAT + cess. For an extra price, tax is added on top of the discounted
                    // total. For example, a total of 200 with a 10% discount and 5% VAT on the
                    // discounted 180 gives 180 + 9 = 189.
                    if (stax == "Inclusive")
                    {
                        value =
                            calTaxAmt + calVAT + cessamt;
                        // The value is formatted with "0.00" and parsed back, which rounds it to
                        // two places before it is stored as NetAmount.
                        subvalue1 = value.ToString("0.00");
                    }
                    else
                    {
                        // For an extra price, the taxes are added on top of the discounted total,
                        // whichever base the VAT was taken from.
                        value = total - caldiscount + calVAT + cessamt;
                        subvalue1 = value.ToString("0.00");
                    }
                    // subvalue is the two-decimal net amount parsed from the formatted string, so
                    // NetAmount never carries more than two decimals.
                    subvalue = Convert.ToDouble(subvalue1);

                    // T-Taxable only sets nontax to the 0 it already holds. A Structaxtype that
                    // matches neither value also keeps the computed base in calTaxAmt.
                    if (Structaxtype.Equals("T-Taxable"))
                    {
                        nontax = 0;
                    }
                    if (Structaxtype.Equals("N-NonTaxable"))
                    {
                        // For a non-taxable item, the computed base moves to nontax and
                        // Taxable_Amt becomes 0. Because rate and subtotal use calTaxAmt + nontax,
                        // the displayed price stays the same either way.
                        nontax = calTaxAmt;
                        // VAT and cess were already added into value above. A non-taxable line
                        // therefore still carries them in NetAmount and in the VAT and CessAmt
                        // columns; only the base is moved.
                        calTaxAmt = 0;
                    }

                    // The bound branches use index directly as a DataTable row position. An index
                    // outside the table throws and is reported by the general catch. A DataSource
                    // that is not a DataTable makes the cast give null, which throws on first use.
                    if (getbilltype.Equals("Hold"))
                    {
                        var dtHoldKOTItem = dgvITEM.DataSource as DataTable;
                        dtHoldKOTItem.NewRow();
                        // Item_Code and Item_Description are rewritten from the current item
                        // fields, so an edit can also change which item the row holds.
                        dtHoldKOTItem.Rows[index]["Item_Code"] = geticode;
                        // A weight type, when present, is appended to the description after the
                        // "-@-" separator.
                        if (string.IsNullOrEmpty(weighttype))
                        {
                            // Without a weight type, the description is the bare item name.
                            dtHoldKOTItem.Rows[index]["Item_Description"] = item;
                        }
                        else
                        {
                            dtHoldKOTItem.Rows[index]["Item_Description"] = item + "-@-" + weighttype;
                        }
                        if (stax == "Inclusive")
                        {
                            // The unit rate is the inclusive base divided by quantity and rounded
                            // to a whole number using the default to-even mode. For example,
                            // 190.48 over 2 gives 95.24, which becomes 95. A zero quantity gives
                            // infinity or NaN rather than an exception.
                            dtHoldKOTItem.Rows[index]["Rate"] = Math.Round((calTaxAmt + nontax) / gettotqty);
                        }
                        else
                        {
                            // An extra price stores getrate as given, not the parsed rate. An
                            // inclusive price instead stores the backed-out unit base.
                            dtHoldKOTItem.Rows[index]["Rate"] = getrate;
                        }

                        // Quantity is the value chosen at the top of this path, either 1 or
                        // comboqty.
                        dtHoldKOTItem.Rows[index]["Quantity"] = gettotqty;
                        if (stax == "Inclusive")
                        {
                            dtHoldKOTItem.Rows[index]["SubTotal"] =
                             Math.Round(calTaxAmt + nontax, 2,
                                 MidpointRounding.ToEven);
                        }
                        else
                        {
                            // Math.Round with only a digit count also rounds to even, matching the
                            // explicit mode used for the other amounts.
                            dtHoldKOTItem.Rows[index]["SubTotal"] = Math.Round(total, 2);
                        }
                        // NetAmount, Discount_Percentage and Discount receive two-decimal strings.
                        // VAT, Taxable_Amt, NonTax_Amt and CessAmt receive doubles rounded to two
                        // places.
                        dtHoldKOTItem.Rows[index]["NetAmount"] = subvalue.ToString("0.00");
                        dtHoldKOTItem.Rows[index]["Discount_Percentage"] = discount1.ToString("0.00");
                        dtHoldKOTItem.Rows[index]["Discount"] = caldiscount.ToString("0.00");
                        // vat is stored through ToString with no format, so a rate of 5 is stored
                        // as "5", not "5.00".
                        dtHoldKOTItem.Rows[index]["VAT_Percentage"] = vat.ToString();
                        dtHoldKOTItem.Rows[index]["VAT"] = Math.Round(calVAT, 2,
                            MidpointRounding.ToEven);
                        // Taxable_Amt is 0 for a non-taxable item, because calTaxAmt was moved
                        // into nontax above.
                        dtHoldKOTItem.Rows[index]["Taxable_Amt"] = Math.Round(
                            calTaxAmt,
                            2, MidpointRounding.ToEven);
                        dtHoldKOTItem.Rows[index]["Tax_Code"] = taxcode;
                        dtHoldKOTItem.Rows[index]["NonTax_Amt"] = Math.Round(
                            nontax,
                            2,
                            MidpointRounding.ToEven);
                        // Every line this method writes is marked "Billed", whichever path is
                        // taken.
                        dtHoldKOTItem.Rows[index]["Type"] = "Billed";
                        // Item_Rate takes itemrateget as given, separate from the Rate column
                        // computed above.
                        dtHoldKOTItem.Rows[index]["Item_Rate"] = itemrateget;
                        // VT and ST rates and values are stored only for the split "On Tax" mode.
                        // Every other mode stores the marker "NT" with "0.00" values.
                        if (taxon == "On Tax")
                        {
                            dtHoldKOTItem.Rows[index]["VT"] = vat1;
                            dtHoldKOTItem.Rows[index]["VT_Value"] = Math.Round(
                                calVAT1, 2,
                                MidpointRounding.ToEven);
                            dtHoldKOTItem.Rows[index]["ST"] = vat2;
                            dtHoldKOTItem.Rows[index]["ST_Value"] =
                                Math.Round(
                                    calVAT2,
                                    2,
                                    MidpointRounding.ToEven);
                        }
                        else
                        {
                            // Outside the split mode, the "NT" marker and "0.00" are written as
                            // text into the same columns that hold numbers in the split mode.
                            dtHoldKOTItem.Rows[index]["VT"] = "NT";
                            dtHoldKOTItem.Rows[index]["VT_Value"] = "0.00";
                            dtHoldKOTItem.Rows[index]["ST"] = "NT";
                            dtHoldKOTItem.Rows[index]["ST_Value"] = "0.00";
                        }
                        // MRP, the cess rate, group, combo, category, kitchen, note, weight type
                        // and purchase fields are copied straight from the current item's fields.
                        dtHoldKOTItem.Rows[index]["MRP"] = getmrp;
                        dtHoldKOTItem.Rows[index]["CessPer"] = cessper;
                        dtHoldKOTItem.Rows[index]["CessAmt"] = Math.Round(
                            cessamt,
                            2, MidpointRounding.ToEven);
                        dtHoldKOTItem.Rows[index]["GroupCode"] = ig;
                        dtHoldKOTItem.Rows[index]["Combo"] = cmbtp;
                        dtHoldKOTItem.Rows[index]["ComboCode"] = combopckcode;
                        dtHoldKOTItem.Rows[index]["Category"] = ic;
                        dtHoldKOTItem.Rows[index]["OBKitchenCode"] = kitchencode;
                        dtHoldKOTItem.Rows[index]["OItemNote"] = itemnoteremark;
                        dtHoldKOTItem.Rows[index]["OWeightType"] = weighttype;
                        dtHoldKOTItem.Rows[index]["Pur_Cost"] = purcost;
                        dtHoldKOTItem.Rows[index]["Pur_GST"] = purtax;
                        // APur_Cost is the purchase cost with its purchase tax added. "NT" copies
                        // purcost as it is. Otherwise the first run of digits in purtax is the
                        // percentage, so a purcost of 100 with 12 as that run gives "112.00". A
                        // rate written as 12.5 is read as 12, since the match stops at the decimal
                        // point.
                        dtHoldKOTItem.Rows[index]["APur_Cost"] =
                            purtax.Equals("NT")
                            ? purcost
                            : (Convert.ToDouble(purcost) +
                               Convert.ToDouble(purcost) *
                               Convert.ToDouble(Regex.Match(purtax, @"\d+").Value) / 100)
                            .ToString(
                                      "0.00");
                        dtHoldKOTItem.Rows[index]["OBSelfDepreciation"] = selfdepreciation;
                    }
                    else if (getbilltype.Equals("O-Order"))
                    {
                        // The order branch writes the same columns as the hold branch, plus
                        // KOTQTY, the quantity still to be sent to the kitchen.
                        var dtOrderKOTItem = dgvITEM.DataSource as DataTable;
                        dtOrderKOTItem.NewRow();
                        // index again addresses the table directly, so the same range rule as the
                        // hold branch applies.
                        dtOrderKOTItem.Rows[index]["Item_Code"] = geticode;
                        if (string.IsNullOrEmpty(weighttype))
                        {
                            dtOrderKOTItem.Rows[index]["Item_Description"] = item;
                        }
                        else
                        {
                            dtOrderKOTItem.Rows[index]["Item_Description"] = item + "-@-" + weighttype;
                        }

                        if (stax == "Inclusive")
                        {
                            dtOrderKOTItem.Rows[index]["Rate"] = Math.Round((calTaxAmt + nontax) / gettotqty);
                        }
                        else
                        {
                            dtOrderKOTItem.Rows[index]["Rate"] = getrate;
                        }
                        dtOrderKOTItem.Rows[index]["Quantity"] = gettotqty;
                        if (stax == "Inclusive")
                        {
                            dtOrderKOTItem.Rows[index]["SubTotal"] = Math.Round(calTaxAmt + nontax,
                                2,
                                MidpointRounding.ToEven);
                        }
                        else
                        {
                            dtOrderKOTItem.Rows[index]["SubTotal"] = Math.Round(total, 2);
                        }
                        dtOrderKOTItem.Rows[index]["NetAmount"] = subvalue.ToString("0.00");
                        dtOrderKOTItem.Rows[index]["Discount_Percentage"] = discount1.ToString("0.00");
                        dtOrderKOTItem.Rows[index]["Discount"] = caldiscount.ToString("0.00");
                        dtOrderKOTItem.Rows[index]["VAT_Percentage"] = vat.ToString();
                        dtOrderKOTItem.Rows[index]["VAT"] =
                            Math.Round(calVAT, 2,
                                MidpointRounding.ToEven);
                        dtOrderKOTItem.Rows[index]["Taxable_Amt"] =
                            Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dtOrderKOTItem.Rows[index]["Tax_Code"] = taxcode;
                        dtOrderKOTItem.Rows[index]["NonTax_Amt"] = Math.Round(nontax, 2,
                            MidpointRounding.ToEven);
                        dtOrderKOTItem.Rows[index]["Type"] = "Billed";
                        dtOrderKOTItem.Rows[index]["Item_Rate"] = itemrateget;
                        if (taxon == "On Tax")
                        {
                            dtOrderKOTItem.Rows[index]["VT"] = vat1;
                            dtOrderKOTItem.Rows[index]["VT_Value"] = Math.Round(calVAT1, 2,
                                MidpointRounding.ToEven);
                            dtOrderKOTItem.Rows[index]["ST"] = vat2;
                            dtOrderKOTItem.Rows[index]["ST_Value"] = Math.Round(
                                calVAT2, 2,
                                MidpointRounding.ToEven);
                        }
                        else
                        {
                            dtOrderKOTItem.Rows[index]["VT"] = "NT";
                            dtOrderKOTItem.Rows[index]["VT_Value"] = "0.00";
                            dtOrderKOTItem.Rows[index]["ST"] = "NT";
                            dtOrderKOTItem.Rows[index]["ST_Value"] = "0.00";
                        }
                        dtOrderKOTItem.Rows[index]["MRP"] = getmrp;
                        // An edited order line marks its whole new quantity as pending for the
                        // kitchen, so a combo edited to a comboqty of 2 gets a KOTQTY of 2.
                        dtOrderKOTItem.Rows[index]["KOTQTY"] = gettotqty;
                        dtOrderKOTItem.Rows[index]["CessPer"] = cessper;
                        dtOrderKOTItem.Rows[index]["CessAmt"] = Math.Round(cessamt,
                            2,
                            MidpointRounding.ToEven);
                        dtOrderKOTItem.Rows[index]["GroupCode"] = ig;
                        dtOrderKOTItem.Rows[index]["Combo"] = cmbtp;
                        dtOrderKOTItem.Rows[index]["ComboCode"] = combopckcode;
                        dtOrderKOTItem.Rows[index]["Category"] = ic;
                        dtOrderKOTItem.Rows[index]["OBKitchenCode"] = kitchencode;
                        dtOrderKOTItem.Rows[index]["OItemNote"] = itemnoteremark;
                        dtOrderKOTItem.Rows[index]["OWeightType"] = weighttype;
                        dtOrderKOTItem.Rows[index]["Pur_Cost"] = purcost;
                        dtOrderKOTItem.Rows[index]["Pur_GST"] = purtax;
                        dtOrderKOTItem.Rows[index]["APur_Cost"] =
                            purtax.Equals("NT")
                            ? purcost
                            : (Convert.ToDouble(purcost) +
                               Convert.ToDouble(purcost) *
                               Convert.ToDouble(Regex.Match(purtax, @"\d+").Value) / 100)
                            .ToString(
                                      "0.00");
                        dtOrderKOTItem.Rows[index]["OBSelfDepreciation"] = selfdepreciation;
                    }
                    else
                    {
                        // The unbound edit writes from column 3 onward. It leaves columns 1 and 2,
                        // which the add path fills with geticode and the item description, as they
                        // were. The bound branches, by contrast, rewrite code and description.
                        rows = dgvITEM.Rows.Count - 1;
                        if (stax == "Inclusive")
                        {
                            // The inclusive unit rate uses the quantity chosen for the edit, so an
                            // edited combo of 2 with a base of 190 shows 95.
                            dgvITEM[3, index].Value = Math.Round((calTaxAmt + nontax) / gettotqty);
                        }
                        else
                        {
                            dgvITEM[3, index].Value = getrate;
                        }
                        dgvITEM[4, index].Value = gettotqty;
                        if (stax == "Inclusive")
                        {
                            dgvITEM[5, index].Value = Math.Round(calTaxAmt + nontax, 2,
                                MidpointRounding.ToEven);
                        }
                        else
                        {
                            // An extra price shows the undiscounted gross to two places, such as
                            // 200.00. Column 9 carries the net after discount and tax.
                            dgvITEM[5, index].Value = Math.Round(total, 2);
                        }
                        dgvITEM[9, index].Value = subvalue.ToString("0.00");
                        // discount3 was set to 0 above, so column 12 receives discount1 formatted
                        // to two places in either case, such as "10.00".
                        if (idisctype == "A - Amount")
                        {
                            if (discount3 == 0)
                            {
                                dgvITEM[12, index].Value = discount1.ToString("0.00");
                            }
                            else
                            {
                                dgvITEM[12, index].Value = discount1.ToString("0.00") + discount3.ToString("0.00");
                            }
                        }
                        else
                        {
                            dgvITEM[12, index].Value = discount1.ToString("0.00");
                        }
                        // Column 14 holds the discount amount and column 13 the VAT rate text,
                        // mirroring the Discount and VAT_Percentage fields of the bound branches.
                        dgvITEM[14, index].Value = caldiscount.ToString("0.00");
                        dgvITEM[13, index].Value = vat.ToString();
                        dgvITEM[15, index].Value = Math.Round(calVAT, 2,
                            MidpointRounding.ToEven);
                        // Column 16 gets the taxable base, which is 0 for a non-taxable item.
                        // Column 24 below gets the base moved into nontax.
                        dgvITEM[16, index].Value = Math.Round(calTaxAmt, 2,
                            MidpointRounding.ToEven);
                        dgvITEM[17, index].Value = taxcode;
                        dgvITEM[22, index].Value = "Billed";

                        dgvITEM[24, index].Value = Math.Round(
                            nontax,
                            2, MidpointRounding.ToEven);
                        dgvITEM[25, index].Value = round1;
                        dgvITEM[26, index].Value = itemrateget;
                        if (taxon == "On Tax")
                        {
                            // Here vat1 and vat2 are stored as numbers, while the unbound add path
                            // stores them as text through ToString.
                            dgvITEM[27, index].Value = vat1;
                            dgvITEM[28, index].Value = Math.Round(calVAT1, 2,
                                MidpointRounding.ToEven);
                            dgvITEM[29, index].Value = vat2;
                            dgvITEM[30, index].Value = Math.Round(calVAT2, 2,
                                MidpointRounding.ToEven);
                        }
                        else
                        {
                            // Outside the split mode, the VT and ST columns get the "NT" marker
                            // and "0.00" text.
                            dgvITEM[27, index].Value = "NT";
                            dgvITEM[28, index].Value = "0.00";
                            dgvITEM[29, index].Value = "NT";
                            dgvITEM[30, index].Value = "0.00";
                        }
                        dgvITEM[31, index].Value = getmrp;
                        // Column 32 matches KOTQTY in the bound order branch, so an edit sets it
                        // to the full new quantity.
                        dgvITEM[32, index].Value = gettotqty;
                        dgvITEM[33, index].Value = cessper;
                        dgvITEM[34, index].Value = Math.Round(cessamt, 2,
                            MidpointRounding.ToEven);
                        dgvITEM[35, index].Value = ig;
                        dgvITEM[36, index].Value = cmbtp;
                        dgvITEM[37, index].Value = combopckcode;
                        dgvITEM[44, index].Value = ic;
                        dgvITEM[45, index].Value = kitchencode;
                        dgvITEM[46, index].Value = itemnoteremark;
                        dgvITEM[47, index].Value = weighttype;
                        dgvITEM[48, index].Value = purcost;
                        dgvITEM[49, index].Value = purtax;
                        // Column 50 gets the tax-added purchase cost by the same rule as
                        // APur_Cost: the first digit run in purtax is the percentage, unless
                        // purtax is "NT".
                        dgvITEM[50, index].Value = purtax.Equals("NT")
                            ? purcost
                            : (Convert.ToDouble(purcost) +
                               Convert.ToDouble(purcost) *
                               Convert.ToDouble(Regex.Match(purtax, @"\d+").Value) / 100)
                            .ToString(
                                      "0.00");
                        dgvITEM[51, index].Value = selfdepreciation;
                    }

                    // Serial numbers in column 0 are rewritten as 1..N in grid order, so editing a
                    // row keeps the numbering continuous.
                    count = 1;
                    // The loop walks every grid row, so the numbering covers all lines in display
                    // order, whatever the bill type.
                    for (int i = 0; i < dgvITEM.Rows.Count; i++)
                    {
                        dgvITEM.Rows[i].Cells[0].Value = count.ToString();
                        count = (count + 1);
                        // Inside the loop, getsno ends at N + 1 for N rows. The Max step below
                        // recomputes the same N + 1 from the renumbered cells.
                        getsno = count.ToString();
                    }

                    // The next serial number is the largest column-0 value plus one. Every row's
                    // cell 0 must convert to an integer, or the call throws and is reported by the
                    // catch.
                    kitindex = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                    // Convert.ToInt32 of a null cell gives 0, so an empty column-0 cell does not
                    // raise the maximum. kitindex++ then gives the serial for the next added line.
                    kitindex++;
                    getsno = kitindex.ToString();
                }
                else if (rowIndex == -1)
                {
                    // A new line starts at comboqty for a combo, or 1 otherwise.
                    if (cmbtp == "Y")
                        quantity = comboqty;
                    else
                        quantity = 1;

                    // Unlike the other two paths, this path puts the quantity in the form field
                    // quantity, so it stays set after the call.
                    rate =
                        Convert.ToDouble(getrate);
                    // total is rate times quantity, for example 50 × 2 = 100 for a combo whose
                    // comboqty is 2.
                    total = Convert.ToDouble(rate * quantity);

                    // The discount steps repeat the edit path. For example, a total of 100 at 10%
                    // gives a caldiscount of 10, and discount3 adds nothing.
                    discount1 = Convert.ToDouble(getcaldisc);
                    discount3 = 0;
                    caldiscount = 0;
                    //Caluculation For Discount
                    caldiscount1 = Convert.ToDouble((total * discount1) / 100);
                    caldiscount2 = Convert.ToDouble(total - caldiscount1);
                    caldiscount = (Convert.ToDouble((caldiscount2 * discount3) / 100)) + caldiscount1;
                    gettt = 0;
                    calTaxAmt = 0;
                    nontax = 0;
                    calVAT = 0;
                    // The tax rules below repeat the edit path line for line. A change to one mode
                    // must be made in all three paths to keep edited, added and incremented lines
                    // priced alike.
                    if (cumtype == "Percentage")
                    {
                        if (taxon == "On Value")
                        {
                            if (stax == "Extra")
                            {
                                calTaxAmt = total;
                                calVAT = (total * vat) / 100;
                                cessamt = (total * cessper) / 100;
                            }
                            if (stax == "Inclusive")
                            {
                                // With cess, the divisor grows by cessper too. For example, a
                                // total of 110 with no discount, vat 5 and cess 5 gives a base of
                                // 100, VAT 5 and cess 5, so the net amount is 110 again.
                                calTaxAmt = (((total - caldiscount) / ((100 + vat) + (cessper))) * 100);
                                calVAT = (calTaxAmt * vat) / 100;
                                cessamt = (calTaxAmt * cessper) / 100;
                            }
                        }
                        if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                // The extra base here is the discounted total, unlike the "On
                                // Value" case above, which taxes the full total.
                                calTaxAmt = total - caldiscount;
                                calVAT = (calTaxAmt * vat) / 100;
                                cessamt = (calTaxAmt * cessper) / 100;
                            }
                            if (stax == "Inclusive")
                            {
                                gettt = total -
                                        caldiscount;
                                calTaxAmt = gettt /
                                            (100 + vat + cessper) * 100;
                                calVAT = (calTaxAmt * vat) / 100;
                                cessamt = (calTaxAmt * cessper) / 100;
                            }
                        }
                        if (taxon == "On Tax")
                        {
                            if (taxon1 == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    // Each half is rounded on its own before the two are summed.
                                    // For example, a total of 99.99 with two 2.5 halves gives
                                    // 2.49975 each, which round to 2.50, so calVAT is 5.00.
                                    calVAT1 = calTaxAmt * vat1 / 100;
                                    calVAT2 = calTaxAmt * vat2 / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) +
                                             Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    calTaxAmt = (total - caldiscount) /
                                                (100 + vat + cessper) * 100;
                                    calVAT1 = (calTaxAmt * vat1) / 100;
                                    calVAT2 = (calTaxAmt * vat2) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) +
                                             Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                            }
                            if (taxon1 ==
                                "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total -
                                                caldiscount;
                                    calVAT1 = (calTaxAmt * vat1) / 100;
                                    calVAT2 = (calTaxAmt * vat2) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                    calVAT =
                                        Math.Round(calVAT1, 2, MidpointRounding.ToEven) +
                                        Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = total -
                                            caldiscount;
                                    calTaxAmt =
                                        gettt / (100 + vat + cessper) * 100;
                                    calVAT1 = (calTaxAmt * vat1) / 100;
                                    calVAT2 = (calTaxAmt * vat2) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                    // The taxable amount is reset to the rounded gross less the
                                    // rounded VT, ST and cess, so the stored parts sum exactly to
                                    // the line gross. For example, a gettt of 100 with two 2.5
                                    // halves gives 2.38 + 2.38 and a taxable amount of 95.24.
                                    calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) -
                                                (Math.Round(
                                                     calVAT1,
                                                     2,
                                                     MidpointRounding.ToEven) +
                                                 Math.Round(calVAT2, 2, MidpointRounding.ToEven) +
                                                 Math.Round(cessamt, 2, MidpointRounding.ToEven));
                                    calVAT =
                                        Math.Round(calVAT1, 2, MidpointRounding.ToEven) +
                                        Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                            }
                        }
                    }

                    if (stax == "Inclusive")
                    {
                        value =
                            calTaxAmt + calVAT + cessamt;
                        subvalue1 =
                            value.ToString("0.00");
                    }
                    else
                    {
                        // For an extra price in the discounted mode, a total of 100 with a
                        // discount of 10 and VAT at 5% on 90 gives a net of 94.50.
                        value = total - caldiscount + calVAT + cessamt;
                        subvalue1 =
                            value.ToString("0.00");
                    }
                    // The string is parsed back with the same current culture that formatted it,
                    // so subvalue equals value rounded to two places. For example, 189.004 becomes
                    // 189.00.
                    subvalue = Convert.ToDouble(subvalue1);

                    // The non-taxable swap happens after the net amount is fixed. NetAmount is
                    // therefore the same for a taxable and a non-taxable line with the same
                    // figures.
                    if (Structaxtype.Equals("T-Taxable"))
                    {
                        nontax = 0;
                    }
                    if (Structaxtype.Equals("N-NonTaxable"))
                    {
                        nontax = calTaxAmt;
                        calTaxAmt = 0;
                    }

                    // The hold add builds the row with NewRow and adds it to the table only at the
                    // end. A failure partway through leaves the table without a half-filled row.
                    if (getbilltype.Equals("Hold"))
                    {
                        var dtHoldKOTItem = dgvITEM.DataSource as DataTable;
                        // The new row takes getsno as its S_No, which the previous call left at
                        // the highest serial number plus one.
                        var drrow = dtHoldKOTItem.NewRow();
                        drrow["S_No"] = getsno;
                        drrow["Item_Code"] = geticode;
                        if (string.IsNullOrEmpty(weighttype))
                        {
                            drrow["Item_Description"] = item;
                        }
                        else
                        {
                            drrow["Item_Description"] = item + "-@-" + weighttype;
                        }

                        if (stax == "Inclusive")
                        {
                            // Rounding without a digit count gives a whole number. For example, a
                            // base of 100 for 3 units is 33.33 and is stored as 33, while SubTotal
                            // keeps 100.00, so Rate × Quantity can differ from SubTotal.
                            drrow["Rate"] = Math.Round((calTaxAmt + nontax) / quantity);
                        }
                        else
                        {
                            drrow["Rate"] = getrate;
                        }
                        drrow["Quantity"] = quantity;
                        if (stax == "Inclusive")
                        {
                            drrow["SubTotal"] = Math.Round(calTaxAmt + nontax, 2,
                                MidpointRounding.ToEven);
                        }
                        else
                        {
                            drrow["SubTotal"] = Math.Round(total, 2);
                        }
                        drrow["NetAmount"] = subvalue.ToString("0.00");
                        drrow["Discount_Percentage"] = discount1.ToString("0.00");
                        drrow["Discount"] = caldiscount.ToString("0.00");
                        drrow["VAT_Percentage"] = vat.ToString();
                        drrow["VAT"] = Math.Round(calVAT, 2,
                            MidpointRounding.ToEven);

                        drrow["Taxable_Amt"] = Math.Round(
                            calTaxAmt,
                            2, MidpointRounding.ToEven);
                        drrow["Tax_Code"] = taxcode;
                        drrow["Type"] = "Billed";
                        drrow["NonTax_Amt"] = Math.Round(
                            nontax,
                            2,
                            MidpointRounding.ToEven);
                        drrow["Item_Rate"] = itemrateget;
                        if (taxon == "On Tax")
                        {
                            drrow["VT"] = vat1;
                            drrow["VT_Value"] = Math.Round(
                                calVAT1, 2,
                                MidpointRounding.ToEven);
                            drrow["ST"] = vat2;
                            drrow["ST_Value"] =
                                Math.Round(
                                    calVAT2,
                                    2,
                                    MidpointRounding.ToEven);
                        }
                        else
                        {
                            drrow["VT"] = "NT";
                            drrow["VT_Value"] = "0.00";
                            drrow["ST"] = "NT";
                            drrow["ST_Value"] = "0.00";
                        }
                        drrow["MRP"] = getmrp;
                        drrow["CessPer"] = cessper;
                        drrow["CessAmt"] = Math.Round(
                            cessamt,
                            2, MidpointRounding.ToEven);
                        drrow["GroupCode"] = ig;
                        drrow["Combo"] = cmbtp;
                        drrow["ComboCode"] = combopckcode;
                        drrow["Category"] = ic;
                        drrow["OBKitchenCode"] = kitchencode;
                        drrow["OItemNote"] = itemnoteremark;
                        drrow["OWeightType"] = weighttype;
                        drrow["Pur_Cost"] = purcost;
                        drrow["Pur_GST"] = purtax;
                        drrow["APur_Cost"] =
                            purtax.Equals("NT")
                            ? purcost
                            : (Convert.ToDouble(purcost) +
                               Convert.ToDouble(purcost) *
                               Convert.ToDouble(Regex.Match(purtax, @"\d+").Value) / 100)
                            .ToString(
                                      "0.00");
                        drrow["OBSelfDepreciation"] = selfdepreciation;

                        // Rows.Add attaches the filled row to the table bound to dgvITEM, which is
                        // what makes the new line show in the grid.
                        dtHoldKOTItem.Rows.Add(drrow);
                    }
                    else if (getbilltype.Equals("O-Order"))
                    {
                        var dtOrderKOTItem = dgvITEM.DataSource as DataTable;
                        // As with the hold add, the row exists only in memory until Rows.Add at
                        // the end of this branch.
                        var dr = dtOrderKOTItem.NewRow();
                        // The order row takes the same pending serial getsno that a hold row
                        // would.
                        dr["S_No"] = getsno;
                        dr["Item_Code"] = geticode;
                        if (string.IsNullOrEmpty(weighttype))
                        {
                            dr["Item_Description"] = item;
                        }
                        else
                        {
                            dr["Item_Description"] = item + "-@-" + weighttype;
                        }

                        if (stax == "Inclusive")
                        {
                            dr["Rate"] = Math.Round((calTaxAmt + nontax) / quantity);
                        }
                        else
                        {
                            dr["Rate"] = getrate;
                        }
                        dr["Quantity"] = quantity;
                        if (stax == "Inclusive")
                        {
                            dr["SubTotal"] = Math.Round(calTaxAmt + nontax,
                                2,
                                MidpointRounding.ToEven);
                        }
                        else
                        {
                            dr["SubTotal"] = Math.Round(total, 2);
                        }
                        dr["NetAmount"] = subvalue.ToString("0.00");
                        dr["Discount_Percentage"] = discount1.ToString("0.00");
                        dr["Discount"] = caldiscount.ToString("0.00");
                        dr["VAT_Percentage"] = vat.ToString();
                        dr["VAT"] =
                            Math.Round(calVAT, 2,
                                MidpointRounding.ToEven);

                        dr["Taxable_Amt"] =
                            Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dr["Tax_Code"] = taxcode;
                        dr["Type"] = "Billed";
                        dr["NonTax_Amt"] = Math.Round(nontax, 2,
                            MidpointRounding.ToEven);
                        dr["Item_Rate"] = itemrateget;
                        if (taxon == "On Tax")
                        {
                            dr["VT"] = vat1;
                            dr["VT_Value"] = Math.Round(calVAT1, 2,
                                MidpointRounding.ToEven);
                            dr["ST"] = vat2;
                            dr["ST_Value"] = Math.Round(
                                calVAT2, 2,
                                MidpointRounding.ToEven);
                        }
                        else
                        {
                            dr["VT"] = "NT";
                            dr["VT_Value"] = "0.00";
                            dr["ST"] = "NT";
                            dr["ST_Value"] = "0.00";
                        }
                        dr["MRP"] = getmrp;
                        // A freshly added order line always starts with one unit pending for the
                        // kitchen. An edited order line instead sets KOTQTY to its full quantity.
                        dr["KOTQTY"] = "1";
                        dr["CessPer"] = cessper;
                        dr["CessAmt"] = Math.Round(cessamt,
                            2,
                            MidpointRounding.ToEven);
                        dr["GroupCode"] = ig;
                        dr["Combo"] = cmbtp;
                        dr["ComboCode"] = combopckcode;
                        dr["Category"] = ic;
                        dr["OBKitchenCode"] = kitchencode;
                        dr["OItemNote"] = itemnoteremark;
                        dr["OWeightType"] = weighttype;
                        dr["Pur_Cost"] = purcost;
                        dr["Pur_GST"] = purtax;
                        dr["APur_Cost"] =
                            purtax.Equals("NT")
                            ? purcost
                            : (Convert.ToDouble(purcost) +
                               Convert.ToDouble(purcost) *
                               Convert.ToDouble(Regex.Match(purtax, @"\d+").Value) / 100)
                            .ToString(
                                      "0.00");
                        dr["OBSelfDepreciation"] = selfdepreciation;

                        dtOrderKOTItem.Rows.Add(dr);
                    }
                    else
                    {
                        // For an unbound grid, a blank row is appended first, and the last index
                        // is then filled cell by cell.
                        dgvITEM.Rows.Add();
                        rows = dgvITEM.Rows.Count - 1;
                        // Column 0 gets getsno, the serial left by the previous call. The serial
                        // numbers of the other rows are not touched in this path.
                        dgvITEM[0, rows].Value = getsno;
                        dgvITEM[1, rows].Value = geticode;
                        if (string.IsNullOrEmpty(weighttype))
                        {
                            dgvITEM[2, rows].Value = item;
                        }
                        else
                        {
                            dgvITEM[2, rows].Value = item + "-@-" + weighttype;
                        }
                        if (stax == "Inclusive")
                        {
                            dgvITEM[3, rows].Value = Math.Round((calTaxAmt + nontax) / quantity);
                        }
                        else
                        {
                            dgvITEM[3, rows].Value = getrate;
                        }
                        dgvITEM[4, rows].Value = quantity;
                        if (stax == "Inclusive")
                        {
                            dgvITEM[5, rows].Value = Math.Round(calTaxAmt + nontax, 2,
                                MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvITEM[5, rows].Value = Math.Round(total, 2);
                        }
                        dgvITEM[9, rows].Value = subvalue.ToString("0.00");
                        // With discount3 at 0, column 12 again holds discount1 to two places,
                        // exactly as in the edit path.
                        if (idisctype == "A - Amount")
                        {
                            if (discount3 == 0)
                            {
                                dgvITEM[12, rows].Value = discount1.ToString("0.00");
                            }
                            else
                            {
                                dgvITEM[12, rows].Value = discount1.ToString("0.00") + discount3.ToString("0.00");
                            }
                        }
                        else
                        {
                            dgvITEM[12, rows].Value = discount1.ToString("0.00");
                        }
                        // Columns 13 and 14 get the VAT rate text and the discount amount, the
                        // same cells the edit path fills.
                        dgvITEM[13, rows].Value = vat.ToString();
                        dgvITEM[14, rows].Value = caldiscount.ToString("0.00");
                        dgvITEM[15, rows].Value = Math.Round(calVAT, 2,
                            MidpointRounding.ToEven);
                        dgvITEM[16, rows].Value = Math.Round(calTaxAmt, 2,
                            MidpointRounding.ToEven);
                        dgvITEM[17, rows].Value = taxcode;
                        dgvITEM[22, rows].Value = "Billed";

                        dgvITEM[24, rows].Value = Math.Round(
                            nontax,
                            2, MidpointRounding.ToEven);
                        dgvITEM[25, rows].Value = getroundValue;
                        dgvITEM[26, rows].Value = itemrateget;
                        if (taxon == "On Tax")
                        {
                            // vat1 and vat2 go in as text here, while the edit and increment paths
                            // store the numbers themselves.
                            dgvITEM[27, rows].Value = vat1.ToString();
                            dgvITEM[28, rows].Value = Math.Round(calVAT1, 2,
                                MidpointRounding.ToEven);
                            dgvITEM[29, rows].Value = vat2.ToString();
                            dgvITEM[30, rows].Value = Math.Round(calVAT2, 2,
                                MidpointRounding.ToEven);
                        }
                        else
                        {
                            dgvITEM[27, rows].Value = "NT";
                            dgvITEM[28, rows].Value = "0.00";
                            dgvITEM[29, rows].Value = "NT";
                            dgvITEM[30, rows].Value = "0.00";
                        }
                        dgvITEM[31, rows].Value = getmrp;
                        // Column 32 starts at the full quantity of the new line, the same value as
                        // column 4.
                        dgvITEM[32, rows].Value = quantity;
                        dgvITEM[33, rows].Value = cessper;
                        dgvITEM[34, rows].Value = Math.Round(cessamt, 2,
                            MidpointRounding.ToEven);
                        dgvITEM[35, rows].Value = ig;
                        dgvITEM[36, rows].Value = cmbtp;
                        dgvITEM[37, rows].Value = combopckcode;
                        dgvITEM[44, rows].Value = ic;
                        dgvITEM[45, rows].Value = kitchencode;
                        dgvITEM[46, rows].Value = itemnoteremark;
                        dgvITEM[47, rows].Value = weighttype;
                        dgvITEM[48, rows].Value = purcost;
                        dgvITEM[49, rows].Value = purtax;
                        dgvITEM[50, rows].Value = purtax.Equals("NT")
                            ? purcost
                            : (Convert.ToDouble(purcost) +
                               Convert.ToDouble(purcost) *
                               Convert.ToDouble(Regex.Match(purtax, @"\d+").Value) / 100)
                            .ToString(
                                      "0.00");
                        dgvITEM[51, rows].Value = selfdepreciation;
                    }

                    // After the new row is added, getsno moves to one past the highest serial
                    // number, ready for the next added line.
                    kitindex = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                    // This path does not renumber column 0. Any gap in the serials stays until the
                    // next edit or increment renumbers the grid.
                    kitindex++;
                    getsno = kitindex.ToString();
                }
                else
                {
                    // The existing quantity quan grows by comboqty for a combo, or by 1 otherwise.
                    // The whole line is then repriced on the new total quantity.
                    double gettotqty;
                    // quan is the row's quantity as it was before this call. For example, with
                    // quan 2 and a comboqty of 2, the combo line grows to 4 units.
                    if (cmbtp == "Y")
                        gettotqty = quan + comboqty;
                    else
                        gettotqty = quan + 1;

                    // A blank pending kitchen quantity counts as zero, so only a non-empty gkqty
                    // is parsed. Text that is not a number throws and is reported by the general
                    // catch.
                    if (string.IsNullOrEmpty(gkqty))
                        gkotqty = 0;
                    else
                        gkotqty = Convert.ToDouble(gkqty);

                    // This is the quantity still to be sent to the kitchen: the amount just added
                    // plus whatever was pending before. For example, with quan 2 and one unit
                    // added, gettotqty is 3; with gkqty "1", kotqty is 3 - 2 + 1 = 2.
                    double kotqty = gettotqty - quan + gkotqty;

                    // This path writes only to grid cells by column number and does not check
                    // getbilltype. Hold and order bills are therefore updated through the same
                    // cells as an unbound grid.
                    rate =
                        Convert.ToDouble(getrate);
                    // The total is recomputed on the full new quantity, not by adding one unit's
                    // price. For example, a rate of 50 with a gettotqty of 3 gives 150, and a 10%
                    // discount on it gives 15.
                    total = (rate) * gettotqty;

                    discount1 = Convert.ToDouble(getcaldisc);
                    discount3 = 0;
                    caldiscount = 0;
                    //Caluculation For Discount
                    caldiscount1 = Convert.ToDouble((total * discount1) / 100);
                    caldiscount2 =
                        Convert.ToDouble(total - caldiscount1);
                    caldiscount = (Convert.ToDouble((caldiscount2 * discount3) / 100)) + caldiscount1;

                    // The results are cleared here, as in the other paths, before the tax modes
                    // run.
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
                                calVAT = (total * vat) / 100;
                                cessamt = (total * cessper) / 100;
                            }
                            // The inclusive back-out works on the whole line. For example, a gross
                            // of 315 for 3 units at vat 5 with no discount gives a base of 300 and
                            // VAT of 15.
                            if (stax == "Inclusive" && stax == "Inclusive")
                            {
                                calTaxAmt = (((total - caldiscount) / ((100 + vat) + (cessper))) * 100);
                                calVAT = (calTaxAmt * vat) / 100;
                                cessamt = (calTaxAmt * cessper) / 100;
                            }
                        }
                        if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                calTaxAmt = total -
                                            caldiscount;
                                calVAT = (calTaxAmt * vat) / 100;
                                cessamt = (calTaxAmt * cessper) / 100;
                            }
                            if (stax == "Inclusive")
                            {
                                gettt =
                                    total - caldiscount;
                                calTaxAmt =
                                    gettt / (100 + vat + cessper) * 100;
                                calVAT = (calTaxAmt * vat) / 100;
                                cessamt = (calTaxAmt * cessper) / 100;
                            }
                        }
                        if (taxon == "On Tax")
                        {
                            if (taxon1 == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT1 = (calTaxAmt * vat1) / 100;
                                    calVAT2 = (calTaxAmt * vat2) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) +
                                             Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax ==
                                    "Inclusive")
                                {
                                    calTaxAmt = (((total - caldiscount) / ((100 + vat) + (cessper))) * 100);
                                    calVAT1 = (calTaxAmt * vat1) / 100;
                                    calVAT2 = (calTaxAmt * vat2) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) +
                                             Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                            }
                            if (taxon1 ==
                                "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt =
                                        total -
                                        caldiscount;
                                    calVAT1 = (calTaxAmt * vat1) / 100;
                                    calVAT2 = (calTaxAmt * vat2) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                    calVAT =
                                        Math.Round(calVAT1, 2, MidpointRounding.ToEven) +
                                        Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt =
                                        total -
                                        caldiscount;
                                    calTaxAmt =
                                        gettt / (100 + vat + cessper) *
                                        100;
                                    calVAT1 =
                                        (calTaxAmt * vat1) / 100;
                                    calVAT2 =
                                        (calTaxAmt * vat2) / 100;
                                    cessamt =
                                        (calTaxAmt * cessper) / 100;
                                    // As in the other branches, the taxable amount is recomputed
                                    // from the rounded gross minus the rounded tax parts, so the
                                    // stored pieces reconcile to the cent with the discounted
                                    // gross.
                                    calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) -
                                                (Math.Round(
                                                     calVAT1,
                                                     2,
                                                     MidpointRounding.
                                                     ToEven) +
                                                 Math.Round(calVAT2, 2, MidpointRounding.ToEven) +
                                                 Math.Round(cessamt, 2,
                                                     MidpointRounding.ToEven));
                                    calVAT =
                                        Math.Round(calVAT1, 2, MidpointRounding.ToEven) +
                                        Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }
                            }
                        }
                    }
                    // The net amount is formed the same way as in the other paths, here over the
                    // whole accumulated quantity.
                    if (stax == "Inclusive")
                    {
                        value =
                            calTaxAmt + calVAT + cessamt;
                        subvalue1 = value.ToString("0.00");
                    }
                    else
                    {
                        value = total - caldiscount + calVAT + cessamt;
                        subvalue1 = value.ToString("0.00");
                    }
                    subvalue = Convert.ToDouble(subvalue1);

                    if (Structaxtype.Equals("T-Taxable"))
                    {
                        nontax = 0;
                    }
                    if (Structaxtype.Equals("N-NonTaxable"))
                    {
                        nontax = calTaxAmt;
                        calTaxAmt = 0;
                    }
                    // rows is refreshed as in the other paths. The cells below are addressed by
                    // rowIndex, the row being increased.
                    rows = dgvITEM.Rows.Count - 1;
                    if (stax == "Inclusive")
                    {
                        // The unit rate comes from the base for the whole line. For example, a
                        // base of 300 for 3 units gives 100.
                        dgvITEM[3, rowIndex].Value = Math.Round((calTaxAmt + nontax) / gettotqty);
                    }
                    else
                    {
                        dgvITEM[3, rowIndex].Value = getrate;
                    }
                    // The full accumulated quantity is written back, and the price columns above
                    // are recomputed from it.
                    dgvITEM[4, rowIndex].Value = gettotqty;
                    if (stax == "Inclusive")
                    {
                        dgvITEM[5, rowIndex].Value = Math.Round(calTaxAmt + nontax, 2,
                            MidpointRounding.ToEven);
                    }
                    else
                    {
                        dgvITEM[5, rowIndex].Value = Math.Round(total, 2);
                    }

                    // Column 9 gets the two-decimal net amount of the whole line, not just of the
                    // units added.
                    dgvITEM[9, rowIndex].Value = subvalue.ToString("0.00");
                    if (idisctype == "A - Amount")
                    {
                        if (discount3 == 0)
                        {
                            dgvITEM[12, rowIndex].Value = discount1.ToString("0.00");
                        }
                        else
                        {
                            dgvITEM[12, rowIndex].Value = discount1.ToString("0.00") + discount3.ToString("0.00");
                        }
                    }
                    else
                    {
                        dgvITEM[12, rowIndex].Value = discount1.ToString("0.00");
                    }
                    dgvITEM[14, rowIndex].Value = caldiscount.ToString("0.00");
                    dgvITEM[13, rowIndex].Value = vat.ToString();
                    dgvITEM[15, rowIndex].Value = Math.Round(calVAT, 2,
                        MidpointRounding.ToEven);
                    dgvITEM[16, rowIndex].Value = Math.Round(calTaxAmt,
                        2,
                        MidpointRounding.ToEven);
                    dgvITEM[17, rowIndex].Value =
                        taxcode;
                    dgvITEM[22, rowIndex].Value = "Billed";

                    dgvITEM[24, rowIndex].Value = Math.Round(
                                  nontax,
                                  2, MidpointRounding.ToEven);
                    dgvITEM[25, rowIndex].Value = round1;
                    dgvITEM[26,
                            rowIndex].Value = itemrateget;
                    if (taxon == "On Tax")
                    {
                        // vat1 and vat2 are stored as numbers here, as in the edit path.
                        dgvITEM[27, rowIndex].Value = vat1;
                        dgvITEM[28, rowIndex].Value =
                                    Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvITEM[29, rowIndex].Value = vat2;
                        dgvITEM[30, rowIndex].Value = Math.Round(calVAT2,
                                         2, MidpointRounding.ToEven);
                    }
                    else
                    {
                        dgvITEM[27,
                                     rowIndex].Value = "NT";
                        dgvITEM[28, rowIndex].Value = "0.00";
                        dgvITEM[29, rowIndex].Value = "NT";
                        dgvITEM[30, rowIndex].Value = "0.00";
                    }

                    dgvITEM[31, rowIndex].Value = getmrp;
                    // Column 32 receives the pending kitchen quantity, not the line quantity.
                    dgvITEM[32, rowIndex].Value = kotqty;
                    dgvITEM[33, rowIndex].Value = cessper;
                    dgvITEM[34, rowIndex].Value = Math.Round(cessamt, 2,
                                                         MidpointRounding.ToEven);
                    dgvITEM[35, rowIndex].Value = ig;
                    dgvITEM[36, rowIndex].Value = cmbtp;
                    dgvITEM[37, rowIndex].Value = combopckcode;
                    dgvITEM[44, rowIndex].Value = ic;
                    dgvITEM[45, rowIndex].Value = kitchencode;
                    dgvITEM[46, rowIndex].Value = itemnoteremark;
                    dgvITEM[47, rowIndex].Value = weighttype;
                    dgvITEM[48, rowIndex].Value = purcost;
                    dgvITEM[49, rowIndex].Value = purtax;
                    // The purchase cost columns are refreshed from the current item fields, using
                    // the same tax-added rule as the other paths.
                    dgvITEM[50, rowIndex].Value = purtax.Equals("NT")
                                                     ? purcost
                                                     : (Convert.ToDouble(purcost) +
                                                      Convert.ToDouble(purcost) *
                                                      Convert.ToDouble(Regex.Match(purtax, @"\d+").Value) / 100)
                                                    .ToString("0.00");
                    dgvITEM[51, rowIndex].Value = selfdepreciation;

                    // After the increment, the serials in column 0 are rewritten as 1..N so the
                    // grid keeps continuous numbering.
                    count = 1;
                    for (int i = 0;
                         i < dgvITEM.Rows.Count; i++)
                    {
                        dgvITEM.Rows[i].Cells[0].Value = count.ToString();
                        count = (count + 1);
                        getsno = count.ToString();
                    }

                    // The maximum is read from the renumbered cells, so with N rows it is N and
                    // getsno becomes N + 1.
                    kitindex = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                    kitindex++;
                    getsno = kitindex.ToString();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Errors are shown and not rethrown. Any fields written before the failure stay in
                // the grid or table.
                MessageBox.Show(ex.Message, "ERROR 7000", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 7004", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                // The connection is closed whether the calculation completed or threw.
                con.Close();
            }
        }

        #endregion
    }
}
