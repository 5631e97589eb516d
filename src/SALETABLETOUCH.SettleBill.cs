/*
 * Settles an open table bill in one pass. GetPMODE copies the caller's customer, coupon and point
 * values into form fields and runs the discount, point and bill-number helpers. It then turns the
 * chosen settlement mode into one amount per payment column and checks the POS code, bill number
 * and item grid. Next it writes each grid row with its stock and bill-of-materials calls, then the
 * bill header, receivable, day book and bank records, and closes the matching orders and table
 * timer. It ends by printing or sending messages and resetting the form. Every command built here
 * reuses the form's shared con and cmd, opening con before each call and closing it after.
 */
#region NameSpace

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Management;
using System.Windows.Forms;

#endregion

namespace POS
{
    public partial class SALETABLETOUCH : Form
    {
        public void GetPMODE(string invoiceType, string ordertype, string getdate, string gsettmode, string lcardno, string cardno, string chequeno, string gcash, string gcbcard,
        string gbtransfer, string gcheque, string glcard, string gpaytm, string gupi, string ggpay, string gphonepe, string gzomato, string gswiggy, string gcredit, string gccode, string gcname,
        string gcntno, string tenderamt, string balanceamt, string cTOKEN, double ccurrpoint, string ctotalpoint, double cgetpntdisc, string cpdiscount, double ccalpointamt,
        double ccalpoint, string deliverypersoncode, string deliveryperson, string dpmobileno, string dccardname, string actamt, string coucode, string couamt, double cgetcoudisc, string pnttype,
        string gpoint, string gpdiscount, string gupoint, string gdamt, string gcusttype, string gcustsms, string gvalidmember, string servicechargeper, string servicechargeamt, string servicechargeroundoff, string billremark)
        {
            // These fields carry the caller's values to later steps of this method. getbilldate
            // feeds every date parameter except the billing and table times, gcoucode and gcouamt
            // feed the coupon columns, validmember and pointtype feed the point columns, getcname
            // and getcntno feed the bank record and messages, and sendcustsms feeds the message
            // switch. They are assigned before addCUSTDISC, POINTCALCULATE and gBILLNO run, so any
            // of those helpers that read these fields see this bill's values and not the previous
            // bill's.
            getbilldate = getdate;
            billcustcode = gccode;
            gcoucode = coucode;
            gcouamt = couamt;
            gactamt = actamt;
            validmember = gvalidmember;
            getpntdisc = cgetpntdisc;
            getcoudisc = cgetcoudisc;
            pointtype = pnttype;
            point = gpoint;
            pdiscount = gpdiscount;
            upoint = gupoint;
            damt = gdamt;
            custtype = gcusttype;
            getcname = gcname;
            getcntno = gcntno;
            sendcustsms = gcustsms;
            // Discount, points and bill number run in this order and before any validation below.
            // gBILLNO has therefore already run even when a later check returns early without
            // saving anything.
            addCUSTDISC();
            POINTCALCULATE();
            gBILLNO();
            // admbillno keeps the trimmed text that txtBillNo holds once gBILLNO has run. The
            // amount messages at the end send admbillno, while every database call rereads
            // txtBillNo directly.
            admbillno = txtBillNo.Text.Trim();

            #region  SETTLEMENT MODE

            // setttype is the fixed value "Bill" for every mode and goes to @Sett_Type in both the
            // row and header inserts. The chain below compares gsettmode ignoring case, so "cash"
            // and "CASH" both take the Cash branch, while settmode keeps the caller's spelling.
            // Every branch writes all eighteen payment fields, so no amount carries over from an
            // earlier bill. txtNAmount and servicechargeamt are parsed here, outside the try
            // block, so non-numeric text throws a FormatException out of the method.
            setttype = "Bill";
            // Cash is the only branch that gives bchand1 a nonzero value; every other branch sets
            // it to "0.00". cashpayment takes gcash exactly as given, so it can differ from the
            // computed total held in bchand1 and settamount.
            if (gsettmode.Equals("Cash", StringComparison.InvariantCultureIgnoreCase))
            {
                billstatus = "Paid";
                settmode = gsettmode;
                cashpayment = gcash;
                // Worked example: txtNAmount "500.00" and servicechargeamt "25.00" add to 525,
                // which the "0.00" format turns into "525.00".
                bchand1 = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                ccredit = "0.00";
                custcredit = "0.00";
                cheque = "0.00";
                tranamt = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                paytm = "0.00";
                upi = "0.00";
                gpay = "0.00";
                phonepe = "0.00";
                zomato = "0.00";
                swiggy = "0.00";
                settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");

            }

            else if (gsettmode.Equals("Cheque", StringComparison.InvariantCultureIgnoreCase))
            {
                // cheque takes gcheque as passed in, not the computed total. The header, day book
                // and bank record therefore carry the caller's cheque amount, while settamount
                // still holds the computed total.
                billstatus = "Paid";
                settmode = gsettmode;
                cheque = gcheque;
                settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                bchand1 = "0.00";
                cashpayment = "0.00";
                custcredit = "0.00";
                ccredit = "0.00";
                tranamt = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                paytm = "0.00";
                upi = "0.00";
                gpay = "0.00";
                phonepe = "0.00";
                zomato = "0.00";
                swiggy = "0.00";
            }
            else if (gsettmode.Equals("Credit/Debit Card", StringComparison.InvariantCultureIgnoreCase))
            {
                // ccredit takes gcbcard as passed in. Later, this mode name alone is enough to
                // write the bank record, whatever the card amount is.
                billstatus = "Paid";
                settmode = gsettmode;
                ccredit = gcbcard;
                settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                bchand1 = "0.00";
                cashpayment = "0.00";
                custcredit = "0.00";
                cheque = "0.00";
                tranamt = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                paytm = "0.00";
                upi = "0.00";
                gpay = "0.00";
                phonepe = "0.00";
                zomato = "0.00";
                swiggy = "0.00";
            }

            else if (gsettmode.Equals("Loyalty Card", StringComparison.InvariantCultureIgnoreCase))
            {
                // Loyalty amounts in llcard neither trigger the bank record nor enter its receipt
                // sum. They do enter the CR sum of the receivable entry when that entry is
                // written.
                billstatus = "Paid";
                settmode = gsettmode;
                ccredit = "0.00";
                // In the loyalty-card branch, settamount takes the computed bill total, while the
                // loyalty field llcard takes the caller's loyalty amount (glcard).
                settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                bchand1 = "0.00";
                cashpayment = "0.00";
                custcredit = "0.00";
                cheque = "0.00";
                tranamt = "0.00";
                llcard = glcard;
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                paytm = "0.00";
                upi = "0.00";
                gpay = "0.00";
                phonepe = "0.00";
                zomato = "0.00";
                swiggy = "0.00";

            }

            else if (gsettmode.Equals("ACR", StringComparison.InvariantCultureIgnoreCase))
            {
                // acr is not taken from an argument. It is computed as the same net plus service
                // charge total, so 500.00 and 25.00 give acr "525.00". This mode also selects the
                // first receivable insert, where DR is "0.00" because custcredit is zero here.
                billstatus = "Paid";
                settmode = gsettmode;
                ccredit = "0.00";
                settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                bchand1 = "0.00";
                cashpayment = "0.00";
                custcredit = "0.00";
                cheque = "0.00";
                tranamt = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                paytm = "0.00";
                upi = "0.00";
                gpay = "0.00";
                phonepe = "0.00";
                zomato = "0.00";
                swiggy = "0.00";
                acr = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
            }

            else if (gsettmode.Equals("U - PAID BY COUPONS", StringComparison.InvariantCultureIgnoreCase))
            {
                // pbcoupon gets the computed total, for example "525.00". Every bank amount in
                // this branch is zero and the mode name is not in the bank list, so no bank record
                // is written for a coupon settlement.
                bchand1 = "0.00";
                settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                cashpayment = "0.00";
                ccredit = "0.00";
                tranamt = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                acr = "0.00";
                custcredit = "0.00";
                cheque = "0.00";
                paytm = "0.00";
                upi = "0.00";
                gpay = "0.00";
                phonepe = "0.00";
                zomato = "0.00";
                swiggy = "0.00";
                billstatus = "Paid";
                settmode = gsettmode;
            }

            else if (gsettmode.Equals("PAYTM", StringComparison.InvariantCultureIgnoreCase))
            {
                // paytm takes gpaytm as passed in. PAYTM, UPI, GPay and PhonePe are all in the
                // bank record's mode list, so each of these four writes a bank entry even when its
                // amount is zero.
                bchand1 = "0.00";
                settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                cashpayment = "0.00";
                ccredit = "0.00";
                tranamt = "0.00";
                paytm = gpaytm;
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                custcredit = "0.00";
                cheque = "0.00";
                upi = "0.00";
                gpay = "0.00";
                phonepe = "0.00";
                zomato = "0.00";
                swiggy = "0.00";
                billstatus = "Paid";
                settmode = gsettmode;
            }

            else if (gsettmode.Equals("UPI", StringComparison.InvariantCultureIgnoreCase))
            {
                // upi takes gupi as passed in. Because the bank test later compares names
                // case-sensitively, a mode spelled "upi" still lands in this branch but writes a
                // bank entry only if gupi is above zero.
                bchand1 = "0.00";
                settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                cashpayment = "0.00";
                ccredit = "0.00";
                tranamt = "0.00";
                paytm = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                custcredit = "0.00";
                cheque = "0.00";
                upi = gupi;
                gpay = "0.00";
                phonepe = "0.00";
                zomato = "0.00";
                swiggy = "0.00";
                billstatus = "Paid";
                settmode = gsettmode;
            }

            else if (gsettmode.Equals("GPay", StringComparison.InvariantCultureIgnoreCase))
            {
                // gpay takes ggpay as passed in. GPay counts in the bank receipt sum but not in
                // the receivable CR sum.
                bchand1 = "0.00";
                settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                cashpayment = "0.00";
                ccredit = "0.00";
                tranamt = "0.00";
                paytm = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                custcredit = "0.00";
                cheque = "0.00";
                upi = "0.00";
                gpay = ggpay;
                phonepe = "0.00";
                zomato = "0.00";
                swiggy = "0.00";
                billstatus = "Paid";
                settmode = gsettmode;
            }

            else if (gsettmode.Equals("PhonePe", StringComparison.InvariantCultureIgnoreCase))
            {
                // phonepe takes gphonepe as passed in. Like GPay, it counts in the bank receipt
                // sum but not in the receivable CR sum.
                bchand1 = "0.00";
                settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                cashpayment = "0.00";
                ccredit = "0.00";
                tranamt = "0.00";
                paytm = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                custcredit = "0.00";
                cheque = "0.00";
                upi = "0.00";
                gpay = "0.00";
                phonepe = gphonepe;
                zomato = "0.00";
                swiggy = "0.00";
                billstatus = "Paid";
                settmode = gsettmode;
            }

            else if (gsettmode.Equals("Zomato", StringComparison.InvariantCultureIgnoreCase))
            {
                // zomato takes gzomato as passed in. Zomato is not in the bank mode list or the
                // bank sum, so this settlement writes no bank record; the amount still reaches the
                // header and day book.
                bchand1 = "0.00";
                settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                cashpayment = "0.00";
                ccredit = "0.00";
                tranamt = "0.00";
                paytm = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                custcredit = "0.00";
                cheque = "0.00";
                upi = "0.00";
                gpay = "0.00";
                phonepe = "0.00";
                zomato = gzomato;
                swiggy = "0.00";
                billstatus = "Paid";
                settmode = gsettmode;
            }

            else if (gsettmode.Equals("Swiggy", StringComparison.InvariantCultureIgnoreCase))
            {
                // swiggy takes gswiggy as passed in. It is handled like Zomato: it is absent from
                // the bank test and sum, and present in the header, the day book and the
                // receivable CR sum.
                bchand1 = "0.00";
                settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                cashpayment = "0.00";
                ccredit = "0.00";
                tranamt = "0.00";
                paytm = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                custcredit = "0.00";
                cheque = "0.00";
                upi = "0.00";
                gpay = "0.00";
                phonepe = "0.00";
                zomato = "0.00";
                swiggy = gswiggy;
                billstatus = "Paid";
                settmode = gsettmode;
            }

            else if (gsettmode.Equals("Bank Transfer", StringComparison.InvariantCultureIgnoreCase))
            {
                // tranamt takes gbtransfer as passed in. The header sends banknm as the transfer
                // bank, while the bank record later uses dbanknm.
                billstatus = "Paid";
                settmode = gsettmode;
                ccredit = "0.00";
                settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                bchand1 = "0.00";
                cashpayment = "0.00";
                custcredit = "0.00";
                cheque = "0.00";
                tranamt = gbtransfer;
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                paytm = "0.00";
                upi = "0.00";
                gpay = "0.00";
                phonepe = "0.00";
                zomato = "0.00";
                swiggy = "0.00";
            }

            else if (gsettmode.Equals("Credit", StringComparison.InvariantCultureIgnoreCase))
            {
                // Credit is the only branch that marks the bill "Pending"; every other branch,
                // including the fallback, marks it "Paid". custcredit takes gcredit and later
                // becomes the DR of the first receivable insert.
                billstatus = "Pending";
                settmode = gsettmode;
                custcredit = gcredit;
                settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                bchand1 = "0.00";
                cashpayment = "0.00";
                ccredit = "0.00";
                cheque = "0.00";
                tranamt = "0.00";
                llcard = "0.00";
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                paytm = "0.00";
                upi = "0.00";
                gpay = "0.00";
                phonepe = "0.00";
                zomato = "0.00";
                swiggy = "0.00";
            }

            else
            {
                // Any other mode string, including an empty one, lands here. This branch takes
                // cash, card, cheque, transfer, loyalty, Paytm, UPI, GPay, PhonePe and credit from
                // the arguments all at once, while Zomato, Swiggy, ACR and coupon stay "0.00". The
                // status stays "Paid" even when gcredit is positive; a positive credit then
                // selects the second receivable insert. Example: gcash "300.00" and gupi "225.00"
                // on a 525.00 bill store both amounts, and the bank record fires through the
                // positive UPI amount.
                billstatus = "Paid";
                settmode = gsettmode;
                custcredit = gcredit;
                settamount = (Convert.ToDouble(txtNAmount.Text.Trim()) + Convert.ToDouble(servicechargeamt)).ToString("0.00");
                bchand1 = "0.00";
                cashpayment = gcash;
                ccredit = gcbcard;
                cheque = gcheque;
                tranamt = gbtransfer;
                llcard = glcard;
                membercredit = "0.00";
                mpcredit = "0.00";
                staffcredit = "0.00";
                pbcoupon = "0.00";
                acr = "0.00";
                paytm = gpaytm;
                upi = gupi;
                gpay = ggpay;
                phonepe = gphonepe;
                zomato = "0.00";
                swiggy = "0.00";
            }

            #endregion

            #region VALID UPI ID
            System.Text.RegularExpressions.Regex regexupi = new System.Text.RegularExpressions.Regex("^[a-zA-Z][\\w\\.-]{2,28}[a-zA-Z0-9]@[a-zA-Z0-9][\\w\\.-]*[a-zA-Z0-9]\\.[a-zA-Z][a-zA-Z\\.]*[a-zA-Z]$");
            #endregion

            // These four checks run in order. Each shows its message and returns before anything
            // is written to the database, but the settlement fields above and gBILLNO's work stay
            // in place. checkBill runs before the empty bill number test.
            if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select POS Code", cmbPOS);
                cmbPOS.Focus();
                return;
            }

