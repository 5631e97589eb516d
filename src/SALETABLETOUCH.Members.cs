/*
 * Manages the line grid of a touch-screen table sale form. It keeps the bill's running totals and
 * settings in fields, maps keyboard shortcuts onto the form's buttons, copies the grid into
 * AUTO_SAVEITEM and deletes lines. Grid cells are read by fixed column index (1 item code, 4
 * quantity, 22 line type, 26 item rate and so on), so every method here depends on the same column
 * layout. ROWSELECTION removes a "Billed" line along with any "Free" line tied to it by a
 * fixed-item discount, deletes the matching auto-save and order booking rows, then rebuilds the
 * totals, the rounded net amount and the serial numbers. The one SqlConnection stays closed
 * between statements and is closed again in both finally blocks.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;

namespace POS
{
    public partial class SALETABLETOUCH : Form
    {
        /// <summary>
        /// Scratch ADO.NET objects that every query in this class reuses. Each new query replaces
        /// them, so none still holds an earlier result after the next query runs.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// ROWSELECTION sets billed, fqty and freeitem from the discount scheme row, and the f-
        /// fields from the free item's master row. It sets code and billtype from the grid's free
        /// line. When sioa is "True", deleting a line also deletes its AUTO_SAVEITEM row.
        /// </summary>
        public string code, freeitem, fdescription, frate, valuetype, session, firm, sioa, billed, fqty, billtype;
        /// <summary>
        /// iqoh and ifqty hold the free item's stock figures. nontaxamt holds the column 24 total
        /// formatted with two decimals. defloc is written as the Location of every auto-save row
        /// and used to match rows when deleting.
        /// </summary>
        public string iqoh, ifqty, nontaxamt, defloc;
        /// <summary>
        /// Running serial used when lines are renumbered after a delete. ROWSELECTION resets it to
        /// 1 before numbering, so it ends one past the last line.
        /// </summary>
        public int count;
        /// <summary>
        /// values is the two-digit fractional part of the net total (0 to 99). getroundValue is the
        /// signed amount that rounding added to reach subtotal2, for example -0.35 or +0.30.
        /// </summary>
        private Double values, getroundValue;
        /// <summary>
        /// The Table form that opened this one. Escape calls its GETREFRESH before this form
        /// closes.
        /// </summary>
        private Table ownerForm;
        /// <summary>
        /// Bill totals rebuilt from the grid after a line is removed. roundvalue is the threshold
        /// compared with the two-digit fraction in values, not with the whole amount.
        /// </summary>
        Double totalCess, subtotal, subtotal1, subtotal2, totalNonTax, totalTax, calVAT, caldiscount, totalquan, sgst, cgst, igst, roundvalue;

        private ComboBox cmbPOS;
        private Button btnTENDER;
        private Button btnDISCBILL;
        private DataGridView dgvITEM;
        private TextBox txtOrderNo;
        private TextBox txtQTY;
        private TextBox txtNAmount;
        private TextBox txtTAX;
        private TextBox txtSTOTAL;
        private Button btnCLS;
        public TextBox txtDescription;
        private TextBox txtDiscount;
        private TextBox txtTAXAMT;
        private TextBox txtCESS;
        private Button btnPRICEOVER;
        private Button btnQTYOVER;
        private TextBox txtBillNo;
        private Button btnFKOT;
        private Button btnKORDER;
        private Button btnSORDER;
        private GroupBox grpTAX;
        private TextBox txtSGST;
        private TextBox txtIGST;
        private TextBox txtCGST;
        /// <summary>
        /// Alt+1 turns this on and shows grpTAX, and Alt+2 turns it off and hides it, so the toggle
        /// and the group's visibility change together.
        /// </summary>
        private CeLearningToggle ceLearningToggleTax;
        /// <summary>
        /// Shared by every query here. Each statement opens and closes it, because leaving it open
        /// would make the next con.Open throw.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// While this list is visible, Form1_KeyDown ignores every key.
        /// </summary>
        public DataGridView dgvProductList;
        /// <summary>
        /// getsno is the serial number the next line will get, kept as a string. When kotseries is
        /// "False", F9 tenders whatever getitemkot holds.
        /// </summary>
        string getsno, kotseries;
        /// <summary>
        /// Set to "STT" by the owner constructor and passed to ITEMNOTEOVERRIDE along with the row
        /// and note.
        /// </summary>
        public String str;

        /// <summary>
        /// When this is "O-Order", deleting a line also deletes its APOS_OrderBooking row.
        /// </summary>
        public String getbilltype;

        /// <summary>
        /// "N" enables F1, F2, F4, F6, F7, F8 and Alt+3. When kotseries is not "False", F9 works
        /// only if this is "Y".
        /// </summary>
        public String getitemkot;

        /// <summary>
        /// Must be exactly "Y" for F2 to press the price override button.
        /// </summary>
        public string priceoverride;

        /// <summary>
        /// Must be exactly "Y" for F1 to press the quantity override button.
        /// </summary>
        public string quantityoverride;

        /// <summary>
        /// Supplies the connection string that con is built from.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        string lesspoint, accountname, accountno, accountupi, acr, act, actcoufdate, actcoutdate, active, addr, addr1, admbillno, appcpncc, assignloc,
            banknm, bchand1, bcprice, billcustcode, billstatus, bprint, btype, calcou, cashier, cashpayment, ccredit, cdisccode, cdisctype,
            cheque, city, cmbtp, cmpname, cod, comboact, combopckcode, commamt, commper, comsname, coumaxvalue, couminvalue, country, coupnval,
            couponcode, couponpath, couponprint, couponprinternm, coupontype, crate, cumtype, cumtype1, custcredit, custdiscdate, custdiscto,
            custig, custtype, damt, date, day, dbanknm, defmsgtype, defqr, df, dir, dird, discrangefrm, discrangeto, disctype, email, expire,
            floor, ftmpnt, gactamt, gbprint, gcouamt, gcoucode, getbilldate, getcaldisc, getcname, getcntno, geticode, getiname, getmrp,
            getposcode, getrate, getweighpcost, getweighptax, getweighrate, gkqty, gpay, gpiprint, gsttr, hcc, hce, Header, ic, idisctype,
            ifsccode, ig, intype, iremark, item, itemdesc, itemnoteremark, itemrateget, kitchencode, kotprntname, kotremark, llcard,
            loyaltycard, manual, membercredit, mname, mnsl, mon, month, mpcredit, mrgtbl, mscheck, mstval, OPHNO, optype, orderprint,
            ordertype, otrate, overallamt, overalldisc, path, paytm, pbcoupon, pdiscount, percouamt, phonepe, piformat, pincode, piprint,
            plantype, pntfkot, pntg, pntsms, point, pointtype, prefno, printername, productkeyup, ptext, purcost, purtax, qecustcode, qeno,
            qetype, qrcurrcper, qrcurrdisc, qrcurrgst, qrcurrrate, qrpassqty, qsitem, ratetext, resultqoh, rolevel, samemrp, savekotremark,
            sbs, scatbill, searchvalue, sellrate, sendcustsms, serprefix, sertknprefix, settamount, settmode, setttype,
            sfttbl, showdefqr, showtbltime, shwgrp, smsamt, smsbamt, smsbs, smsg, sno, sordertype, staffcredit, state, stax, stax1,
            Structaxtype, Structaxtype1, subkotprntname, subvalue1, swiggy, tabletype, taxcode, taxenbl, taxod, taxon, taxon1, taxtype,
            tfp1bclr, tfp1fclr, tfp1fnt, tfp1imgshow, tfp2fclr, tfp2fnt, tfp2imgshow, tfp3fclr, tfp3fnt, TIN, tn, totalpoint, tranamt,
            tranremark, tsn, type, uom, upi, upoint, userid, userlevel, validmember, waiterid, voucher1, wacoupon, wasalednbill, weighttype, year,
            zomato;
        double caldiscount1, caldiscount2, calpoint, calTaxAmt, calVAT1, calVAT2, cessamt, cessper, cgetquan, comboqty, cquan, currpoint,
            discount1, discount3, fqoh, fqty1, getcoudisc, getpntdisc, gettt, gkotqty, nontax, qespdisc, qespdiscamt, qoh, quan,
            quantity, rate, round, round1, roundtax, subvalue, total, value, vat, vat1, vat2;
        int b1h, b1w, b2h, b2w, bh, bw, copies, couponcop, j, k, n, ocopies, picopies, qrcurrindex, rowIndex, sttdcw, sttdpw, weighval;
        float tfp1size, tfp2size, tfp3size;
        string[] hcig;
        byte[] photo_aray;
        DataSet dsBILLPAPER, dsCMPINFO, dsCOUPONPAPER, dsETAX, dsFACTOR1, dsFACTOR2, dsITEMMASTER, dsKITCHENCODE, dsOKOTPAPER, dsOTRATEMASTER,
            dsPURMASTER, dssubkot, dsTAXENBL, dsTSN, dsTXN;
        DataTable dtCombo, dtMENU, dtsubkot;
        SqlCommand cmdBILLPAPER, cmdCOUPONPAPER, cmdOKOTPAPER;
        SqlDataReader readKOTORDER, readOrder;
        DataRow dr;
        bool selfdepreciation;
        ExtendedButton b, c;
        System.Drawing.Font verdana10Font;
        System.IO.StreamReader reader;
        ToolTip tooltip = new ToolTip();
        Zen.Barcode.CodeQrBarcodeDraw qrcode = Zen.Barcode.BarcodeDrawFactory.CodeQr;

        /// <summary>
        /// Builds the controls only. It sets no connection, no owner and none of the starting
        /// values the other constructor assigns.
        /// </summary>
        public SALETABLETOUCH()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens a bill for the given table form, using its own SqlConnection built from the
        /// DataLAccess connection string.
        /// </summary>
        public SALETABLETOUCH(Table ownerForm)
        {
            // Must run before SqlCon is read on the next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            // "STT" tells the dialogs this form opens (PAYMENTMODE, OTITEM, OVERALLDISCOUNT) which owner to call back.
            str = "STT";
            InitializeComponent();
            // a new bill's starting values, as getRESET sets them; index -1: no line is being edited
            index = -1; getsno = "1"; n = 1; cmbtp = "N"; combopckcode = ""; itemnoteremark = ""; weighttype = ""; savekotremark = "";
            mstval = "0"; commper = "0"; commamt = "0.00"; overalldisc = "0"; overallamt = "0"; getitemkot = "N";
            defqr = ""; accountname = ""; accountno = ""; accountupi = ""; ifsccode = "";
        }

        /// <summary>
        /// Replaces the auto-saved lines stored for this bill, POS, firm and session with the
        /// grid's current rows. The existence check only decides whether a delete runs first,
        /// because both branches insert the same rows. Example: a 3-line bill saved earlier and now
        /// 4 lines ends with exactly the 4 current rows in AUTO_SAVEITEM.
        /// </summary>
        private void SIOASAVE()
        {
            try
            {
                int result;

                con.Open();
                string del = "select Item_Code from AUTO_SAVEITEM where Bill_No=@Bill_No and POS_Code=@POS_Code and Firm=@Firm and Session=@Session";
                cmd = new SqlCommand(del, con);
                cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.AddWithValue("@Session", session);
                SqlDataReader dr = null;
                dr = cmd.ExecuteReader();
                // result is 1 when at least one auto-saved row exists for this bill, and 0
                // otherwise.
                result = ((dr != null) && (dr.HasRows ? true : false) ? 1 : 0);
                // Closing the connection also closes the open reader, which has to happen before
                // the delete can run on the same connection.
                con.Close();
                if (result == 1)
                {
                    string delete = "delete from AUTO_SAVEITEM where Bill_No=@Bill_No and POS_Code=@POS_Code and Firm=@Firm and Session=@Session";
                    cmd = new SqlCommand(delete, con);
                    cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@Session", session);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // Each grid row becomes one AUTO_SAVEITEM row. Columns 6 to 8, 10, 11 and
                    // those above 31 are not stored.
                    for (int f = 0; f < dgvITEM.Rows.Count; f++)
                    {
                        string inst = ("insert into AUTO_SAVEITEM(Bill_No,S_No,Item_Code,Item_Description,Rate,Quantity,SubTotal,NetAmount,Discount_Percentage,VAT_Percentage,Discount,VAT,Taxable_Amt,Tax_Code,Type,NonTax_Amt,Round_Value,Item_Rate,Free_With,ST,ST_Value,VT,VT_Value,MRP,Date,POS_Code,Firm,Session,Location)values(@Bill_No,@S_No,@Item_Code,@Item_Description,@Rate,@Quantity,@SubTotal,@Amount,@DiscPer,@VatPer,@DiscAmt,@VatAmt,@Tax_Amt,@Tax_Code,@Type,@NonTax_Amt,@Round_Value,@Item_Rate,@Free_With,@STPer,@STAmt,@VTPer,@VTAmt,@MRP,@Date,@POS_Code,@Firm,@Session,@Location)");
                        cmd = new SqlCommand(inst, con);
                        cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                        // Value.ToString() throws on an empty cell. That ends the loop with ERROR
                        // 7262, and rows already inserted stay in the table.
                        cmd.Parameters.AddWithValue("@S_No", dgvITEM.Rows[f].Cells[0].Value.ToString());
                        cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[f].Cells[1].Value.ToString());
                        cmd.Parameters.AddWithValue("@Item_Description", dgvITEM.Rows[f].Cells[2].Value.ToString());
                        cmd.Parameters.AddWithValue("@Rate", dgvITEM.Rows[f].Cells[3].Value.ToString());
                        cmd.Parameters.AddWithValue("@Quantity", dgvITEM.Rows[f].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@SubTotal", dgvITEM.Rows[f].Cells[5].Value.ToString());
                        cmd.Parameters.AddWithValue("@Amount", dgvITEM.Rows[f].Cells[9].Value.ToString());
                        cmd.Parameters.AddWithValue("@DiscPer", dgvITEM.Rows[f].Cells[12].Value.ToString());
                        cmd.Parameters.AddWithValue("@VatPer", dgvITEM.Rows[f].Cells[13].Value.ToString());
                        cmd.Parameters.AddWithValue("@DiscAmt", dgvITEM.Rows[f].Cells[14].Value.ToString());
                        cmd.Parameters.AddWithValue("@VatAmt", dgvITEM.Rows[f].Cells[15].Value.ToString());
                        cmd.Parameters.AddWithValue("@Tax_Amt", dgvITEM.Rows[f].Cells[16].Value.ToString());
                        cmd.Parameters.AddWithValue("@Tax_Code", dgvITEM.Rows[f].Cells[17].Value.ToString());
                        cmd.Parameters.AddWithValue("@Type", dgvITEM.Rows[f].Cells[22].Value.ToString());
                        cmd.Parameters.AddWithValue("@NonTax_Amt", dgvITEM.Rows[f].Cells[24].Value.ToString());
                        cmd.Parameters.AddWithValue("@Round_Value", dgvITEM.Rows[f].Cells[25].Value.ToString());
                        cmd.Parameters.AddWithValue("@Item_Rate", dgvITEM.Rows[f].Cells[26].Value.ToString());
                        // Column 23, the code of the billed item this line is free with, is read
                        // through FormattedValue, unlike the other cells.
                        cmd.Parameters.AddWithValue("@Free_With", dgvITEM.Rows[f].Cells[23].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@STPer", dgvITEM.Rows[f].Cells[27].Value.ToString());
                        cmd.Parameters.AddWithValue("@STAmt", dgvITEM.Rows[f].Cells[28].Value.ToString());
                        cmd.Parameters.AddWithValue("@VTPer", dgvITEM.Rows[f].Cells[29].Value.ToString());
                        cmd.Parameters.AddWithValue("@VTAmt", dgvITEM.Rows[f].Cells[30].Value.ToString());
                        cmd.Parameters.AddWithValue("@MRP", dgvITEM.Rows[f].Cells[31].Value.ToString());
                        // The Date column is always stored as an empty string here.
                        cmd.Parameters.AddWithValue("@Date", "");
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        // Each insert opens and closes the connection on its own. No transaction
                        // groups the rows, so a failure leaves a partial set saved.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
                else
                {
                    // No rows are stored yet, so the same insert runs without a delete first.
                    for (int f = 0; f < dgvITEM.Rows.Count; f++)
                    {
                        string inst = ("insert into AUTO_SAVEITEM(Bill_No,S_No,Item_Code,Item_Description,Rate,Quantity,SubTotal,NetAmount,Discount_Percentage,VAT_Percentage,Discount,VAT,Taxable_Amt,Tax_Code,Type,NonTax_Amt,Round_Value,Item_Rate,Free_With,ST,ST_Value,VT,VT_Value,MRP,Date,POS_Code,Firm,Session,Location)values(@Bill_No,@S_No,@Item_Code,@Item_Description,@Rate,@Quantity,@SubTotal,@Amount,@DiscPer,@VatPer,@DiscAmt,@VatAmt,@Tax_Amt,@Tax_Code,@Type,@NonTax_Amt,@Round_Value,@Item_Rate,@Free_With,@STPer,@STAmt,@VTPer,@VTAmt,@MRP,@Date,@POS_Code,@Firm,@Session,@Location)");
                        cmd = new SqlCommand(inst, con);
                        cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@S_No", dgvITEM.Rows[f].Cells[0].Value.ToString());
                        cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[f].Cells[1].Value.ToString());
                        cmd.Parameters.AddWithValue("@Item_Description", dgvITEM.Rows[f].Cells[2].Value.ToString());
                        cmd.Parameters.AddWithValue("@Rate", dgvITEM.Rows[f].Cells[3].Value.ToString());
                        cmd.Parameters.AddWithValue("@Quantity", dgvITEM.Rows[f].Cells[4].Value.ToString());
                        cmd.Parameters.AddWithValue("@SubTotal", dgvITEM.Rows[f].Cells[5].Value.ToString());
                        cmd.Parameters.AddWithValue("@Amount", dgvITEM.Rows[f].Cells[9].Value.ToString());
                        cmd.Parameters.AddWithValue("@DiscPer", dgvITEM.Rows[f].Cells[12].Value.ToString());
                        cmd.Parameters.AddWithValue("@VatPer", dgvITEM.Rows[f].Cells[13].Value.ToString());
                        cmd.Parameters.AddWithValue("@DiscAmt", dgvITEM.Rows[f].Cells[14].Value.ToString());
                        cmd.Parameters.AddWithValue("@VatAmt", dgvITEM.Rows[f].Cells[15].Value.ToString());
                        cmd.Parameters.AddWithValue("@Tax_Amt", dgvITEM.Rows[f].Cells[16].Value.ToString());
                        cmd.Parameters.AddWithValue("@Tax_Code", dgvITEM.Rows[f].Cells[17].Value.ToString());
                        cmd.Parameters.AddWithValue("@Type", dgvITEM.Rows[f].Cells[22].Value.ToString());
                        cmd.Parameters.AddWithValue("@NonTax_Amt", dgvITEM.Rows[f].Cells[24].Value.ToString());
                        cmd.Parameters.AddWithValue("@Round_Value", dgvITEM.Rows[f].Cells[25].Value.ToString());
                        cmd.Parameters.AddWithValue("@Item_Rate", dgvITEM.Rows[f].Cells[26].Value.ToString());
                        cmd.Parameters.AddWithValue("@Free_With", dgvITEM.Rows[f].Cells[23].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@STPer", dgvITEM.Rows[f].Cells[27].Value.ToString());
                        cmd.Parameters.AddWithValue("@STAmt", dgvITEM.Rows[f].Cells[28].Value.ToString());
                        cmd.Parameters.AddWithValue("@VTPer", dgvITEM.Rows[f].Cells[29].Value.ToString());
                        cmd.Parameters.AddWithValue("@VTAmt", dgvITEM.Rows[f].Cells[30].Value.ToString());
                        cmd.Parameters.AddWithValue("@MRP", dgvITEM.Rows[f].Cells[31].Value.ToString());
                        cmd.Parameters.AddWithValue("@Date", "");
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
            }
            catch (SqlException ex)
            {
                // Database errors are reported and the method stops. The finally block still
                // closes the connection.
                MessageBox.Show(ex.Message, "ERROR 7258", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                // Any other failure, such as an empty grid cell, is reported here.
                MessageBox.Show(ex.Message, "ERROR 7262", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Maps keys to the form's actions, but only while the product search list is hidden. Each
        /// key is tested in its own if, so a key matching none of them does nothing.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (!this.dgvProductList.Visible)
            {
                if (e.KeyCode == Keys.Up)
                {
                    moveUp();
                }
                if (e.KeyCode == Keys.Down)
                {
                    moveDown();
                }
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape asks for confirmation. Only OK closes the form, and Cancel returns
                    // without changes.
                    DialogResult result1 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result1 == DialogResult.OK)
                    {

                        // The owner table form refreshes before this form closes.
                        ownerForm.GETREFRESH();
                        this.Close();
                    }
                    if (result1 == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                if (e.KeyCode == Keys.F1)
                {

                    // F1 needs both getitemkot "N" and the quantity override flag "Y".
                    if (getitemkot == "N")
                    {
                        if (quantityoverride.Equals("Y"))
                        {
                            btnQTYOVER.PerformClick();
                        }
                    }

                }
                if (e.KeyCode == Keys.F2)
                {

                    if (getitemkot == "N")
                    {
                        if (priceoverride.Equals("Y"))
                        {
                            btnPRICEOVER.PerformClick();
                        }
                    }

                }
                // F3 starts the modify/delete prompt for the current line, with no getitemkot
                // check.
                if (e.KeyCode == Keys.F3)
                {
                    ROWSELECTION();
                }
                if (e.KeyCode == Keys.F4)
                {
                    if (getitemkot == "N")
                    {
                        btnSORDER.PerformClick();
                    }
                }
                if (e.KeyCode == Keys.F5)
                {
                    // F5 moves to the last line, if any, and always puts the cursor back in the
                    // description box.
                    if (dgvITEM.Rows.Count > 0)
                    {
                        int countList = dgvITEM.Rows.Count - 1;
                        dgvITEM.Rows[countList].Selected = true;
                        dgvITEM.CurrentCell = dgvITEM.Rows[countList].Cells[0];
                        if (dgvITEM.Rows.Count > 1)
                        {
                            // Scrolls one row further so the newly selected last line comes into
                            // view.
                            dgvITEM.FirstDisplayedScrollingRowIndex = dgvITEM.FirstDisplayedScrollingRowIndex + 1;
                        }
                    }
                    txtDescription.Focus();
                }
                if (e.KeyCode == Keys.F6)
                {
                    if (getitemkot == "N")
                    {
                        btnKORDER.PerformClick();
                    }
                }
                if (e.KeyCode == Keys.F7)
                {
                    if (getitemkot == "N")
                    {
                        btnFKOT.PerformClick();
                    }
                }
                if (e.KeyCode == Keys.F8)
                {
                    if (getitemkot == "N")
                    {
                        btnDISCBILL.PerformClick();
                    }
                }
                if (e.KeyCode == Keys.F9)
                {
                    // F9 tenders when kotseries is "False". Otherwise it tenders only once
                    // getitemkot is "Y", the opposite of the other buttons' "N" check.
                    if (kotseries == "False")
                    {
                        btnTENDER.PerformClick();
                    }
                    else
                    {

                        if (getitemkot == "Y")
                        {
                            btnTENDER.PerformClick();
                        }
                    }
                }
                if (e.KeyCode == Keys.F10)
                {
                    btnCLS.PerformClick();
                }
                if (e.KeyCode == Keys.F12)
                {
                    this.getClear();
                }
                // Alt+1 and Alt+2 show and hide the tax breakdown group. Alt+3 edits the current
                // line's note.
                if (e.Alt == true && e.KeyCode == Keys.D1)
                {
                    ceLearningToggleTax.IsOn = true;
                    grpTAX.Visible = true;
                }
                if (e.Alt == true && e.KeyCode == Keys.D2)
                {
                    ceLearningToggleTax.IsOn = false;
                    grpTAX.Visible = false;
                }
                if (e.Alt == true && e.KeyCode == Keys.D3)
                {

                    if (getitemkot == "N")
                    {
                        if (dgvITEM.Rows.Count > 0)
                        {
                            int selectrow = -1;
                            string note = "";
                            selectrow = dgvITEM.CurrentCell.RowIndex;
                            // Column 46 holds the line's note text.
                            note = dgvITEM[46, selectrow].Value.ToString();
                            ITEMNOTEOVERRIDE frm = new ITEMNOTEOVERRIDE(this);
                            // Passes the row index, current note and "STT" to the note form
                            // through its INDATA delegate before the form is shown.
                            delPASSINOVER d = new delPASSINOVER(frm.INDATA);
                            d(selectrow, note, str);
                            frm.Owner = this;
                            // Shown modelessly, so this method returns at once and the note form
                            // writes back to this form on its own.
                            frm.Show();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Moves the selection one line up from the row of the first selected cell. On the top row
        /// it does nothing. Nothing happens unless at least one full row is selected.
        /// </summary>
        private void moveUp()
        {
            try
            {
                if (dgvITEM.RowCount > 0)
                {
                    if (dgvITEM.SelectedRows.Count > 0)
                    {
                        int rows = dgvITEM.Rows.Count;
                        int currentrow = dgvITEM.SelectedCells[0].OwningRow.Index;
                        if (currentrow != 0)
                        {
                            currentrow = currentrow - 1;
                            dgvITEM.ClearSelection();
                            dgvITEM.Rows[currentrow].Selected = true;
                            dgvITEM.CurrentCell = dgvITEM.Rows[currentrow].Cells[0];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is swallowed, so a failed move leaves the selection as it was.
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the selection one line down in the same way as moveUp, stopping at the last row.
        /// </summary>
        private void moveDown()
        {
            try
            {
                if (dgvITEM.RowCount > 0)
                {
                    if (dgvITEM.SelectedRows.Count > 0)
                    {

                        int rows = dgvITEM.Rows.Count;
                        int currentrow = dgvITEM.SelectedCells[0].OwningRow.Index;
                        // Example: with 5 rows, a selection on row index 4 stays put, and row
                        // index 2 moves to row 3.
                        if (currentrow != rows - 1)
                        {
                            currentrow = currentrow + 1;
                            dgvITEM.ClearSelection();
                            dgvITEM.Rows[currentrow].Selected = true;
                            dgvITEM.CurrentCell = dgvITEM.Rows[currentrow].Cells[0];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Row being modified or deleted. It is -1 when no line is being edited, which ROWSELECTION
        /// restores when it finishes.
        /// </summary>
        public int index;

        /// <summary>
        /// Asks whether to modify or delete the current line, and acts only on No (delete). Yes and
        /// Cancel return with nothing changed. Deleting a "Billed" line also removes its linked
        /// free line and database rows, then rebuilds totals, rounding and serial numbers. Lines of
        /// any other type are refused.
        /// </summary>
        private void ROWSELECTION()
        {
            try
            {
                DialogResult result1 = MessageBox.Show("What you want to do ?", "Modify/Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result1 == DialogResult.No)
                {
                    // Renumbering below starts from 1.
                    count = 1;
                    index = dgvITEM.CurrentCell.RowIndex;
                    // Only lines with type "Billed" in column 22 can be deleted. "Free" lines are
                    // refused in the else branch.
                    if (dgvITEM.Rows[index].Cells[22].Value.ToString().Equals("Billed"))
                    {
                        string itemcode = dgvITEM.Rows[index].Cells[1].Value.ToString();
                        // Every discount scheme defined for this POS is scanned to find one that
                        // gives a free item with the line being deleted.
                        string disccode = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code";
                        da = new SqlDataAdapter(disccode, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        ds = new DataSet();
                        dt = new DataTable();
                        da.Fill(dt);
                        // The foreach already holds this table's rows, so assigning a new table to
                        // dt inside the loop does not change what is iterated.
                        foreach (DataRow dr in dt.AsEnumerable())
                        {
                            string getdisccode = "select Distinct Discount_Code,Discount_Status,From_Date,To_Date,Days,From_Time,To_Time,Applicable_On from APOS_Discount_Master where Discount_Code=@Discount_Code";
                            da = new SqlDataAdapter(getdisccode, con);
                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", dr["Discount_Code"].ToString());
                            ds = new DataSet();
                            dt = new DataTable();
                            da.Fill(dt);

                            foreach (DataRow dt1 in dt.AsEnumerable())
                            {
                                // Only schemes applied to fixed items can link a free line to a
                                // billed item. Other Applicable_On values are skipped.
                                if (dt1["Applicable_On"].ToString() == "ItemFixed")
                                {
                                    string getcode = "select Code from APOS_Discount_Master where Discount_Code=@Discount_Code";
                                    da = new SqlDataAdapter(getcode, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", dr["Discount_Code"].ToString());
                                    ds = new DataSet();
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    foreach (DataRow dt2 in dt.AsEnumerable())
                                    {
                                        string getcodes = dt2["Code"].ToString();
                                        // The scheme lists the item being deleted, so its
                                        // free-item settings and the free item's master data are
                                        // loaded.
                                        if (getcodes == itemcode)
                                        {
                                            string getdiscitem = "select Discount,Discount_Type,DiscRange_From,DiscRange_To,Billed,Free_Qty,Free_Item from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code";
                                            da = new SqlDataAdapter(getdiscitem, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Code", getcodes);
                                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", dr["Discount_Code"].ToString());
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Discount_Master");
                                            con.Close();
                                            // Rows[0] throws when the scheme row is missing, which
                                            // ends the method with ERROR 7767.
                                            DataRow dr2 = ds.Tables["APOS_Discount_Master"].Rows[0];
                                            billed = dr2["Billed"].ToString();
                                            fqty = dr2["Free_Qty"].ToString();
                                            freeitem = dr2["Free_Item"].ToString();


                                            // Looks up the free item by the Free_Item code from
                                            // the scheme, not by the billed item's code.
                                            string getqoh = "select QOH,Free_Qty,Description,Rate from APOS_Item_Master where Item_Code=@Item_Code";
                                            da = new SqlDataAdapter(getqoh, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", freeitem);
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Item_Master");
                                            con.Close();
                                            DataRow dr3 = ds.Tables["APOS_Item_Master"].Rows[0];
                                            iqoh = dr3["QOH"].ToString();
                                            ifqty = dr3["Free_Qty"].ToString();
                                            fdescription = dr3["Description"].ToString();
                                            frate = dr3["Rate"].ToString();
                                        }
                                    }
                                }
                            }
                        }

                        // A Billed value other than "0" or empty means the scheme gives a free
                        // item, so its free line is searched for.
                        if (!(billed == "0") && !(billed == ""))
                        {
                            int selectrow = -1;
                            foreach (DataGridViewRow r3 in dgvITEM.Rows)
                            {
                                // A free line matches when it has the scheme's free item code,
                                // type "Free", and column 23 equal to the billed item's code. If
                                // several match, the last one is used.
                                if (r3.Cells[1].Value.ToString().Equals(freeitem) && r3.Cells[22].Value.ToString().Equals("Free") && r3.Cells[23].Value.ToString().Equals(itemcode))
                                {
                                    selectrow = r3.Index;
                                    code = dgvITEM[1, selectrow].Value.ToString();
                                    billtype = dgvITEM[22, selectrow].Value.ToString();
                                }
                            }
                            // The free line is removed before the billed line at index is removed.
                            if (code == freeitem && billtype == "Free" && selectrow > -1)
                            {
                                dgvITEM.Rows.RemoveAt(selectrow);
                            }
                        }
                        // Removes the auto-saved copy of this line, matched by item code and item
                        // rate from columns 1 and 26, before the grid row is removed.
                        if (sioa == "True")
                        {
                            string delete = "delete from AUTO_SAVEITEM where Bill_No=@Bill_No and Item_Code=@Item_Code and Item_Rate=@Item_Rate and POS_Code=@POS_Code and Firm=@Firm and Session=@Session and Location=@Location";
                            cmd = new SqlCommand(delete, con);
                            cmd.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[index].Cells[1].Value.ToString());
                            cmd.Parameters.AddWithValue("@Item_Rate", dgvITEM.Rows[index].Cells[26].Value.ToString());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // For an order booking bill, the booked line with the same item code and
                        // rate is deleted under the order number.
                        if (getbilltype.Equals("O-Order"))
                        {
                            string delete = "delete from APOS_OrderBooking where  Order_No=@Order_No and Item_Code=@Item_Code and Item_Rate=@Item_Rate and POS_Code=@POS_Code and Firm=@Firm and Session=@Session and Location=@Location";
                            cmd = new SqlCommand(delete, con);
                            cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[index].Cells[1].Value.ToString());
                            cmd.Parameters.AddWithValue("@Item_Rate", dgvITEM.Rows[index].Cells[26].Value.ToString());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        dgvITEM.Rows.RemoveAt(index);
                        // Every total is reset and summed again from the remaining rows rather
                        // than adjusted by subtracting the removed line.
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
                            // Column 5 sums to the subtotal and column 9 to the net amount that
                            // gets rounded. With no rows left, every total is 0.
                            subtotal += Convert.ToDouble(dgvITEM.Rows[i].Cells[5].Value);//subtotal
                            subtotal1 += Convert.ToDouble(dgvITEM.Rows[i].Cells[9].Value);
                            totalquan += Convert.ToDouble(dgvITEM.Rows[i].Cells[4].Value);//Quantity
                            caldiscount += Convert.ToDouble(dgvITEM.Rows[i].Cells[14].Value);//Discount
                            calVAT += Convert.ToDouble(dgvITEM.Rows[i].Cells[15].Value);//Vat
                            totalTax += Convert.ToDouble(dgvITEM.Rows[i].Cells[16].Value);//Tax_amt
                            totalNonTax += Convert.ToDouble(dgvITEM.Rows[i].Cells[24].FormattedValue);
                            sgst += Convert.ToDouble(dgvITEM.Rows[i].Cells[28].FormattedValue);
                            cgst += Convert.ToDouble(dgvITEM.Rows[i].Cells[30].FormattedValue);
                            // IGST is taken from the VAT amount in column 15, but only for lines
                            // whose tax code is exactly IGST5, IGST12, IGST18 or IGST28.
                            if (dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST5") || dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST12") || dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST18") || dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST28"))
                            {
                                igst += Convert.ToDouble(dgvITEM.Rows[i].Cells[15].FormattedValue);
                            }
                            // Column 34 holds each line's cess amount.
                            totalCess += Convert.ToDouble(dgvITEM.Rows[i].Cells[34].FormattedValue);
                        }

                        txtSTOTAL.Text = subtotal.ToString("0.00");
                        string[] categorywisereport;
                        // Splits the two-decimal net total at '.' so that index 1 is the fraction
                        // in hundredths. Example: 152.35 gives "152" and "35". A culture whose
                        // decimal separator is not '.' yields one part, and index 1 then throws.
                        categorywisereport = subtotal1.ToString("0.00").Split('.');
                        values = Convert.ToDouble(categorywisereport[1]);
                        // A whole amount needs no rounding. Example: 152.00 gives subtotal2 152
                        // and getroundValue 0.
                        if (values == 0)
                        {
                            subtotal2 = Convert.ToDouble(categorywisereport[0]);
                            getroundValue = 0;
                        }
                        else if (valuetype == "Low")
                        {
                            // Low rounds down only below the threshold. With roundvalue 50, 152.35
                            // becomes 152.00 with getroundValue -0.35, and 152.70 stays 152.70.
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
                            // Both rounds down below the threshold and up otherwise. With
                            // roundvalue 50, 152.35 becomes 152.00 (-0.35) and 152.70 becomes
                            // 153.00 (+0.30).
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
                            // High rounds up only at or above the threshold. With roundvalue 50,
                            // 152.70 becomes 153.00 (+0.30), and 152.35 stays as it is.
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
                            // Any other valuetype, including null, leaves the net total unrounded.
                            subtotal2 = subtotal1;
                            getroundValue = 0;
                        }

                        txtNAmount.Text = subtotal2.ToString("0.00");
                        txtQTY.Text = totalquan.ToString();
                        // Discount always shows with a leading minus. A positive 12.5 is formatted
                        // with a literal '-' as "-12.50", zero shows as "-0.00", and an already
                        // negative total keeps its own sign.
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
                        for (int i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            dgvITEM.Rows[i].Cells[0].Value = count.ToString();
                            count++;
                            getsno = count.ToString();
                        }
                        txtDescription.Focus();
                    }
                    else
                    {
                        // Reached for any line whose type is not "Billed".
                        MessageBox.Show("You can't delete free Item");
                    }
                    // Whether or not a line was removed, the last line is selected and scrolled
                    // into view.
                    if (dgvITEM.Rows.Count > 0)
                    {
                        int countList = dgvITEM.Rows.Count - 1;
                        dgvITEM.Rows[countList].Selected = true;
                        dgvITEM.CurrentCell = dgvITEM.Rows[countList].Cells[0];
                        if (dgvITEM.Rows.Count > 1)
                        {
                            dgvITEM.FirstDisplayedScrollingRowIndex = dgvITEM.FirstDisplayedScrollingRowIndex + 1;
                        }
                    }
                    // With no lines, numbering restarts at 1. Otherwise the next serial is the
                    // highest in column 0 plus one. After renumbering 3 lines, that gives "4".
                    if (Convert.ToInt32(dgvITEM.Rows.Count.ToString()) == 0)
                    {
                        getsno = "1";
                    }
                    else
                    {
                        int sno = (from DataGridViewRow r in dgvITEM.Rows
                                   select Convert.ToInt32(r.Cells[0].Value)).Max();
                        sno++;
                        getsno = sno.ToString();
                    }
                    // Marks that no line is being edited any more.
                    index = -1;
                }
            }
            catch (SqlException ex)
            {
                // Database errors are reported and the method stops partway. Grid rows already
                // removed stay removed.
                MessageBox.Show(ex.Message, "ERROR 7763", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 7767", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Closes the connection after any Open that an exception interrupted.
                con.Close();
            }
        }
    }
}