            if (checkBill())
            {
                MessageBox.Show("Bill No. Already Exist. Please Enter Different one");
                return;
            }

            if (string.IsNullOrEmpty(txtBillNo.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Bill No. Should not Empty", txtBillNo);
                txtBillNo.Focus();
                return;
            }

            // A grid with no rows stops here, so past this point the insert loops run at least
            // once.
            if (dgvITEM.Rows.Count.Equals(0))
            {
                MessageBox.Show("Must be one Item in a bill");
                return;
            }

            // All database writes sit inside this try. Each command opens and closes con on its
            // own, and nothing here groups them, so an exception partway through leaves the rows
            // already written in place. A SqlException only shows a message; any other exception
            // also calls getRESET.
            try
            {
                #region INSERT BILL

                // When mnsl is "Y", a fourth call per row, SP_MANAGEBOM, runs after the two stock
                // calls. Any other value, including null, takes the else loop, which is otherwise
                // identical.
                if (mnsl == "Y")
                {
                    // For each row the order is: bill line, stock Action "1", stock Action "2",
                    // then BOM. A failure in one row keeps the earlier rows and their stock calls.
                    for (int ebill = 0; ebill < dgvITEM.Rows.Count; ebill++)
                    {
                        #region BILL INSERT

                        // Cell indexes follow the grid's column layout: 0 is the serial number, 1
                        // item code, 2 description, 3 rate, 4 quantity, 5 subtotal and 9 net
                        // amount. Columns 12 to 17 hold discount percent, tax percent, discount,
                        // tax, taxable amount and tax code. Columns 22 onward hold type,
                        // free-with, non-tax amount, item rate, the VT and ST pairs, MRP, cess and
                        // the rest up to 51. Moving a grid column means editing both loops and the
                        // stock and BOM calls.
                        cmd = new SqlCommand("BILLRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "STBILLINSERT");
                        // @S_No reads Cells[0].Value rather than FormattedValue, so a null cell
                        // value throws a NullReferenceException. The general catch handles it and
                        // resets the form.
                        cmd.Parameters.AddWithValue("@S_No", dgvITEM.Rows[ebill].Cells[0].Value.ToString());
                        cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Prefix", serprefix);
                        cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[ebill].Cells[1].FormattedValue.ToString());
                        // The description is cut at the last "-@-" marker when there is one,
                        // keeping only the text before it. For example, "ABC-@-1-@-2" is sent as
                        // "ABC-@-1", and "ABC" with no marker is sent whole. The BOM call below
                        // sends Cells[2].Value without this cut.
                        cmd.Parameters.AddWithValue("@Item_Description", dgvITEM.Rows[ebill].Cells[2].FormattedValue.ToString().IndexOf("-@-", StringComparison.Ordinal) >= 0 ? dgvITEM.Rows[ebill].Cells[2].FormattedValue.ToString().Substring(0, dgvITEM.Rows[ebill].Cells[2].FormattedValue.ToString().LastIndexOf("-@-", StringComparison.Ordinal)) : dgvITEM.Rows[ebill].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Quantity", dgvITEM.Rows[ebill].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@SubTotal", dgvITEM.Rows[ebill].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Discount_Percentage", dgvITEM.Rows[ebill].Cells[12].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Rate", dgvITEM.Rows[ebill].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@VAT_Percentage", dgvITEM.Rows[ebill].Cells[13].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Discount", dgvITEM.Rows[ebill].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@VAT", dgvITEM.Rows[ebill].Cells[15].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Taxable_Amt", dgvITEM.Rows[ebill].Cells[16].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@NonTax_Amt", dgvITEM.Rows[ebill].Cells[24].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@NetAmount", dgvITEM.Rows[ebill].Cells[9].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Tax_Code", dgvITEM.Rows[ebill].Cells[17].FormattedValue.ToString());
                        // The row insert uses the field getposcode for @POS_Code, whereas the
                        // order and bank updates further down also read the cmbPOS combo text.
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@Sett_Type", setttype);
                        // getbilldate is parsed with Convert.ToDateTime under the current culture
                        // for every row. Text the culture cannot read throws a FormatException,
                        // which reaches the general catch.
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(getbilldate));
                        cmd.Parameters.AddWithValue("@Bill_Status", billstatus);
                        cmd.Parameters.AddWithValue("@Type", dgvITEM.Rows[ebill].Cells[22].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@FreeWith", dgvITEM.Rows[ebill].Cells[23].FormattedValue.ToString());
                        // @Cust_Code takes the gccode argument directly, as do the header,
                        // receivable and bank calls.
                        cmd.Parameters.AddWithValue("@Cust_Code", gccode);
                        cmd.Parameters.AddWithValue("@Item_Rate", dgvITEM.Rows[ebill].Cells[26].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@VT", dgvITEM.Rows[ebill].Cells[27].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@VT_Value", dgvITEM.Rows[ebill].Cells[28].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@ST", dgvITEM.Rows[ebill].Cells[29].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@ST_Value", dgvITEM.Rows[ebill].Cells[30].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@MRP", dgvITEM.Rows[ebill].Cells[31].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@CessPer", dgvITEM.Rows[ebill].Cells[33].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@CessAmt", dgvITEM.Rows[ebill].Cells[34].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@GroupCode", dgvITEM.Rows[ebill].Cells[35].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Combo", dgvITEM.Rows[ebill].Cells[36].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@ComboCode", dgvITEM.Rows[ebill].Cells[37].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TRDDISCPER", dgvITEM.Rows[ebill].Cells[38].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TRDDISCAMT", dgvITEM.Rows[ebill].Cells[39].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@PDISCPER", dgvITEM.Rows[ebill].Cells[40].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@PDISCAMT", dgvITEM.Rows[ebill].Cells[41].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@COUDISCPER", dgvITEM.Rows[ebill].Cells[42].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@COUDISCAMT", dgvITEM.Rows[ebill].Cells[43].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Category", dgvITEM.Rows[ebill].Cells[44].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@BKitchenCode", dgvITEM.Rows[ebill].Cells[45].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@BItemNote", dgvITEM.Rows[ebill].Cells[46].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@BWeightType", dgvITEM.Rows[ebill].Cells[47].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEM.Rows[ebill].Cells[48].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Pur_GST", dgvITEM.Rows[ebill].Cells[49].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@APur_Cost", dgvITEM.Rows[ebill].Cells[50].FormattedValue.ToString());
                        // Column 51's formatted text must read "True" or "False" in any letter
                        // case, because Convert.ToBoolean accepts only those strings. Any other
                        // text throws a FormatException after the earlier rows have been written.
                        cmd.Parameters.AddWithValue("@BSelfDepreciation", Convert.ToBoolean(dgvITEM.Rows[ebill].Cells[51].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@BOrderType", ordertype);
                        // @ITYPE is the literal "Y" in both loops, whatever mnsl holds.
                        // @BOrderType carries the ordertype argument unchanged onto each row.
                        cmd.Parameters.AddWithValue("@ITYPE", "Y");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        #endregion

                        #region ADD QTY

                        // The stock procedure is called twice for each row with the same quantity
                        // in @imfqoh, @imqoh and @imfreeqty: first with Action "1", then with
                        // Action "2". SP_MANAGEQOH decides what each action does, so keep the two
                        // calls and their order together. These calls read Value, not
                        // FormattedValue, so the procedure receives the raw cell contents.
                        cmd = new SqlCommand("SP_MANAGEQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[ebill].Cells[1].Value.ToString());
                        cmd.Parameters.AddWithValue("@imfqoh", dgvITEM.Rows[ebill].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[ebill].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@imfreeqty", dgvITEM.Rows[ebill].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@ItemType", dgvITEM.Rows[ebill].Cells[22].Value.ToString());
                        cmd.Parameters.AddWithValue("@MRP", dgvITEM.Rows[ebill].Cells[31].Value.ToString());
                        cmd.Parameters.AddWithValue("@SelfDepreciation", Convert.ToBoolean(dgvITEM.Rows[ebill].Cells[51].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        #endregion

                        #region MINUS QTY

                        // Action "2" repeats the Action "1" call with identical parameters; only
                        // the action code differs.
                        cmd = new SqlCommand("SP_MANAGEQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "2");
                        cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[ebill].Cells[1].Value.ToString());
                        cmd.Parameters.AddWithValue("@imfqoh", dgvITEM.Rows[ebill].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[ebill].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@imfreeqty", dgvITEM.Rows[ebill].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@ItemType", dgvITEM.Rows[ebill].Cells[22].Value.ToString());
                        cmd.Parameters.AddWithValue("@MRP", dgvITEM.Rows[ebill].Cells[31].Value.ToString());
                        cmd.Parameters.AddWithValue("@SelfDepreciation", Convert.ToBoolean(dgvITEM.Rows[ebill].Cells[51].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        #endregion

                        #region BOM

                        // @ActiveSalesBOM receives mnsl, which is always "Y" inside this loop. The
                        // call also carries the machine name mname, the bill number, date, POS
                        // code, location, firm and session so the procedure can tie its work to
                        // this bill.
                        cmd = new SqlCommand("SP_MANAGEBOM", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@ActiveSalesBOM", mnsl);
                        cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[ebill].Cells[1].Value.ToString());
                        cmd.Parameters.AddWithValue("@ItemDescription", dgvITEM.Rows[ebill].Cells[2].Value.ToString());
                        cmd.Parameters.AddWithValue("@imfqoh", dgvITEM.Rows[ebill].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[ebill].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@imfreeqty", dgvITEM.Rows[ebill].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@ItemType", dgvITEM.Rows[ebill].Cells[22].Value.ToString());
                        cmd.Parameters.AddWithValue("@SelfDepreciation", Convert.ToBoolean(dgvITEM.Rows[ebill].Cells[51].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@BillNo", txtBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(getbilldate));
                        cmd.Parameters.AddWithValue("@POSCode", getposcode);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        #endregion
                    }
                }
                else
                {
                    // This loop runs the same bill-line insert and the two stock calls as the loop
                    // above, without the BOM step.
                    for (int ebill = 0; ebill < dgvITEM.Rows.Count; ebill++)
                    {
                        #region BILL INSERT

                        cmd = new SqlCommand("BILLRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "STBILLINSERT");
                        cmd.Parameters.AddWithValue("@S_No", dgvITEM.Rows[ebill].Cells[0].Value.ToString());
                        cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Prefix", serprefix);
                        cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[ebill].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Item_Description", dgvITEM.Rows[ebill].Cells[2].FormattedValue.ToString().IndexOf("-@-", StringComparison.Ordinal) >= 0 ? dgvITEM.Rows[ebill].Cells[2].FormattedValue.ToString().Substring(0, dgvITEM.Rows[ebill].Cells[2].FormattedValue.ToString().LastIndexOf("-@-", StringComparison.Ordinal)) : dgvITEM.Rows[ebill].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Quantity", dgvITEM.Rows[ebill].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@SubTotal", dgvITEM.Rows[ebill].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Discount_Percentage", dgvITEM.Rows[ebill].Cells[12].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Rate", dgvITEM.Rows[ebill].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@VAT_Percentage", dgvITEM.Rows[ebill].Cells[13].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Discount", dgvITEM.Rows[ebill].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@VAT", dgvITEM.Rows[ebill].Cells[15].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Taxable_Amt", dgvITEM.Rows[ebill].Cells[16].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@NonTax_Amt", dgvITEM.Rows[ebill].Cells[24].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@NetAmount", dgvITEM.Rows[ebill].Cells[9].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Tax_Code", dgvITEM.Rows[ebill].Cells[17].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                        cmd.Parameters.AddWithValue("@Sett_Type", setttype);
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(getbilldate));
                        cmd.Parameters.AddWithValue("@Bill_Status", billstatus);
                        cmd.Parameters.AddWithValue("@Type", dgvITEM.Rows[ebill].Cells[22].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@FreeWith", dgvITEM.Rows[ebill].Cells[23].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Cust_Code", gccode);
                        cmd.Parameters.AddWithValue("@Item_Rate", dgvITEM.Rows[ebill].Cells[26].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@VT", dgvITEM.Rows[ebill].Cells[27].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@VT_Value", dgvITEM.Rows[ebill].Cells[28].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@ST", dgvITEM.Rows[ebill].Cells[29].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@ST_Value", dgvITEM.Rows[ebill].Cells[30].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@MRP", dgvITEM.Rows[ebill].Cells[31].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@CessPer", dgvITEM.Rows[ebill].Cells[33].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@CessAmt", dgvITEM.Rows[ebill].Cells[34].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@GroupCode", dgvITEM.Rows[ebill].Cells[35].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Combo", dgvITEM.Rows[ebill].Cells[36].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@ComboCode", dgvITEM.Rows[ebill].Cells[37].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TRDDISCPER", dgvITEM.Rows[ebill].Cells[38].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TRDDISCAMT", dgvITEM.Rows[ebill].Cells[39].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@PDISCPER", dgvITEM.Rows[ebill].Cells[40].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@PDISCAMT", dgvITEM.Rows[ebill].Cells[41].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@COUDISCPER", dgvITEM.Rows[ebill].Cells[42].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@COUDISCAMT", dgvITEM.Rows[ebill].Cells[43].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Category", dgvITEM.Rows[ebill].Cells[44].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@BKitchenCode", dgvITEM.Rows[ebill].Cells[45].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@BItemNote", dgvITEM.Rows[ebill].Cells[46].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@BWeightType", dgvITEM.Rows[ebill].Cells[47].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEM.Rows[ebill].Cells[48].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Pur_GST", dgvITEM.Rows[ebill].Cells[49].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@APur_Cost", dgvITEM.Rows[ebill].Cells[50].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@BSelfDepreciation", Convert.ToBoolean(dgvITEM.Rows[ebill].Cells[51].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@BOrderType", ordertype);
                        cmd.Parameters.AddWithValue("@ITYPE", "Y");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        #endregion

                        #region ADD QTY

                        cmd = new SqlCommand("SP_MANAGEQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[ebill].Cells[1].Value.ToString());
                        cmd.Parameters.AddWithValue("@imfqoh", dgvITEM.Rows[ebill].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[ebill].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@imfreeqty", dgvITEM.Rows[ebill].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@ItemType", dgvITEM.Rows[ebill].Cells[22].Value.ToString());
                        cmd.Parameters.AddWithValue("@MRP", dgvITEM.Rows[ebill].Cells[31].Value.ToString());
                        cmd.Parameters.AddWithValue("@SelfDepreciation", Convert.ToBoolean(dgvITEM.Rows[ebill].Cells[51].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        #endregion

                        #region MINUS QTY

                        cmd = new SqlCommand("SP_MANAGEQOH", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "2");
                        cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[ebill].Cells[1].Value.ToString());
                        cmd.Parameters.AddWithValue("@imfqoh", dgvITEM.Rows[ebill].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[ebill].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@imfreeqty", dgvITEM.Rows[ebill].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@ItemType", dgvITEM.Rows[ebill].Cells[22].Value.ToString());
                        cmd.Parameters.AddWithValue("@MRP", dgvITEM.Rows[ebill].Cells[31].Value.ToString());
                        cmd.Parameters.AddWithValue("@SelfDepreciation", Convert.ToBoolean(dgvITEM.Rows[ebill].Cells[51].FormattedValue.ToString()));
                        cmd.Parameters.AddWithValue("@SameMRP", samemrp);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        #endregion
                    }
                }

                #endregion

                #region BILL VOUCHER

                // Runs after every row is written and before the header insert, which sends
                // voucher1 as @Voucher_No.
                GETVOUCHERCURRSERIES();

                #endregion

                #region BILLPRINT INSERT

                // The header takes its totals from the form's text boxes (subtotal, net amount,
                // discount, tax, taxable amount and the three GST boxes) instead of summing the
                // grid rows. Those boxes must therefore already agree with the rows written above.
                // Each payment column takes the field chosen by the settlement branch, and
                // @Sett_BillAmt takes settamount.
                cmd = new SqlCommand("BILLPRINTRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "STTBILLPRINTINSERT");
                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                cmd.Parameters.AddWithValue("@SubTotal", txtSTOTAL.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@Amount", txtNAmount.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@Discount", txtDiscount.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@VAT", txtTAX.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@Prefix", serprefix);
                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(getbilldate));
                cmd.Parameters.AddWithValue("@Taxable_Amt", txtTAXAMT.Text.Trim().ToString());
                // nontaxamt is a form field, while the taxable amount comes from txtTAXAMT, so the
                // two parts of the bill come from different places.
                cmd.Parameters.AddWithValue("@NonTax_Amt", nontaxamt);
                cmd.Parameters.AddWithValue("@Bill_Status", billstatus);
                cmd.Parameters.AddWithValue("@Sett_Mode", settmode);
                cmd.Parameters.AddWithValue("@Cash", cashpayment);
                cmd.Parameters.AddWithValue("@Credit_Card", ccredit);
                cmd.Parameters.AddWithValue("@Cust_Credit", custcredit);
                cmd.Parameters.AddWithValue("@Cheque", cheque);
                cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                cmd.Parameters.AddWithValue("@TBank_Name", banknm);
                cmd.Parameters.AddWithValue("@Voucher_No", voucher1);
                cmd.Parameters.AddWithValue("@Sett_Date", Convert.ToDateTime(getbilldate));
                cmd.Parameters.AddWithValue("@Sett_Type", setttype);
                cmd.Parameters.AddWithValue("@Sett_BillAmt", settamount);
                cmd.Parameters.AddWithValue("@Cashier", cashier);
                // Billing time keeps only hours and minutes in 24-hour form, so 14:05:37 is sent
                // as "14:05". The order updates below keep the seconds.
                cmd.Parameters.AddWithValue("@Billing_Time", DateTime.Now.ToString("HH:mm"));
                cmd.Parameters.AddWithValue("@Cust_Code", gccode);
                // Tender and balance go out exactly as the caller passed them; nothing here checks
                // them against settamount.
                cmd.Parameters.AddWithValue("@Tender_Amt", tenderamt);
                cmd.Parameters.AddWithValue("@Bal_Amt", balanceamt);
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@Service_ChargeAmt", servicechargeamt);
                cmd.Parameters.AddWithValue("@Service_ChargePer", servicechargeper);
                cmd.Parameters.AddWithValue("@Service_ChargeRoundAmt", (servicechargeroundoff));
                cmd.Parameters.AddWithValue("@VT_Value", txtSGST.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@ST_Value", txtCGST.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@IGST", txtIGST.Text.Trim().ToString());
                // getroundValue is formatted to two decimals, so 0.4 becomes "0.40". The
                // receivable inserts use the same formatting.
                cmd.Parameters.AddWithValue("@Round_Value", getroundValue.ToString("0.00"));
                cmd.Parameters.AddWithValue("@ACR", acr);
                cmd.Parameters.AddWithValue("@PAYTM", paytm);
                cmd.Parameters.AddWithValue("@UPI", upi);
                cmd.Parameters.AddWithValue("@GPay", gpay);
                cmd.Parameters.AddWithValue("@PhonePe", phonepe);
                cmd.Parameters.AddWithValue("@Zomato", zomato);
                cmd.Parameters.AddWithValue("@Swiggy", swiggy);
                cmd.Parameters.AddWithValue("@Member_Credit", membercredit);
                cmd.Parameters.AddWithValue("@MemParty_Credit", mpcredit);
                cmd.Parameters.AddWithValue("@Staff_Credit", staffcredit);
                cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                cmd.Parameters.AddWithValue("@Coupon_Code", couponcode);
                cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                // Wallet and Offer are fixed at "0.00"; no settlement branch here fills them.
                cmd.Parameters.AddWithValue("@Wallet", "0.00");
                cmd.Parameters.AddWithValue("@Offer", "0.00");
                // The card, cheque and loyalty card numbers and the card type are stored as
                // passed, whichever mode was chosen.
                cmd.Parameters.AddWithValue("@Card_No", cardno);
                cmd.Parameters.AddWithValue("@Cheque_No", chequeno);
                cmd.Parameters.AddWithValue("@LCard_No", lcardno);
                cmd.Parameters.AddWithValue("@DCCardType", dccardname);
                cmd.Parameters.AddWithValue("@OLDPOINT", ccurrpoint);
                // overalldisc and overallamt are form fields set outside this method and go to the
                // special discount columns unchanged.
                cmd.Parameters.AddWithValue("@Special_Discount", overalldisc);
                cmd.Parameters.AddWithValue("@Special_DiscAmt", overallamt);
                cmd.Parameters.AddWithValue("@MemValid", validmember);
                cmd.Parameters.AddWithValue("@Point_Discount", cpdiscount);
                cmd.Parameters.AddWithValue("@PointAmt_Discount", ccalpointamt);
                cmd.Parameters.AddWithValue("@Point", calpoint);
                cmd.Parameters.AddWithValue("@Point_Type", pointtype);
                cmd.Parameters.AddWithValue("@CouCode", gcoucode);
                cmd.Parameters.AddWithValue("@CouAmt", gcouamt);
                // The bill number is wrapped in asterisks, so "1024" is stored as "*1024*".
                cmd.Parameters.AddWithValue("@BarCodeBill", "*" + txtBillNo.Text.Trim() + "*");
                cmd.Parameters.AddWithValue("@BInvoiceType", invoiceType);
                // Order number, table, waiter, table type and floor come from the form's controls
                // and fields, so the header records whatever table is on screen at settle time.
                cmd.Parameters.AddWithValue("@OrderNo", txtOrderNo.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@BTableNo", txtTABLE.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@Waiter", cmbWaiter.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@BPOrderType", ordertype);
                cmd.Parameters.AddWithValue("@BPOTRate", otrate);
                cmd.Parameters.AddWithValue("@BDPCode", deliverypersoncode);
                cmd.Parameters.AddWithValue("@BDeliveryPerson", deliveryperson);
                cmd.Parameters.AddWithValue("@BDPMobileNo", dpmobileno);
                cmd.Parameters.AddWithValue("@BTableType", tabletype);
                cmd.Parameters.AddWithValue("@BFloor", floor);
                cmd.Parameters.AddWithValue("@Remark", billremark);
                // @RCM is always sent as 0 for these bills.
                cmd.Parameters.AddWithValue("@RCM", 0);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                #endregion

                #region SAVE DATA IN ARRECEIPT

                // ACR and Credit settlements take this branch. DR is custcredit alone, and CR is
                // the sum of cash, card, cheque, transfer, loyalty, Paytm, UPI, Swiggy and Zomato.
                // In Credit mode every summed field is "0.00", so a 525.00 credit gives DR
                // "525.00" and CR "0". In ACR mode custcredit is zero, so DR is "0.00" and the
                // amount travels in @ACR.
                if (gsettmode != "" && (gsettmode.Equals("ACR", StringComparison.InvariantCultureIgnoreCase) || gsettmode.Equals("Credit", StringComparison.InvariantCultureIgnoreCase)))
                {
                    cmd = new SqlCommand("ARRECEIPTRECORD", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "BILLARRECEIPTINSERT");
                    // The bill number serves as both the receipt number and the invoice number of
                    // the receivable entry.
                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@PInvoiceNo", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Code", gccode);
                    cmd.Parameters.AddWithValue("@Cust_Name", gcname);
                    cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                    cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(getbilldate));
                    cmd.Parameters.AddWithValue("@Cash_Amt", cashpayment);
                    cmd.Parameters.AddWithValue("@CrCard_Amt", ccredit);
                    cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                    cmd.Parameters.AddWithValue("@Credit_Amt", custcredit);
                    cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                    cmd.Parameters.AddWithValue("@ACR", acr);
                    cmd.Parameters.AddWithValue("@Member_Credit", membercredit);
                    cmd.Parameters.AddWithValue("@MemParty_Credit", mpcredit);
                    cmd.Parameters.AddWithValue("@Staff_Credit", staffcredit);
                    cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                    cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                    cmd.Parameters.AddWithValue("@Wallet", "0.00");
                    cmd.Parameters.AddWithValue("@Offer", "0.00");
                    cmd.Parameters.AddWithValue("@PAYTM", paytm);
                    cmd.Parameters.AddWithValue("@UPI", upi);
                    cmd.Parameters.AddWithValue("@GPay", gpay);
                    cmd.Parameters.AddWithValue("@PhonePe", phonepe);
                    cmd.Parameters.AddWithValue("@Zomato", zomato);
                    cmd.Parameters.AddWithValue("@Swiggy", swiggy);
                    cmd.Parameters.AddWithValue("@VAT", txtTAX.Text.Trim().ToString());
                    cmd.Parameters.AddWithValue("@Round_Value", getroundValue.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Status", billstatus);
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@Type", "ARBILL");
                    cmd.Parameters.AddWithValue("@DR", custcredit);
                    // ToString() has no format here, so sums print without fixed decimals: 300
                    // plus 25.5 gives "325.5", and zero gives "0".
                    cmd.Parameters.AddWithValue("@CR", (Convert.ToDouble(cashpayment) + Convert.ToDouble(ccredit) + Convert.ToDouble(cheque) + Convert.ToDouble(tranamt) + Convert.ToDouble(llcard) + Convert.ToDouble(paytm) + Convert.ToDouble(upi) + Convert.ToDouble(swiggy) + Convert.ToDouble(zomato)).ToString());
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else if (Convert.ToDouble(custcredit) > 0)
                {
                    cmd = new SqlCommand("ARRECEIPTRECORD", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "BILLARRECEIPTINSERT");
                    cmd.Parameters.AddWithValue("@AR_ReceiptNo", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@PInvoiceNo", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_Code", gccode);
                    cmd.Parameters.AddWithValue("@Cust_Name", gcname);
                    cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                    cmd.Parameters.AddWithValue("@Received_Date", Convert.ToDateTime(getbilldate));
                    cmd.Parameters.AddWithValue("@Cash_Amt", cashpayment);
                    cmd.Parameters.AddWithValue("@CrCard_Amt", ccredit);
                    cmd.Parameters.AddWithValue("@Cheque_Amt", cheque);
                    cmd.Parameters.AddWithValue("@Credit_Amt", custcredit);
                    cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                    cmd.Parameters.AddWithValue("@ACR", acr);
                    cmd.Parameters.AddWithValue("@Member_Credit", membercredit);
                    cmd.Parameters.AddWithValue("@MemParty_Credit", mpcredit);
                    cmd.Parameters.AddWithValue("@Staff_Credit", staffcredit);
                    cmd.Parameters.AddWithValue("@Paid_Coupon", pbcoupon);
                    cmd.Parameters.AddWithValue("@Loyality_Card", llcard);
                    cmd.Parameters.AddWithValue("@Wallet", "0.00");
                    cmd.Parameters.AddWithValue("@Offer", "0.00");
                    cmd.Parameters.AddWithValue("@PAYTM", paytm);
                    cmd.Parameters.AddWithValue("@UPI", upi);
                    cmd.Parameters.AddWithValue("@GPay", gpay);
                    cmd.Parameters.AddWithValue("@PhonePe", phonepe);
                    cmd.Parameters.AddWithValue("@Zomato", zomato);
                    cmd.Parameters.AddWithValue("@Swiggy", swiggy);
                    cmd.Parameters.AddWithValue("@VAT", txtTAX.Text.Trim().ToString());
                    cmd.Parameters.AddWithValue("@Round_Value", getroundValue.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Status", billstatus);
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@Type", "ARBILL");
                    cmd.Parameters.AddWithValue("@DR", (Convert.ToDouble(custcredit) + Convert.ToDouble(cashpayment) + Convert.ToDouble(ccredit) + Convert.ToDouble(cheque) + Convert.ToDouble(tranamt) + Convert.ToDouble(llcard) + Convert.ToDouble(paytm) + Convert.ToDouble(upi) + Convert.ToDouble(swiggy) + Convert.ToDouble(zomato)).ToString());
                    cmd.Parameters.AddWithValue("@CR", (Convert.ToDouble(cashpayment) + Convert.ToDouble(ccredit) + Convert.ToDouble(cheque) + Convert.ToDouble(tranamt) + Convert.ToDouble(llcard) + Convert.ToDouble(paytm) + Convert.ToDouble(upi) + Convert.ToDouble(swiggy) + Convert.ToDouble(zomato)).ToString());
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }

                #endregion

                #region Update Order Status in Product Order Printing, Order Booking

                // When kotseries is exactly "False", orders are closed by order number. Any other
                // value, including "false" or null, closes every pending order for the table on
                // screen. Both paths update the print and booking tables with the bill number,
                // bill date, current time and status "C", filtering on cmbPOS's text rather than
                // getposcode.
                if (kotseries == "False")
                {
                    string qry = "update APOS_OrderPrint set Order_Status='C',OPBillNo=@OPBillNo,OPBillDate=@OPBillDate,OPBillTime=@OPBillTime,OPBillStatus=@OPBillStatus where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(qry, con);
                    cmd.Parameters.AddWithValue("@OPBillNo", txtBillNo.Text.Trim().ToString());
                    cmd.Parameters.AddWithValue("@OPBillDate", Convert.ToDateTime(getbilldate));
                    cmd.Parameters.AddWithValue("@OPBillTime", DateTime.Now.ToString("HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@OPBillStatus", "C");
                    cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    string qry1 = "update APOS_OrderBooking set Order_Status='C',OBBillNo=@OBBillNo,OBBillDate=@OBBillDate,OBBillTime=@OBBillTime,OBBillStatus=@OBBillStatus where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(qry1, con);
                    cmd.Parameters.AddWithValue("@OBBillNo", txtBillNo.Text.Trim().ToString());
                    cmd.Parameters.AddWithValue("@OBBillDate", Convert.ToDateTime(getbilldate));
                    cmd.Parameters.AddWithValue("@OBBillTime", DateTime.Now.ToString("HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@OBBillStatus", "C");
                    cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    // Only rows still at Order_Status 'P' match, so orders closed earlier for the
                    // same table keep the bill numbers they already had.
                    string qry = "update APOS_OrderPrint set Order_Status='C',OPBillNo=@OPBillNo,OPBillDate=@OPBillDate,OPBillTime=@OPBillTime,OPBillStatus=@OPBillStatus where TableNo=@TableNo and Order_Status='P' and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(qry, con);
                    cmd.Parameters.AddWithValue("@OPBillNo", txtBillNo.Text.Trim().ToString());
                    cmd.Parameters.AddWithValue("@OPBillDate", Convert.ToDateTime(getbilldate));
                    cmd.Parameters.AddWithValue("@OPBillTime", DateTime.Now.ToString("HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@OPBillStatus", "C");
                    cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    string qry1 = "update APOS_OrderBooking set Order_Status='C',OBBillNo=@OBBillNo,OBBillDate=@OBBillDate,OBBillTime=@OBBillTime,OBBillStatus=@OBBillStatus where TableNo=@TableNo and Order_Status='P' and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(qry1, con);
                    cmd.Parameters.AddWithValue("@OBBillNo", txtBillNo.Text.Trim().ToString());
                    cmd.Parameters.AddWithValue("@OBBillDate", Convert.ToDateTime(getbilldate));
                    cmd.Parameters.AddWithValue("@OBBillTime", DateTime.Now.ToString("HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@OBBillStatus", "C");
                    cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }

                #endregion

                #region Table Time 


                // showtbltime must equal "True" exactly. Convert.ToDateTime gives the parsed time
                // of day today's date, so @EndTime carries today plus the current time to the
                // second. The table status "N" and the bill number are sent with it.
                if (showtbltime == "True")
                {
                    cmd = new SqlCommand("SP_TABLETIME_MASTER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "2");
                    cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                    cmd.Parameters.AddWithValue("@EndTime", Convert.ToDateTime(DateTime.Now.ToString("HH:mm:ss")));
                    cmd.Parameters.AddWithValue("@TableStatus", "N");
                    cmd.Parameters.AddWithValue("@BillNo", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }


                #endregion

                #region RECEIPT VOUCHER

                // Runs before the day book insert, which sends prefno as @Reference_No.
                GETRECEIPTCURRSERIES();

                #endregion

                #region BILL INSERT TO DAYBOOK

                // The day book entry has type "Receipt" and head "Bill". It carries the same
                // payment columns as the header, plus the tax breakdown including cess from
                // txtCESS, with the bill number as its narration. @Pay_Amount is fixed at "0.00".
                cmd = new SqlCommand("DAYBOOKRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "BILLDAYBOOKINSERT");
                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(getbilldate));
                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                cmd.Parameters.AddWithValue("@DayBook_Type", "Receipt");
                cmd.Parameters.AddWithValue("@Reference_No", prefno);
                cmd.Parameters.AddWithValue("@Settlement_Mode", settmode);
                cmd.Parameters.AddWithValue("@DayBook_Head", "Bill");
                cmd.Parameters.AddWithValue("@Cash", cashpayment);
                cmd.Parameters.AddWithValue("@CBCard", ccredit);
                cmd.Parameters.AddWithValue("@Cheque", cheque);
                cmd.Parameters.AddWithValue("@Credit", custcredit);
                cmd.Parameters.AddWithValue("@Transfer_Amt", tranamt);
                cmd.Parameters.AddWithValue("@ACR", acr);
                cmd.Parameters.AddWithValue("@Loyalty_Card", llcard);
                cmd.Parameters.AddWithValue("@Wallet", "0.00");
                cmd.Parameters.AddWithValue("@PAYTM", paytm);
                cmd.Parameters.AddWithValue("@UPI", upi);
                cmd.Parameters.AddWithValue("@GPay", gpay);
                cmd.Parameters.AddWithValue("@PhonePe", phonepe);
                cmd.Parameters.AddWithValue("@Zomato", zomato);
                cmd.Parameters.AddWithValue("@Swiggy", swiggy);
                cmd.Parameters.AddWithValue("@NonTaxAmt", nontaxamt);
                cmd.Parameters.AddWithValue("@TaxableAmt", txtTAXAMT.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@Tax", txtTAX.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@SGST", txtSGST.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@CGST", txtCGST.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@IGST", txtIGST.Text.Trim().ToString());
                cmd.Parameters.AddWithValue("@Cess", txtCESS.Text.Trim().ToString());
                // The day book records settamount as the amount. For every mode this is net plus
                // service charge.
                cmd.Parameters.AddWithValue("@Amount", settamount);
                cmd.Parameters.AddWithValue("@ServiceChargeAmt", servicechargeamt);
                cmd.Parameters.AddWithValue("@ServiceChargePer", servicechargeper);
                cmd.Parameters.AddWithValue("@Pay_Amount", "0.00");
                cmd.Parameters.AddWithValue("@Tender_Amt", tenderamt);
                cmd.Parameters.AddWithValue("@Balance_Amt", balanceamt);
                cmd.Parameters.AddWithValue("@Status", billstatus);
                cmd.Parameters.AddWithValue("@Narration", txtBillNo.Text.Trim());
                cmd.Parameters.AddWithValue("@Cashier", cashier);
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                #endregion

                #region UPDATE CHEQUE STATUS IN BANK BALANCE

                // The bank record is written when the mode name is one of the seven listed or any
                // of the same seven amounts is above zero. Names here are compared
                // case-sensitively, unlike the settlement chain. Cash, Credit, ACR, loyalty,
                // coupon, Zomato and Swiggy settlements leave every bank amount at zero, so they
                // skip this record.
                if (gsettmode.Equals("Credit/Debit Card") || gsettmode.Equals("Cheque") || gsettmode.Equals("Bank Transfer") || gsettmode.Equals("PAYTM") || gsettmode.Equals("UPI") || gsettmode.Equals("GPay") || gsettmode.Equals("PhonePe") || Convert.ToDouble(ccredit) > 0 || Convert.ToDouble(cheque) > 0 || Convert.ToDouble(tranamt) > 0 || Convert.ToDouble(paytm) > 0 || Convert.ToDouble(upi) > 0 || Convert.ToDouble(gpay) > 0 || Convert.ToDouble(phonepe) > 0)
                {
                    cmd = new SqlCommand("BANKBALANCERECORD", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "BILLBANKBALANCEINSERT");
                    cmd.Parameters.AddWithValue("@RPNO", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(getbilldate));
                    cmd.Parameters.AddWithValue("@Bank_Name", dbanknm);
                    cmd.Parameters.AddWithValue("@PartyCode", gccode);
                    cmd.Parameters.AddWithValue("@PartyName", getcname);
                    cmd.Parameters.AddWithValue("@SETTMODE", settmode);
                    // @Receipt adds card, cheque, transfer, Paytm, UPI, GPay and PhonePe. A
                    // fallback bill with card 200 and GPay 100 gives "300". The bank name is
                    // dbanknm, @Status is fixed at "Paid", and the customer code doubles as the
                    // narration.
                    cmd.Parameters.AddWithValue("@Receipt", (Convert.ToDouble(ccredit) + Convert.ToDouble(cheque) + Convert.ToDouble(tranamt) + Convert.ToDouble(paytm) + Convert.ToDouble(upi) + Convert.ToDouble(gpay) + Convert.ToDouble(phonepe)).ToString());
                    cmd.Parameters.AddWithValue("@Payment", "0.00");
                    cmd.Parameters.AddWithValue("@ChequeNo", chequeno);
                    cmd.Parameters.AddWithValue("@ChequeBank", "");
                    cmd.Parameters.AddWithValue("@TransferBank", "");
                    cmd.Parameters.AddWithValue("@Type", "Bill");
                    cmd.Parameters.AddWithValue("@Status", "Paid");
                    cmd.Parameters.AddWithValue("@Narration", gccode);
                    cmd.Parameters.AddWithValue("@ATYPE", "Receipt");
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@DPOS", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@Session", session);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }

                #endregion

                #region COUPON

                // Coupon generation and then the coupon status update run only when calcou is "Y",
                // after every ledger write. An exception in either skips the print and message
                // steps, and the bill rows stay saved.
                if (calcou == "Y")
                {
                    GENERATECOUPON();
                    UPDATECOUSTATUS();
                }

                #endregion

                #region PRINT

                // Print flow: with bprint "Y" and gbprint "Y", the cashier is asked. OK prints
                // through getPrint without sending messages or calling getRESET here, while Cancel
                // sends the messages and resets. With bprint "Y" and any other gbprint, printing
                // starts at once. Any bprint other than "Y" skips printing, sends the messages and
                // resets. GENERATEQRCODE runs first on both outer paths.
                if (bprint == "Y")
                {
                    GENERATEQRCODE();
                    if (gbprint == "Y")
                    {
                        if (MessageBox.Show("DO YOU WANT TO PRINT ?", "PRINT INFORMATION", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            getPrint();
                        }
                        else
                        {
                            // sendcustsms is compared with Equals here, so a null value throws a
                            // NullReferenceException, which the general handler catches before
                            // resetting the form. The == test on the other path treats null as not
                            // "True".
                            if (sendcustsms.Equals("True"))
                            {
                                // smsbs controls the customer message and smsamt the amount
                                // message, and both go to getcntno. A defmsgtype of "Whats App
                                // Automation", matched case-sensitively, routes to the WhatsApp
                                // class; any other type goes to the SMS classes, with defmsgtype
                                // passed along unchanged.
                                if (smsbs == "Y")
                                {
                                    if (defmsgtype.Equals("Whats App Automation"))
                                    {
                                        POS.Class.WHATSAPPAUTOMATION.SendSms(getcname, getcntno, defmsgtype, firm, session);
                                    }
                                    else
                                    {
                                        POS.Class.SENDSMS.SendSms(getcname, getcntno, defmsgtype, firm, session);
                                    }
                                }

                                if (smsamt == "Y")
                                {
                                    if (defmsgtype.Equals("Whats App Automation"))
                                    {
                                        // The amount message sends settamount, the net plus
                                        // service charge total, with admbillno as the bill number.
                                        POS.Class.WHATSAPPAUTOMATION.SendAmtSms(getcntno, getcname, settamount, admbillno, defmsgtype, firm, session);
                                    }
                                    else
                                    {
                                        POS.Class.SENDSMSAMT.SendSms(getcntno, getcname, settamount, admbillno, defmsgtype, firm, session);
                                    }
                                }
                            }

                            // The owner's amount message goes to OPHNO instead of the customer. It
                            // is sent whenever smsbamt is "Y", whether or not sendcustsms is
                            // "True".
                            if (smsbamt == "Y")
                            {
                                if (defmsgtype.Equals("Whats App Automation"))
                                {
                                    POS.Class.WHATSAPPAUTOMATION.SendAmtAdminSms(getcname, OPHNO, admbillno, settamount, defmsgtype, firm, session);
                                }
                                else
                                {
                                    POS.Class.SENDSMSAMTADMIN.SendSms(getcname, OPHNO, admbillno, settamount, defmsgtype, firm, session);
                                }
                            }

                            // On the prompt path, getRESET runs here only after Cancel; the OK
                            // path ends with getPrint.
                            getRESET();
                        }

                    }
                    else
                    {
                        getPrint();
                    }

                }
                else
                {
                    // The QR code and the same message rules as the Cancel path apply here, except
                    // that sendcustsms is tested with ==.
                    GENERATEQRCODE();
                    if (sendcustsms == "True")
                    {
                        if (smsbs == "Y")
                        {
                            if (defmsgtype.Equals("Whats App Automation"))
                            {
                                POS.Class.WHATSAPPAUTOMATION.SendSms(getcname, getcntno, defmsgtype, firm, session);
                            }
                            else
                            {
                                POS.Class.SENDSMS.SendSms(getcname, getcntno, defmsgtype, firm, session);
                            }
                        }
                        if (smsamt == "Y")
                        {
                            if (defmsgtype.Equals("Whats App Automation"))
                            {
                                POS.Class.WHATSAPPAUTOMATION.SendAmtSms(getcntno, getcname, settamount, admbillno, defmsgtype, firm, session);
                            }
                            else
                            {
                                POS.Class.SENDSMSAMT.SendSms(getcntno, getcname, settamount, admbillno, defmsgtype, firm, session);
                            }
                        }
                    }
                    if (smsbamt == "Y")
                    {
                        if (defmsgtype.Equals("Whats App Automation"))
                        {
                            POS.Class.WHATSAPPAUTOMATION.SendAmtAdminSms(getcname, OPHNO, admbillno, settamount, defmsgtype, firm, session);
                        }
                        else
                        {
                            POS.Class.SENDSMSAMTADMIN.SendSms(getcname, OPHNO, admbillno, settamount, defmsgtype, firm, session);
                        }
                    }
                    // getRESET ends the path where printing is switched off.
                    getRESET();

                }

                #endregion

            }
            catch (SqlException sql)
            {
                // A SqlException shows its message without resetting, so the bill stays on screen
                // even when rows were written before the error.
                MessageBox.Show(sql.Message, "RUNTIME ERROR 1994", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other exception shows its message and then resets the form. This includes
                // format errors from the bill date, an amount or the column 51 flag raised inside
                // the try.
                MessageBox.Show(ex.Message, "RUNTIME ERROR 1998", MessageBoxButtons.OK, MessageBoxIcon.Error);
                getRESET();
            }
        }
    }
}
