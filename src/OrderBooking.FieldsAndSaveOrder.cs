using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.SqlServer.Management.Smo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.UI.WebControls;
using CrystalDecisions.ReportSource;
using System.Web.UI;
using System.Drawing.Drawing2D;
using System.Management;
using static ClosedXML.Excel.XLPredefinedFormat;
using MessageBox = System.Windows.Forms.MessageBox;

namespace POS
{
    public partial class OrderBooking : Form
    {
        #region Variable

        /// <summary>
        /// Single connection shared by every statement in the handler. Each command opens it just
        /// before executing and closes it right after, and each branch's finally block closes it
        /// again. Calling Close on an already closed SqlConnection does nothing, so the extra close
        /// is harmless when no exception occurred.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reused for every statement. A new SqlCommand is assigned before each query, so
        /// parameters added for one statement never carry over into the next.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// Adapter reused for each lookup and report query. When Fill is called while the
        /// connection is closed, the adapter opens and closes it itself, which is why some Fill
        /// calls below have no explicit Open.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// A fresh DataSet is created for each lookup, and the code only reads row 0 of the named
        /// table (or of Tables[0]). Any further rows a query returns are ignored.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Table of joined order rows handed to a Crystal report as its data source. A new table is
        /// created per print, so one report never shows rows from an earlier one.
        /// </summary>
        DataTable dt;
        private double calVAT2;
        private double value;
        private string taxtype;
        private double values;
        private double roundtax;
        private string taxon1;
        private string cumtype;
        private string taxon;
        private double totalVAT;
        private double vat;
        private string Structaxtype;
        private double totalDiscount;
        private string amounts;
        private string[] decimals;
        private double vat1;
        private double discount1;
        private double cessamt;
        private string subvalue1;
        private string taxcode;
        private string nontax;
        private int rowIndex;
        private string itemrateget;
        private double calVAT1;
        private double vat2;
        private double cessper;
        private string freeitem;
        private string code;
        private double quan;
        private string billtype;
        private string iqoh;
        private string ifqty;
        private string billed;
        private string fqty;
        private string freewith;
        private string fdescription;
        private string frate;
        private string stax1;
        private string cumtype1;
        private string Structaxtype1;
        private string taxod;
        private double rate;
        private double quantity;
        private double discount3;
        private double total;
        private double caldiscount1;
        private double caldiscount2;
        private double round;
        private double round1;
        private string itemdesc;
        private string valuetype;
        private double roundvalue;
        /// <summary>
        /// Rounding amount stored in Round_Value of the order header for new and modified orders,
        /// formatted with two decimals; for example 0.5 is written as "0.50". This handler reads it
        /// but never assigns it.
        /// </summary>
        private double getroundvalue;
        private string taxcode1;
        /// <summary>
        /// Header-level non-taxable amount written to APOS_OrderPrint.NonTax_Amt as it stands. It
        /// is not recomputed from the grid lines here.
        /// </summary>
        private string nonTaxAmt;
        private string mname;
        private string tsn;
        private string date;
        /// <summary>
        /// Location code stamped on every inserted row. It is also part of the WHERE keys for
        /// updates, cancels and the A4 and default print queries.
        /// </summary>
        private string defloc;
        /// <summary>
        /// Cash figure derived from the settlement choice, defaulting to the text "0.00" when
        /// nothing applies.
        /// </summary>
        private string cashpayment;
        /// <summary>
        /// Session key written with each row and used, together with firm, location and POS code,
        /// to identify an order when it is modified or cancelled.
        /// </summary>
        private string session;
        /// <summary>
        /// Firm name. It scopes order rows and is also the Company_Name looked up in PCS_Info for
        /// the address printed on A5 orders.
        /// </summary>
        private string firm;
        /// <summary>
        /// Receives the same text as cashpayment, but only when the settlement mode is "Cash".
        /// </summary>
        private string bchand1;
        /// <summary>
        /// Running total of grid column 31 across all lines, stored as the header's VT_Value. It is
        /// reset to 0 before each loop, so repeated saves on the same form do not accumulate.
        /// </summary>
        private double vtvalue;
        /// <summary>
        /// Running total of grid column 33 across all lines, stored as ST_Value. For example, lines
        /// holding 1.20 and 3.30 give 4.5.
        /// </summary>
        private double stvalue;
        /// <summary>
        /// "Y" when the multi-settlement checkbox is ticked, otherwise "N". It is stored as
        /// Mul_SettMode and changes where cashpayment comes from.
        /// </summary>
        private string msmode;
        /// <summary>
        /// Order_Copies from APOS_SaleInfo. It is the copy count passed to PrintToPrinter for the
        /// A4, A5 and default layouts, and the loop count for K1 tickets. If no settings row is
        /// found, it keeps the value from the previous save.
        /// </summary>
        private int copies;
        /// <summary>
        /// Order_Printing flag; only the exact value "Y" triggers printing, and any other value
        /// skips straight to clearing the form.
        /// </summary>
        private string billprint;
        /// <summary>
        /// Layout code read from APOS_SaleInfo.Order_Type. New orders branch on "A4", "A5" and
        /// "K1", with any other value using the reprint report; modified orders branch only on
        /// "K1".
        /// </summary>
        private string optype;
        /// <summary>
        /// Footer text passed to the KOT report as its SNO parameter, built from the admin row in
        /// PCS_INFO.
        /// </summary>
        private string sno;
        /// <summary>
        /// "Y" or "N" from the bank-transfer checkbox, stored as Bank_Transfer in the header.
        /// </summary>
        private string btransfer;
        /// <summary>
        /// Operation selector compared against "N", "M" and "C". The three tests are separate ifs,
        /// but the handler never changes `type`, so at most one branch runs, and any other value
        /// does nothing after the payment fields are computed.
        /// </summary>
        private string type;
        /// <summary>
        /// One ToolTip instance shared by the validation checks. Showing it on a control anchors
        /// the warning balloon beside that control.
        /// </summary>
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Service charge amount parsed from txtSChrgAmt, or 0 when blank. It is written as a
        /// number to new-order headers, while modification writes the raw text instead.
        /// </summary>
        private double chrgamt;
        /// <summary>
        /// Service charge percentage parsed the same way from txtSChrgPer, with blank giving 0.
        /// </summary>
        private double chrgper;
        /// <summary>
        /// Compared with the string "False". That value routes the phone box into cntno, the mobile
        /// number written to APOS_Customer; anything else routes it into cid and writes an empty
        /// mobile number.
        /// </summary>
        private string searchcustid;
        private string cntno;
        private string cid;
        /// <summary>
        /// Ref_Auto value from APOS_Transaction_Type; 1 means customer codes are numbered from
        /// Reference_No. As a field it keeps its value between saves and is 0 until first set.
        /// </summary>
        private int no;
        /// <summary>
        /// Prefix placed before the reference number when building a customer code.
        /// </summary>
        private string refno;
        /// <summary>
        /// Raw Reference_No text read for the customer code. Its first run of digits is incremented
        /// and written back as the next number.
        /// </summary>
        private string custcode;
        /// <summary>
        /// Company address parts below are filled from PCS_Info for the current firm and are used
        /// only as A5 report parameters. If no row is found, they keep their earlier values.
        /// </summary>
        private string add;
        private string add1;
        private string city;
        private string state;
        private string country;
        private string pin;
        private string contact;
        private string TIN;
        /// <summary>
        /// Order_Type read back from the saved header; it decides the A5 report heading.
        /// </summary>
        private string ordertype;
        /// <summary>
        /// Report heading: "ESTIMATE" when the order type is "E-Estimate", otherwise "ORDER".
        /// </summary>
        private string Header;
        /// <summary>
        /// Number of existing booking rows for an item in the order being modified. A value above 0
        /// means update; 0 means insert.
        /// </summary>
        private int count;
        private string query;
        private string disctype;
        private string stax;
        private DataRow dr;
        private string oetype;
        private string orderNo;
        private string frmtype;


        #endregion


        #region Events

        /// <summary>
        /// Save button handler. It derives payment flags, then runs the new, modify or cancel path
        /// chosen by `type`, and each path validates its inputs before touching the database.
        /// </summary>
        private void btnSaveOrder_Click(object sender, EventArgs e)
        {
            // Captured before any database work, because the reset steps later set the booking and
            // delivery pickers back to this same text.
            date = dateOrder.Text;
            Regex emailRegex = new Regex(@"^[a-zA-Z][\w\.-]{2,28}[a-zA-Z0-9]@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z]$");
            // Multi-settlement flag is resolved first because the cash calculation below depends
            // on it.
            if (chkMSMode.Checked)
            {
                msmode = "Y";
            }
            else
            {
                msmode = "N";
            }
            // With no settlement mode chosen, cashpayment is the cash box only in multi-settlement
            // mode (blank becomes "0.00"), and "0.00" otherwise.
            if (string.IsNullOrEmpty(cmbSettMode.Text.Trim()))
            {

                if (msmode == "Y")
                {
                    if (txtCash.Text.Trim() == "")
                    {
                        cashpayment = "0.00";
                    }
                    else
                    {
                        cashpayment = txtCash.Text.Trim();
                    }
                }
                else
                {
                    cashpayment = "0.00";
                }
            }
            else
            {
                // For the "Cash" mode, the advance amount becomes the cash figure whether or not
                // multi-settlement is on. For example, advance "500" gives cashpayment "500" and
                // bchand1 "500", while a blank advance gives "0.00" for both.
                if (cmbSettMode.Text.Trim().Equals("Cash"))
                {
                    if (msmode == "Y")
                    {
                        if (string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()))
                        {
                            cashpayment = "0.00";
                        }
                        else
                        {
                            cashpayment = txtAdvanceAmt.Text.Trim();
                        }
                        bchand1 = cashpayment;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()))
                        {
                            cashpayment = "0.00";
                        }
                        else
                        {
                            cashpayment = txtAdvanceAmt.Text.Trim();
                        }
                        bchand1 = cashpayment;
                    }
                }
                else
                {
                    // Any other named settlement mode behaves like the empty case: the cash box
                    // counts only in multi-settlement mode.
                    if (msmode == "Y")
                    {
                        if (txtCash.Text.Trim() == "")
                        {
                            cashpayment = "0.00";
                        }
                        else
                        {
                            cashpayment = txtCash.Text.Trim();
                        }
                    }
                    else
                    {
                        cashpayment = "0.00";
                    }
                }
            }
            if (chkBTransfer.Checked)
            {
                btransfer = "Y";
            }
            else
            {
                btransfer = "N";
            }
            // New-order path. The checks run in order and only the first failure is reported,
            // after which nothing is saved and the handler returns without reaching the other
            // branches' bodies.
            if (type == "N")
            {
                if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select POS Code", (IWin32Window)cmbPOS);
                    cmbPOS.Focus();
                }
                else if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                {
                    MessageBox.Show("Order No. Should not Empty");
                    cmbTR.Focus();
                }
                else if (string.IsNullOrEmpty(cmbTR.Text.Trim()))
                {
                    MessageBox.Show("Table No. Should not Empty");
                    cmbTR.Focus();
                }
                else if (Convert.ToDateTime(dateTimePicker2.Text) > Convert.ToDateTime(dateTimePicker3.Text))
                {
                    MessageBox.Show("Order delivery date should not be less than order booking date");
                }
                else
                {
                    try
                    {
                        // Service charge fields are parsed inside the try, so non-numeric text
                        // throws a FormatException that reaches the general catch below.
                        if (string.IsNullOrEmpty(txtSChrgAmt.Text.Trim()))
                        {
                            chrgamt = 0;
                        }
                        else
                        {
                            chrgamt = Convert.ToDouble(txtSChrgAmt.Text.Trim());
                        }
                        if (string.IsNullOrEmpty(txtSChrgPer.Text.Trim()))
                        {
                            chrgper = 0;
                        }
                        else
                        {
                            chrgper = Convert.ToDouble(txtSChrgPer.Text.Trim());
                        }
                        // Totals are cleared before the loop so that they only sum the lines of
                        // this save.
                        stvalue = 0;
                        vtvalue = 0;
                        // One APOS_OrderBooking row is inserted per grid row, with every value
                        // taken by column index: 0 serial, 1 item code, 2 description, 3 rate, 4
                        // quantity, 5 subtotal, 6 net amount, 14–19 discount, VAT, taxable and tax
                        // code, 26–37 type, free-with, non-tax, item rate, VT/ST, MRP, KOT
                        // quantity and cess. Reordering grid columns silently shifts these values.
                        for (int i = 0; i < dgvORDER.Rows.Count; i++)
                        {
                            string insqur = "insert into APOS_OrderBooking(S_No,Order_No,Item_Code,Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,Tax_Code,NetAmount,POS_Code,Date,Order_Status,Type,FreeWith,Cust_Code,Item_Rate,Location,Session,Firm,Order_Type,VT,VT_Value,ST,ST_Value,MRP,KOTQTY,CessPer,CessAmt,TableNo)" +
                            "values(@S_No,@Order_No,@Item_Code,@Item_Description,@Quantity,@SubTotal,@Discount_Percentage,@Rate,@VAT_Percentage,@Discount,@VAT,@Taxable_Amt,@NonTax_Amt,@Tax_Code,@NetAmount,@POS_Code,@Date,@Order_Status,@Type,@FreeWith,@Cust_Code,@Item_Rate,@Location,@Session,@Firm,@Order_Type,@VT,@VT_Value,@ST,@ST_Value,@MRP,@KOTQTY,@CessPer,@CessAmt,@TableNo)";
                            cmd = new SqlCommand(insqur, con);
                            // FormattedValue sends each cell as its displayed text, so the
                            // database receives the same string the user sees, converted by SQL
                            // Server to the column type.
                            cmd.Parameters.AddWithValue("@S_No", dgvORDER.Rows[i].Cells[0].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Code", dgvORDER.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Item_Description", dgvORDER.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Quantity", dgvORDER.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SubTotal", dgvORDER.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Discount_Percentage", dgvORDER.Rows[i].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@VAT_Percentage", dgvORDER.Rows[i].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Discount", dgvORDER.Rows[i].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@VAT", dgvORDER.Rows[i].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Taxable_Amt", dgvORDER.Rows[i].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@NonTax_Amt", dgvORDER.Rows[i].Cells[28].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Rate", dgvORDER.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Tax_Code", dgvORDER.Rows[i].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@NetAmount", dgvORDER.Rows[i].Cells[6].FormattedValue.ToString());
                            // Every line is saved with status "P"; the cancel path later changes
                            // it to 'C'.
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Order_Status", "P");
                            cmd.Parameters.AddWithValue("@Type", dgvORDER.Rows[i].Cells[26].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@FreeWith", dgvORDER.Rows[i].Cells[27].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Item_Rate", dgvORDER.Rows[i].Cells[29].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@Order_Type", cmbOType.Text.Trim());
                            cmd.Parameters.AddWithValue("@VT", dgvORDER.Rows[i].Cells[30].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@VT_Value", dgvORDER.Rows[i].Cells[31].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ST", dgvORDER.Rows[i].Cells[32].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ST_Value", dgvORDER.Rows[i].Cells[33].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@MRP", dgvORDER.Rows[i].Cells[34].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@KOTQTY", dgvORDER.Rows[i].Cells[35].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@CessPer", dgvORDER.Rows[i].Cells[36].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@CessAmt", dgvORDER.Rows[i].Cells[37].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TableNo", cmbTR.Text.Trim());

                            // The connection is opened and closed per row, so each line commits on
                            // its own. If the third line fails, the first two stay in the table
                            // and the catch runs.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            stvalue = stvalue + Convert.ToDouble(dgvORDER.Rows[i].Cells[33].Value);
                            vtvalue = vtvalue + Convert.ToDouble(dgvORDER.Rows[i].Cells[31].Value);
                        }
                        // One header row per order. Its money totals come from the summary text
                        // boxes as they stand, while VT_Value and ST_Value use the sums just
                        // computed from the grid.
                        string str = "insert into APOS_OrderPrint(POS_Code,SubTotal,Amount,Discount,VAT,Order_No,Date,Taxable_Amt,NonTax_Amt,Order_Status,Sett_Mode,Mul_SettMode,Cash,Credit_Card,Cust_Credit,Cheque,Bank_Transfer,Transfer_Amt,Bank_Name,Delivery_Message,Billing_Instruction,Advance_Amt,Cust_Code,Location,Session,Firm,Order_Type,Service_ChargeAmt,Service_ChargePer,VT_Value,ST_Value,Round_Value,TableNo)" +
                        "values(@POS_Code,@SubTotal,@Amount,@Discount,@VAT,@Order_No,@Date,@Taxable_Amt,@NonTax_Amt,@Order_Status,@Sett_Mode,@Mul_SettMode,@Cash,@Credit_Card,@Cust_Credit,@Cheque,@Bank_Transfer,@Transfer_Amt,@Bank_Name,@Delivery_Message,@Billing_Instruction,@Advance_Amt,@Cust_Code,@Location,@Session,@Firm,@Order_Type,@Service_ChargeAmt,@Service_ChargePer,@VT_Value,@ST_Value,@Round_Value,@TableNo)";
                        cmd = new SqlCommand(str, con);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@SubTotal", txtSTotal.Text.Trim());
                        cmd.Parameters.AddWithValue("@Amount", txtNAmount.Text.Trim());
                        cmd.Parameters.AddWithValue("@Discount", txtDiscount.Text.Trim());
                        cmd.Parameters.AddWithValue("@VAT", txtVAT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmd.Parameters.AddWithValue("@Taxable_Amt", txtTaxAmt.Text.Trim());
                        cmd.Parameters.AddWithValue("@NonTax_Amt", nonTaxAmt);
                        cmd.Parameters.AddWithValue("@Order_Status", "P");
                        cmd.Parameters.AddWithValue("@Sett_Mode", cmbSettMode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Mul_SettMode", msmode);
                        cmd.Parameters.AddWithValue("@Cash", txtCash.Text.Trim());
                        cmd.Parameters.AddWithValue("@Credit_Card", txtCreditCard.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Credit", txtCustCredit.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cheque", txtCheque.Text.Trim());
                        cmd.Parameters.AddWithValue("@Bank_Transfer", btransfer);
                        cmd.Parameters.AddWithValue("@Transfer_Amt", txtTAmount.Text.Trim());
                        cmd.Parameters.AddWithValue("@Bank_Name", cmbBankName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Delivery_Message", txtDMsg.Text.Trim());
                        cmd.Parameters.AddWithValue("@Billing_Instruction", txtBInst.Text.Trim());
                        cmd.Parameters.AddWithValue("@Advance_Amt", txtAdvanceAmt.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Order_Type", cmbOType.Text.Trim());
                        cmd.Parameters.AddWithValue("@Service_ChargeAmt", chrgamt);
                        cmd.Parameters.AddWithValue("@Service_ChargePer", chrgper);
                        cmd.Parameters.AddWithValue("@VT_Value", vtvalue);
                        // SQL Server matches parameter names case-insensitively, so this binds to
                        // @ST_Value in the statement.
                        cmd.Parameters.AddWithValue("@ST_value", stvalue);
                        // Formats with two decimals regardless of the stored double's precision;
                        // for example 0.126 becomes "0.13".
                        cmd.Parameters.AddWithValue("@Round_Value", getroundvalue.ToString("0.00"));
                        cmd.Parameters.AddWithValue("@TableNo", cmbTR.Text.Trim());

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Customer-order row pairing the order with the customer's details and the
                        // booking and delivery dates and times. The times are stored as the
                        // pickers' display text.
                        string quryPrint = "insert into APOS_CustOrder(POS_Code,Order_No,Cust_Code,Cust_Name,Address,EmailId,Mobile_No,OB_Date,OB_Time,OD_Date,OD_Time,Location,Session,Firm) values(@POS_Code,@Order_No,@Cust_Code,@Cust_Name,@Address,@EmailId,@Mobile_No,@OB_Date,@OB_Time,@OD_Date,@OD_Time,@Location,@Session,@Firm)";
                        cmd = new SqlCommand(quryPrint, con);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                        // Stored name is the title, a space, then the name; with an empty title it
                        // starts with a single space.
                        cmd.Parameters.AddWithValue("@Cust_Name", cmbTitle.Text.Trim() + " " + txtCustName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Address", cmbCity.Text.Trim());
                        cmd.Parameters.AddWithValue("@EmailId", txtGSTIN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Mobile_No", txtCustPhoneNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@OB_Date", Convert.ToDateTime(dateTimePicker2.Text));
                        cmd.Parameters.AddWithValue("@OB_Time", (dateTimePicker1.Text));
                        cmd.Parameters.AddWithValue("@OD_Date", Convert.ToDateTime(dateTimePicker3.Text));
                        cmd.Parameters.AddWithValue("@OD_Time", (dateTimePicker4.Text.Trim()));
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Decides whether the phone box is saved as the customer's mobile number
                        // (cntno) or kept in cid with an empty mobile number.
                        if (searchcustid == "False")
                        {
                            cntno = txtCustPhoneNo.Text.Trim();
                            cid = "";
                        }
                        else
                        {
                            cid = txtCustPhoneNo.Text.Trim();
                            cntno = "";
                        }
                        // Checks whether this customer code already exists for the POS. Only
                        // HasRows is read, and closing the connection also closes the reader, so
                        // no reader stays open for the next command.
                        con.Open();
                        string qurry = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                        cmd = new SqlCommand(qurry, con);
                        cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        // This local reader hides the class field of the same name for the rest of
                        // the try block.
                        SqlDataReader dr = cmd.ExecuteReader();
                        bool custExists = dr != null && dr.HasRows == true;
                        con.Close();
                        // Known customer: its details are overwritten from the form, then the
                        // numbering settings for this POS are read to refresh the code box.
                        if (custExists)
                        {
                            string qurry1 = "update APOS_Customer set Title=@Title,Cust_Name=@Cust_Name,Cust_Identifier=@Cust_Identifier,Cust_TINNO=@Cust_TINNO,Cust_City=@Cust_City,Cust_MobileNo=@Cust_MobileNo where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                            cmd = new SqlCommand(qurry1, con);
                            cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Name", txtCustName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Identifier", txtCard.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_TINNO", txtGSTIN.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_City", cmbCity.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_MobileNo", cntno);
                            cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // Numbering settings for customer codes, filtered by location equal to
                            // the selected POS code. When no row matches, `no` and `refno` keep
                            // their previous values.
                            string qurry2 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Customer Code' and Transaction_Location=@Transaction_Location";
                            da = new SqlDataAdapter(qurry2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Transaction_Type");
                            con.Close();
                            if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                            {
                                DataRow dr1 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                                no = Convert.ToInt32(dr1["Ref_Auto"].ToString());
                                refno = dr1["Prefix"].ToString();
                            }
                            // With automatic numbering on, the highest stored Reference_No is
                            // fetched. An empty result shows a prompt to define it; otherwise the
                            // box shows prefix plus number, for example prefix "C" and "0007"
                            // giving "C0007".
                            if (no == 1)
                            {
                                string qur5 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Customer Code' and Transaction_Location=@Transaction_Location";
                                cmd = new SqlCommand(qur5, con);
                                cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                                con.Open();
                                SqlDataReader drs = cmd.ExecuteReader();
                                if (drs.Read())
                                {
                                    string spursno = drs[0].ToString();
                                    if (spursno == "")
                                    {
                                        MessageBox.Show("Please Define Reference No.");
                                    }
                                    else
                                    {
                                        custcode = spursno;
                                        txtCustCode.Text = refno + spursno;
                                    }
                                }
                                con.Close();
                            }
                            else
                            {
                                // Manual numbering keeps the typed code, only trimmed.
                                txtCustCode.Text = txtCustCode.Text.Trim();
                            }

                        }
                        else
                        {
                            // New customer: the insert stores an empty e-mail and the image name
                            // "default.png", with the mobile number chosen above.
                            string qurry1 = "insert into APOS_Customer(Cust_Code,Title,Cust_Name,Cust_EmailId,Cust_TINNO,Cust_City,Cust_MobileNo,Cust_Identifier,Cust_Image,Location,POS_Code)" +
                            "values(@Cust_Code,@Title,@Cust_Name,@Cust_EmailId,@Cust_TINNO,@Cust_City,@Cust_MobileNo,@Cust_Identifier,@Cust_Image,@Location,@POS_Code)";
                            cmd = new SqlCommand(qurry1, con);
                            cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Name", txtCustName.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_EmailId", "");
                            cmd.Parameters.AddWithValue("@Cust_TINNO", txtGSTIN.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_City", cmbCity.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_MobileNo", cntno);
                            cmd.Parameters.AddWithValue("@Cust_Identifier", txtCard.Text.Trim());
                            cmd.Parameters.AddWithValue("@Cust_Image", "default.png");
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();


                            // This test uses `no` as left by an earlier save, since it is not read
                            // again before this point; when it is not 1, the code box is simply
                            // cleared.
                            if (no == 1)
                            {
                                // This re-read has no location filter, so the first 'Customer
                                // Code' row returned supplies the flag and prefix.
                                string qurry2 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Customer Code'";
                                da = new SqlDataAdapter(qurry2, con);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_Transaction_Type");
                                con.Close();
                                if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                                {
                                    DataRow dr1 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                                    no = Convert.ToInt32(dr1["Ref_Auto"].ToString());
                                    refno = dr1["Prefix"].ToString();
                                }
                                if (no == 1)
                                {
                                    string rsno = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Customer Code'";
                                    cmd = new SqlCommand(rsno, con);
                                    con.Open();
                                    SqlDataReader drs = cmd.ExecuteReader();
                                    if (drs.Read())
                                    {
                                        string spursno = drs[0].ToString();
                                        if (spursno == "")
                                        {
                                            MessageBox.Show("Please Define Reference No.");
                                        }
                                        else
                                        {
                                            custcode = spursno;
                                            txtCustCode.Text = refno + spursno;
                                        }
                                    }
                                    con.Close();
                                }
                                else
                                {
                                    txtCustCode.Text = txtCustCode.Text.Trim();
                                }
                            }
                            else
                            {
                                txtCustCode.Text = "";
                            }
                            
                            // Advances the stored counter while keeping its zero padding. The
                            // first digit run in custcode is taken, and a format of as many '0'
                            // characters as it has digits is built; for example "0041" uses format
                            // "0000" and becomes "0042", and "0999" becomes "1000". "9999" grows
                            // to "10000". A null custcode or a digit run beyond int range throws
                            // into the general catch.
                            if (no == 1)
                            {
                                string numericPart = Regex.Match(custcode, @"\d+").Value;
                                string len1 = numericPart.Length.ToString();
                                char ch = '0';
                                StringBuilder stri = new StringBuilder();
                                stri.Append(ch, Convert.ToInt32(len1));
                                string gn = (Convert.ToInt32(numericPart) + 1).ToString(stri.ToString());
                                // Updates Reference_No on every 'Customer Code' row, with no
                                // location filter.
                                string qurryUP = "update APOS_Transaction_Type set Reference_No=@Reference_No where Transaction_Description='Customer Code'";
                                cmd = new SqlCommand(qurryUP, con);
                                cmd.Parameters.AddWithValue("@Reference_No", gn);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                // Clears this POS's temporary customer rows once the new code has
                                // been issued.
                                string query2 = "delete from APOS_TempCustomer where POS_Code=@POS_Code";
                                cmd = new SqlCommand(query2, con);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        // Makes the grid's row headers and first column visible again.
                        dgvORDER.RowHeadersVisible = true;
                        dgvORDER.Columns[0].Visible = true;
                        // Reads the print settings for the POS: copy count, print flag and layout.
                        // If no row exists, the values from the previous save are used.
                        string strid = "select Order_Copies,Order_Printing,Order_Type from APOS_SaleInfo where POS_Code=@POS_Code";
                        da = new SqlDataAdapter(strid, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_SaleInfo");
                        con.Close();
                        if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                        {
                            DataRow dr5 = ds.Tables["APOS_SaleInfo"].Rows[0];
                            // The copy count is converted from text, so an empty or non-numeric
                            // Order_Copies throws into the general catch.
                            copies = Convert.ToInt32(dr5["Order_Copies"].ToString());
                            billprint = dr5["Order_Printing"].ToString();
                            optype = dr5["Order_Type"].ToString();
                        }


                        // Company address for the firm, used only on the A5 layout. The adapter
                        // opens and closes the connection itself here.
                        string uc = @"select Address,Address1,City,State,Country,PinCode,Office_PhoneNo,TIN_No from PCS_Info where Company_Name=@Company_Name";
                        da = new SqlDataAdapter(uc, con);
                        da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            add = ds.Tables[0].Rows[0]["Address"].ToString();
                            add1 = ds.Tables[0].Rows[0]["Address1"].ToString();
                            city = ds.Tables[0].Rows[0]["City"].ToString();
                            state = ds.Tables[0].Rows[0]["State"].ToString();
                            country = ds.Tables[0].Rows[0]["Country"].ToString();
                            pin = ds.Tables[0].Rows[0]["PinCode"].ToString();
                            contact = ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                            TIN = ds.Tables[0].Rows[0]["TIN_No"].ToString();
                        }
                        // Reads back the order type from the header saved above to choose the
                        // report heading. Anything but "E-Estimate", including "O-Order", yields
                        // "ORDER", and Header keeps its old value if no header row is found.
                        string uc1 = @"select Order_Type from APOS_OrderPrint where Order_No=@Order_No and Firm=@Firm";
                        da = new SqlDataAdapter(uc1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            ordertype = ds.Tables[0].Rows[0]["Order_Type"].ToString();
                            if (ordertype == "E-Estimate")
                            {
                                Header = "ESTIMATE";
                            }
                            else if (ordertype == "O-Order")
                            {
                                Header = "ORDER";
                            }
                            else
                            {
                                Header = "ORDER";
                            }
                        }
                        // Builds the KOT footer from the admin row's office phone. An empty phone
                        // yields an empty footer, and a missing admin row yields a fixed text.
                        string uc2 = @"select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                        da = new SqlDataAdapter(uc2, con);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                        }
                        else
                        {
                            sno = "Developed by TELRONO-5550100100";
                        }


                        // Printing happens only when the flag is "Y". Both sub-branches end by
                        // clearing the form in the same way, but only this one prints first.
                        if (billprint == "Y")
                        {
                            // The A4 layout uses the reprint report. The join pulls item unit,
                            // company and customer details, and the rows are filtered by order
                            // number, date (day/month/year) and location.
                            if (optype == "A4")
                            {
                                da = new SqlDataAdapter(" SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, " +
                                   "APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, " +
                                      "APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, " +
                                      "APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM,  APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, " +
                                        "APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time " +
                                      "FROM APOS_OrderBooking " +
                                      "INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code " +
                                      "INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code " +
                                      "INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No " +
                                      "INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,@Date,103) and APOS_OrderBooking.Location=@Location", con);
                                da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Date", date);
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);

                                dt = new DataTable();
                                con.Open();
                                da.Fill(dt);
                                con.Close();


                                // The report file is loaded from a fixed local path, so a missing
                                // file throws and lands in the general catch.
                                CrystalDecisions.CrystalReports.Engine.ReportDocument cr25 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                                cr25.Load(@"C:\JALNOREX\ReprintOrderReport.rpt");
                                cr25.SetDataSource(dt);

                                // A new PrintDocument's PrinterSettings name the system default
                                // printer, so every report here goes to that printer.
                                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                                cr25.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                                // Prints `copies` collated copies. Start and end page 0 print all
                                // pages.
                                cr25.PrintToPrinter(copies, true, 0, 0);
                                // Closing and disposing releases the report engine's resources for
                                // this document.
                                cr25.Close();
                                cr25.Dispose();
                            }
                            else if (optype == "A5")
                            {
                                // The A5 layout adds service charge, tax split, footer and
                                // other-info columns, and filters by POS, order, date, firm and
                                // session instead of location.
                                string uc3 = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, " +
                                    "APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, " +
                                    "APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, " +
                                    "APOS_Item_Master.UOM,  APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal, " +
                                    "APOS_OrderPrint.Discount,  APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, " +
                                    "APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction, " +
                                    "APOS_CustOrder.Cust_Name, APOS_CustOrder.OB_Date, APOS_CustOrder.OB_Time, APOS_CustOrder.OD_Date, APOS_CustOrder.OD_Time,APOS_CustOrder.Address, APOS_CustOrder.Mobile_No,APOS_OrderPrint.Service_ChargePer,APOS_OrderPrint.Service_ChargeAmt," +
                                    "APOS_OrderPrint.Order_Type,APOS_OrderPrint.Firm,APOS_OrderPrint.Location,APOS_OrderPrint.Session,APOS_OrderPrint.Amount,APOS_OrderBooking.Item_Rate,APOS_OrderBooking.NonTax_Amt," +
                                    "APOS_OrderBooking.Taxable_Amt, " +
                                    "APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT as Expr1, APOS_OrderBooking.Discount as Expr2, APOS_SaleInfo.Bill_Footer, " +
                                    "APOS_SaleInfo.Other_Info " +
                                    "FROM APOS_OrderBooking " +
                                    "INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code " +
                                    "INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code " +
                                    "INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No " +
                                    "INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No = APOS_CustOrder.Order_No " +
                                    "where APOS_OrderBooking.POS_Code=@POS_Code " +
                                    "and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,@Date,103) and APOS_OrderBooking.Firm=@Firm and APOS_OrderBooking.Session=@Session";
                                da = new SqlDataAdapter(uc3, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Date", date);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                dt = new DataTable();
                                con.Open();
                                da.Fill(dt);
                                con.Close();

                                CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                                rd.Load(@"C:\JALNOREX\OrderA5.rpt");
                                rd.SetDataSource(dt);
                                // Report parameters join the company address parts; for example
                                // city and state become "city, state", and country and pin become
                                // "country-pin".
                                rd.SetParameterValue("Header", Header);
                                rd.SetParameterValue("Address", add + ", " + add1);
                                rd.SetParameterValue("Address1", city + ", " + state);
                                rd.SetParameterValue("Country", country + "-" + pin);
                                rd.SetParameterValue("Phone", "Mobile No. " + contact);
                                rd.SetParameterValue("TIN", "TIN No. " + TIN);

                                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                                rd.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                                rd.PrintToPrinter(copies, true, 0, 0);
                                rd.Close();
                                rd.Dispose();
                            }
                            else if (optype == "K1")
                            {
                                
                                // Each pass of this loop prints one copy, so the ticket
                                // comes out Order_Copies times.
                                for (int i = 0; i < copies; i++)
                                {
                                    // The ticket query keeps only lines whose KOTQTY is not empty
                                    // and joins header and customer rows on the same session. It
                                    // is re-run for each copy.
                                    string uc3 = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, " +
                                    "APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, " +
                                    "APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, " +
                                    "APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type,APOS_OrderPrint.Firm," +
                                    "APOS_CustOrder.Cust_Name " +
                                    "FROM APOS_OrderBooking " +
                                    "INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session " +
                                    "INNER JOIN APOS_CustOrder on APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.Session=APOS_CustOrder.Session " +
                                    " where APOS_OrderBooking.POS_Code=@POS_Code " +
                                    "and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.Date=Convert(DateTime,@Date,103) and APOS_OrderBooking.Firm=@Firm and APOS_OrderBooking.Session=@Session";
                                    da = new SqlDataAdapter(uc3, con);
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Date", date);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    dt = new DataTable();
                                    con.Open();
                                    da.Fill(dt);
                                    con.Close();

                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr26 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                                    cr26.Load(@"C:\JALNOREX\KOT.rpt");
                                    cr26.SetDataSource(dt);
                                    // The footer text built above is passed as the SNO parameter.
                                    cr26.SetParameterValue("SNO", sno);

                                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                                    cr26.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                                    cr26.PrintToPrinter(1, true, 0, 0);
                                    cr26.Close();
                                    cr26.Dispose();
                                }
                                
                            }
                            else
                            {
                                da = new SqlDataAdapter(" SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, " +
                                                  "APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, "+
                                                     "APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, "+
                                                     "APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM,  APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, " +
                                                       "APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time "+
                                                     "FROM APOS_OrderBooking " +
                                                     "INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code " +
                                                     "INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code " +
                                                     "INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session "+
                                                     "INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,@Date,103) and APOS_OrderBooking.Location=@Location", con);
                                da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Date", date);
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);

                                dt = new DataTable();
                                con.Open();
                                da.Fill(dt);
                                con.Close();


                                CrystalDecisions.CrystalReports.Engine.ReportDocument cr25 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                                cr25.Load(@"C:\JALNOREX\ReprintOrderReport.rpt");
                                cr25.SetDataSource(dt);

                                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                                cr25.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                                cr25.PrintToPrinter(copies, true, 0, 0);
                                cr25.Close();
                                cr25.Dispose();
                            }
                            // Form reset after printing. Booking and delivery pickers return to
                            // the saved date, the two time pickers get today formatted with their
                            // own CustomFormat, the serial box restarts at "1", and Save is
                            // disabled until new lines are added.
                            dateTimePicker2.Text = date;
                            dateTimePicker3.Text = date;
                            dateTimePicker1.Text = (System.DateTime.Today).ToString(dateTimePicker1.CustomFormat);
                            dateTimePicker4.Text = (System.DateTime.Today).ToString(dateTimePicker4.CustomFormat);
                            txtOrderNo.Text = "";
                            txtDiscount.Text = "";
                            txtSTotal.Text = "";
                            txtVAT.Text = "";
                            txtNAmount.Text = "";
                            txtSNo.Text = "1";
                            txtCode.Text = "";
                            txtDescription.Text = "";
                            txtRate.Text = "0";
                            txtDisc.Text = "";
                            txtTaxAmt.Text = "";
                            txtCode.Text = "";
                            txtCustName.Text = "";
                            txtGSTIN.Text = "";
                            txtCustPhoneNo.Text = "";
                            txtCard.Text = "";
                            txtMRP.Text = "";
                            txtAdvanceAmt.Text = "";
                            numericUpDown3.Value = 1;
                            txtCash.Text = "";
                            txtCustCredit.Text = "";
                            txtCreditCard.Text = "";
                            txtCheque.Text = "";
                            txtTAmount.Text = "";
                            cmbCity.Text = "";
                            txtRemark.Text = "";
                            cmbBankName.Text = "";
                            txtDMsg.Text = "";
                            txtSChrgAmt.Text = "";
                            txtSChrgPer.Text = "";
                            txtBInst.Text = "";
                            cmbTitle.Text = "";
                            cmbTR.Text = "";
                            cmbTR.Focus();
                            btnSaveOrder.Enabled = false;
                            // Rows are removed directly, since a new order's grid is filled row by
                            // row rather than through a DataSource.
                            dgvORDER.Rows.Clear();
                        }
                        else
                        {
                            // Without printing, the same inputs are cleared so the form is ready
                            // for the next order.
                            dateTimePicker2.Text = date;
                            dateTimePicker3.Text = date;
                            dateTimePicker1.Text = (System.DateTime.Today).ToString(dateTimePicker1.CustomFormat);
                            dateTimePicker4.Text = (System.DateTime.Today).ToString(dateTimePicker4.CustomFormat);
                            txtOrderNo.Text = "";
                            txtDiscount.Text = "";
                            txtSTotal.Text = "";
                            txtVAT.Text = "";
                            txtNAmount.Text = "";
                            txtSNo.Text = "1";
                            txtCode.Text = "";
                            txtDescription.Text = "";
                            txtRate.Text = "0";
                            txtDisc.Text = "";
                            txtTaxAmt.Text = "";
                            txtCode.Text = "";
                            txtCustName.Text = "";
                            txtGSTIN.Text = "";
                            txtCustPhoneNo.Text = "";
                            txtCard.Text = "";
                            txtMRP.Text = "";
                            txtAdvanceAmt.Text = "";
                            txtCash.Text = "";
                            txtCustCredit.Text = "";
                            txtCreditCard.Text = "";
                            txtCheque.Text = "";
                            txtTAmount.Text = "";
                            cmbBankName.Text = "";
                            cmbCity.Text = "";
                            txtRemark.Text = "";
                            txtDMsg.Text = "";
                            txtBInst.Text = "";
                            txtSChrgAmt.Text = "";
                            txtSChrgPer.Text = "";
                            numericUpDown3.Value = 1;
                            cmbTitle.Text = "";
                            cmbTR.Text = "";
                            cmbTR.Focus();
                            btnSaveOrder.Enabled = false;
                            dgvORDER.Rows.Clear();
                        }
                    }
                    catch (SqlException sx)
                    {
                        sx.ToString();
                        MessageBox.Show("RunTime Error 40044", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        GETRESET();
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        MessageBox.Show("Printer not Available");
                        GETRESET();
                    }
                    finally
                    {
                        // Runs on every outcome so the shared connection is closed even when an
                        // exception fired between an Open and its Close.
                        con.Close();
                    }
                }
            }
            // Modify path. It validates the POS code, order number and date order as above, but
            // has no table-number check.
            if (type == "M")
            {
                if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select POS Code", (IWin32Window)cmbPOS);
                    cmbPOS.Focus();
                }
                else if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Order No. Should not Empty", (IWin32Window)txtOrderNo);
                    txtOrderNo.Focus();
                }
                else if (Convert.ToDateTime(dateTimePicker2.Text) > Convert.ToDateTime(dateTimePicker3.Text))
                {
                    MessageBox.Show("Order delivery date should not be less than order booking date");
                }
                else
                {
                    try
                    {
                        // Totals are accumulated inside the loop, before each row's header update.
                        stvalue = 0;
                        vtvalue = 0;
                        for (int i = 0; i < dgvORDER.Rows.Count; i++)
                        {
                            stvalue = stvalue + Convert.ToDouble(dgvORDER.Rows[i].Cells[33].Value);
                            vtvalue = vtvalue + Convert.ToDouble(dgvORDER.Rows[i].Cells[31].Value);
                            // Looks for an existing line with this item code in the same order,
                            // POS, location, session and firm. Item_Code uses the cell's Value, so
                            // a null item cell throws here.
                            string countQry = "select Count(*) from APOS_OrderBooking where Item_Code=@Item_Code and Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(countQry, con);
                            cmd.Parameters.AddWithValue("@Item_Code", dgvORDER.Rows[i].Cells[1].Value.ToString());
                            cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            // COUNT(*) returns an int, so the cast from the scalar object is
                            // exact.
                            count = (int)cmd.ExecuteScalar();
                            con.Close();
                            // An existing line is updated in place. Two grid rows with the same
                            // item code both update the same stored line, and the later one wins.
                            if (count > 0)
                            {
                                string updQry = "update APOS_OrderBooking set S_No=@S_No, Rate=@Rate,Quantity=@Quantity,SubTotal=@SubTotal,NetAmount=@NetAmount,Discount_Percentage=@Discount_Percentage,VAT_Percentage=@VAT_Percentage,Discount=@Discount,VAT=@VAT,Taxable_Amt=@Taxable_Amt,NonTax_Amt=@NonTax_Amt,Tax_Code=@Tax_Code,Item_Rate=@Item_Rate,MRP=@MRP, Date=Convert(DateTime,@Date,103),VT=@VT,VT_Value=@VT_Value,ST=@ST,ST_Value=@ST_Value ,Cust_Code=@Cust_Code,KOTQTY=@KOTQTY,CessPer=@CessPer,CessAmt=@CessAmt where Item_Code=@Item_Code and Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(updQry, con);
                                cmd.Parameters.AddWithValue("@S_No", dgvORDER.Rows[i].Cells[0].Value.ToString());
                                cmd.Parameters.AddWithValue("@Rate", dgvORDER.Rows[i].Cells[3].Value.ToString());
                                cmd.Parameters.AddWithValue("@Quantity", dgvORDER.Rows[i].Cells[4].Value.ToString());
                                cmd.Parameters.AddWithValue("@SubTotal", dgvORDER.Rows[i].Cells[5].Value.ToString());
                                cmd.Parameters.AddWithValue("@NetAmount", dgvORDER.Rows[i].Cells[6].Value.ToString());
                                cmd.Parameters.AddWithValue("@Discount_Percentage", dgvORDER.Rows[i].Cells[14].Value.ToString());
                                cmd.Parameters.AddWithValue("@VAT_Percentage", dgvORDER.Rows[i].Cells[15].Value.ToString());
                                cmd.Parameters.AddWithValue("@Discount", dgvORDER.Rows[i].Cells[16].Value.ToString());
                                cmd.Parameters.AddWithValue("@VAT", dgvORDER.Rows[i].Cells[17].Value.ToString());
                                cmd.Parameters.AddWithValue("@Taxable_Amt", dgvORDER.Rows[i].Cells[18].Value.ToString());
                                cmd.Parameters.AddWithValue("@NonTax_Amt", dgvORDER.Rows[i].Cells[28].Value.ToString());
                                cmd.Parameters.AddWithValue("@Tax_Code", dgvORDER.Rows[i].Cells[19].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Item_Rate", dgvORDER.Rows[i].Cells[29].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MRP", dgvORDER.Rows[i].Cells[34].Value.ToString());
                                // The date goes as text and is converted with style 103 inside the
                                // statement, unlike the insert paths, which pass a parsed
                                // DateTime.
                                cmd.Parameters.AddWithValue("@Date", date);
                                cmd.Parameters.AddWithValue("@VT", dgvORDER.Rows[i].Cells[30].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VT_Value", dgvORDER.Rows[i].Cells[31].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ST", dgvORDER.Rows[i].Cells[32].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ST_Value", dgvORDER.Rows[i].Cells[33].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@KOTQTY", dgvORDER.Rows[i].Cells[35].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CessPer", dgvORDER.Rows[i].Cells[36].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CessAmt", dgvORDER.Rows[i].Cells[37].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Item_Code", dgvORDER.Rows[i].Cells[1].Value.ToString());
                                cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                // The header is rewritten on every pass with the totals
                                // accumulated so far, so the final pass leaves the full sums. For
                                // example, ST values 1, 2 and 3 are written as 1, then 3, then 6.
                                string printQry = "update APOS_OrderPrint set SubTotal=@SubTotal,Amount=@Amount,Discount=@Discount,VAT=@VAT,Taxable_Amt=@Taxable_Amt,NonTax_Amt=@NonTax_Amt,Date=Convert(DateTime,@Date,103),Delivery_Message=@Delivery_Message,Billing_Instruction=@Billing_Instruction,Advance_Amt=@Advance_Amt,Cust_Code=@Cust_Code,Service_ChargeAmt=@Service_ChargeAmt, Service_ChargePer=@Service_ChargePer,VT_Value=@VT_Value,ST_Value=@ST_Value,Round_Value=@Round_Value where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(printQry, con);
                                cmd.Parameters.AddWithValue("@SubTotal", txtSTotal.Text.Trim());
                                cmd.Parameters.AddWithValue("@Amount", txtNAmount.Text.Trim());
                                cmd.Parameters.AddWithValue("@Discount", txtDiscount.Text.Trim());
                                cmd.Parameters.AddWithValue("@VAT", txtVAT.Text.Trim());
                                cmd.Parameters.AddWithValue("@Taxable_Amt", txtTaxAmt.Text.Trim());
                                cmd.Parameters.AddWithValue("@NonTax_Amt", nonTaxAmt);
                                cmd.Parameters.AddWithValue("@Date", date);
                                cmd.Parameters.AddWithValue("@Delivery_Message", txtDMsg.Text.Trim());
                                cmd.Parameters.AddWithValue("@Billing_Instruction", txtBInst.Text.Trim());
                                cmd.Parameters.AddWithValue("@Advance_Amt", txtAdvanceAmt.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Service_ChargeAmt", txtSChrgAmt.Text.Trim());
                                cmd.Parameters.AddWithValue("@Service_ChargePer", txtSChrgPer.Text.Trim());
                                cmd.Parameters.AddWithValue("@VT_Value", vtvalue.ToString());
                                cmd.Parameters.AddWithValue("@ST_Value", stvalue.ToString());
                                cmd.Parameters.AddWithValue("@Round_Value", getroundvalue.ToString("0.00"));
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
                                // A grid line not yet stored is inserted. KOTQTY takes the
                                // quantity from column 4 rather than column 35, so a newly added
                                // line passes the K1 query's non-empty KOTQTY filter whenever its
                                // quantity is filled.
                                string insQry = "insert into APOS_OrderBooking(S_No,Order_No,Item_Code,Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount,POS_Code,Date,Order_Status,Cust_Code,Location,Session,Firm,Order_Type,Type,VT,VT_Value,ST,ST_Value,MRP,KOTQTY,Item_Rate,Tax_Code,CessPer,CessAmt,TableNo)" +
                                "values(@S_No,@Order_No,@Item_Code,@Item_Description,@Quantity,@SubTotal,@Discount_Percentage,@Rate,@VAT_Percentage,@Discount,@VAT,@Taxable_Amt,@NonTax_Amt,@NetAmount,@POS_Code,@Date,@Order_Status,@Cust_Code,@Location,@Session,@Firm,@Order_Type,@Type,@VT,@VT_Value,@ST,@ST_Value,@MRP,@KOTQTY,@Item_Rate,@Tax_Code,@CessPer,@CessAmt,@TableNo)";
                                cmd = new SqlCommand(insQry, con);
                                cmd.Parameters.AddWithValue("@S_No", dgvORDER.Rows[i].Cells[0].Value.ToString());
                                cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Item_Code", dgvORDER.Rows[i].Cells[1].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Item_Description", dgvORDER.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Quantity", dgvORDER.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SubTotal", dgvORDER.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Discount_Percentage", dgvORDER.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Rate", dgvORDER.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VAT_Percentage", dgvORDER.Rows[i].Cells[15].Value.ToString());
                                cmd.Parameters.AddWithValue("@Discount", dgvORDER.Rows[i].Cells[16].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VAT", dgvORDER.Rows[i].Cells[17].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Taxable_Amt", dgvORDER.Rows[i].Cells[18].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@NonTax_Amt", dgvORDER.Rows[i].Cells[28].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@NetAmount", dgvORDER.Rows[i].Cells[6].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                                cmd.Parameters.AddWithValue("@Order_Status", "P");
                                cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                cmd.Parameters.AddWithValue("@Order_Type", cmbOType.Text.Trim());
                                cmd.Parameters.AddWithValue("@Type", dgvORDER.Rows[i].Cells[26].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VT", dgvORDER.Rows[i].Cells[30].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VT_Value", dgvORDER.Rows[i].Cells[31].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ST", dgvORDER.Rows[i].Cells[32].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ST_Value", dgvORDER.Rows[i].Cells[33].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MRP", dgvORDER.Rows[i].Cells[34].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@KOTQTY", dgvORDER.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Item_Rate", dgvORDER.Rows[i].Cells[29].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Tax_Code", dgvORDER.Rows[i].Cells[19].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CessPer", dgvORDER.Rows[i].Cells[36].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CessAmt", dgvORDER.Rows[i].Cells[37].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TableNo", cmbTR.Text.Trim());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                // Same header rewrite as in the update branch, so the header ends
                                // with the full totals whichever branch the last row takes.
                                string printQry = "update APOS_OrderPrint set SubTotal=@SubTotal,Amount=@Amount,Discount=@Discount,VAT=@VAT,Taxable_Amt=@Taxable_Amt,NonTax_Amt=@NonTax_Amt,Date=Convert(DateTime,@Date,103),Delivery_Message=@Delivery_Message,Billing_Instruction=@Billing_Instruction,Advance_Amt=@Advance_Amt,Cust_Code=@Cust_Code,Service_ChargeAmt=@Service_ChargeAmt, Service_ChargePer=@Service_ChargePer,VT_Value=@VT_Value,ST_Value=@ST_Value,Round_Value=@Round_Value where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(printQry, con);
                                cmd.Parameters.AddWithValue("@SubTotal", txtSTotal.Text.Trim());
                                cmd.Parameters.AddWithValue("@Amount", txtNAmount.Text.Trim());
                                cmd.Parameters.AddWithValue("@Discount", txtDiscount.Text.Trim());
                                cmd.Parameters.AddWithValue("@VAT", txtVAT.Text.Trim());
                                cmd.Parameters.AddWithValue("@Taxable_Amt", txtTaxAmt.Text.Trim());
                                cmd.Parameters.AddWithValue("@NonTax_Amt", nonTaxAmt);
                                cmd.Parameters.AddWithValue("@Date", date);
                                cmd.Parameters.AddWithValue("@Delivery_Message", txtDMsg.Text.Trim());
                                cmd.Parameters.AddWithValue("@Billing_Instruction", txtBInst.Text.Trim());
                                cmd.Parameters.AddWithValue("@Advance_Amt", txtAdvanceAmt.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Service_ChargeAmt", txtSChrgAmt.Text.Trim());
                                cmd.Parameters.AddWithValue("@Service_ChargePer", txtSChrgPer.Text.Trim());
                                cmd.Parameters.AddWithValue("@VT_Value", vtvalue.ToString());
                                cmd.Parameters.AddWithValue("@ST_Value", stvalue.ToString());
                                cmd.Parameters.AddWithValue("@Round_Value", getroundvalue.ToString("0.00"));
                                cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        // After the lines are saved, the code box is set to the first temporary
                        // customer code stored for this POS, if there is one.
                        string qurry14 = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code";
                        da = new SqlDataAdapter(qurry14, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            txtCustCode.Text = ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                        }


                        // Print settings are re-read here because the modify path does not pass
                        // through the new-order lookup.
                        string qurry1231 = "select Order_Copies,Order_Printing,Order_Type from APOS_SaleInfo where POS_Code=@POS_Code";
                        da = new SqlDataAdapter(qurry1231, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_SaleInfo");
                        con.Close();
                        if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                        {
                            DataRow dr5 = ds.Tables["APOS_SaleInfo"].Rows[0];
                            copies = Convert.ToInt32(dr5["Order_Copies"].ToString());
                            billprint = dr5["Order_Printing"].ToString();
                            optype = dr5["Order_Type"].ToString();
                        }



                        // Modified orders print only as a K1 ticket or through the reprint report;
                        // "A4" and "A5" fall into the reprint branch here.
                        if (billprint == "Y")
                        {
                            if (optype == "K1")
                            {
                                // As with new orders, each of the `copies` passes prints one
                                // copy.
                                for (int i = 0; i < copies; i++)
                                {
                                    // Same ticket query as for new orders. It reflects the updated
                                    // quantities, since the lines were saved above.
                                    string qurry123 = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, " +
                                    "APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, " +
                                    "APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, " +
                                    "APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY,APOS_OrderPrint.Order_Type,APOS_OrderPrint.Firm, " +
                                    "APOS_CustOrder.Cust_Name " +
                                    "FROM APOS_OrderBooking " +
                                    "INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session " +
                                    "INNER JOIN APOS_CustOrder on APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.Session=APOS_CustOrder.Session " +
                                    "where APOS_OrderBooking.POS_Code=@POS_Code " +
                                    "and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,@Date,103) and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.Firm=@Firm and APOS_OrderBooking.Session=@Session";
                                    da = new SqlDataAdapter(qurry123, con);
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Date", date);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    dt = new DataTable();
                                    con.Open();
                                    da.Fill(dt);
                                    con.Close();

                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr567 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                                    cr567.Load(@"C:\JALNOREX\KOT.rpt");
                                    cr567.SetDataSource(dt);
                                    cr567.SetParameterValue("SNO", sno);

                                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                                    cr567.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                                    cr567.PrintToPrinter(1, true, 0, 0);
                                    cr567.Close();
                                    cr567.Dispose();
                                }

                                // The success message is shown only after printing finishes. The
                                // reset then sets the operation box back to "N-New" for the next
                                // order.
                                MessageBox.Show("Order Modified Sucessfully");
                                // The DataSource is cleared because modified orders are loaded
                                // into the grid through binding.
                                dgvORDER.DataSource = null;

                                dgvORDER.Columns[0].Visible = true;
                                dgvORDER.RowHeadersVisible = true;
                                cmbOBooking.Text = "";
                                txtOrderNo.Text = "";
                                txtSTotal.Text = "";
                                txtDiscount.Text = "";
                                txtTaxAmt.Text = "";
                                txtVAT.Text = "";
                                txtNAmount.Text = "";
                                txtOtherTax.Text = "";
                                txtCustName.Text = "";
                                txtCustPhoneNo.Text = "";
                                txtCard.Text = "";
                                txtMRP.Text = "";
                                txtGSTIN.Text = "";
                                txtCash.Text = "";
                                txtCustCredit.Text = "";
                                txtCreditCard.Text = "";
                                txtCheque.Text = "";
                                txtTAmount.Text = "";
                                cmbBankName.Text = "";
                                cmbCity.Text = "";
                                txtRemark.Text = "";
                                txtDMsg.Text = "";
                                txtBInst.Text = "";
                                txtSChrgAmt.Text = "";
                                txtSChrgPer.Text = "";
                                cmbTitle.Text = "";
                                txtSNo.Text = "1";
                                cmbTR.Text = "";
                                dateTimePicker2.Text = date;
                                dateTimePicker3.Text = date;
                                btnSaveOrder.Enabled = false;
                                cmbOOperation.Text = "N-New";
                                cmbTR.Focus();
                            }
                            else
                            {
                                // Reprint of the modified order through the same report used for
                                // the default new-order layout.
                                da = new SqlDataAdapter(" SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, " +
                                                  "APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, "+
                                                     "APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, "+
                                                     "APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM,  APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, " +
                                                       "APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time "+
                                                     "FROM APOS_OrderBooking " +
                                                     "INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code " +
                                                     "INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code " +
                                                     "INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session "+
                                                     "INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,@Date,103) and APOS_OrderBooking.Location=@Location", con);
                                da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Date", date);
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);

                                dt = new DataTable();
                                con.Open();
                                da.Fill(dt);
                                con.Close();


                                CrystalDecisions.CrystalReports.Engine.ReportDocument cr25 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                                cr25.Load(@"C:\JALNOREX\ReprintOrderReport.rpt");
                                cr25.SetDataSource(dt);

                                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                                cr25.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                                cr25.PrintToPrinter(copies, true, 0, 0);
                                cr25.Close();
                                cr25.Dispose();

                                MessageBox.Show("Order Modified Sucessfully");
                                dgvORDER.DataSource = null;

                                dgvORDER.Columns[0].Visible = true;
                                dgvORDER.RowHeadersVisible = true;
                                cmbOBooking.Text = "";
                                txtOrderNo.Text = "";
                                txtSTotal.Text = "";
                                txtDiscount.Text = "";
                                txtTaxAmt.Text = "";
                                txtVAT.Text = "";
                                txtNAmount.Text = "";
                                txtOtherTax.Text = "";
                                txtCustName.Text = "";
                                txtCustPhoneNo.Text = "";
                                txtCard.Text = "";
                                txtMRP.Text = "";
                                txtGSTIN.Text = "";
                                txtCash.Text = "";
                                txtCustCredit.Text = "";
                                txtCreditCard.Text = "";
                                txtCheque.Text = "";
                                txtTAmount.Text = "";
                                cmbBankName.Text = "";
                                cmbCity.Text = "";
                                txtRemark.Text = "";
                                txtDMsg.Text = "";
                                txtBInst.Text = "";
                                txtSChrgAmt.Text = "";
                                txtSChrgPer.Text = "";
                                cmbTitle.Text = "";
                                txtSNo.Text = "1";
                                cmbTR.Text = "";
                                dateTimePicker2.Text = date;
                                dateTimePicker3.Text = date;
                                btnSaveOrder.Enabled = false;
                                cmbOOperation.Text = "N-New";
                                cmbTR.Focus();
                            }
                        }
                        else
                        {
                            // No printing is configured, so the same success message and reset
                            // follow directly.
                            MessageBox.Show("Order Modified Sucessfully");
                            dgvORDER.DataSource = null;

                            dgvORDER.Columns[0].Visible = true;
                            dgvORDER.RowHeadersVisible = true;
                            cmbOBooking.Text = "";
                            txtOrderNo.Text = "";
                            txtSTotal.Text = "";
                            txtDiscount.Text = "";
                            txtTaxAmt.Text = "";
                            txtVAT.Text = "";
                            txtNAmount.Text = "";
                            txtOtherTax.Text = "";
                            txtCustName.Text = "";
                            txtCustPhoneNo.Text = "";
                            txtCard.Text = "";
                            txtMRP.Text = "";
                            txtGSTIN.Text = "";
                            txtCash.Text = "";
                            txtCustCredit.Text = "";
                            txtCreditCard.Text = "";
                            txtCheque.Text = "";
                            txtTAmount.Text = "";
                            cmbBankName.Text = "";
                            cmbCity.Text = "";
                            txtRemark.Text = "";
                            txtDMsg.Text = "";
                            txtBInst.Text = "";
                            txtSChrgAmt.Text = "";
                            txtSChrgPer.Text = "";
                            cmbTitle.Text = "";
                            txtSNo.Text = "1";
                            cmbTR.Text = "";
                            dateTimePicker2.Text = date;
                            dateTimePicker3.Text = date;
                            btnSaveOrder.Enabled = false;
                            cmbOOperation.Text = "N-New";
                            cmbTR.Focus();
                        }
                    }
                    catch (SqlException sx)
                    {
                        sx.ToString();
                        MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        MGETRESET();
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        MGETRESET();
                    }
                    finally
                    {
                        con.Close();
                    }
                }
            }
            // Cancel path. It needs only the POS code and order number and changes nothing but
            // Order_Status, so the order's rows stay in place with status 'C'.
            if (type == "C")
            {
                if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select POS Code", (IWin32Window)cmbPOS);
                    cmbPOS.Focus();
                }
                else if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Order No. Should not Empty", (IWin32Window)txtOrderNo);
                    txtOrderNo.Focus();
                }
                else
                {
                    try
                    {
                        // Marks every line of the order cancelled, scoped by POS, location,
                        // session and firm.
                        string updcancel = "update APOS_OrderBooking set Order_Status='C' where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(updcancel, con);
                        cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Marks the header cancelled with the same scope. A failure between the
                        // two updates leaves the lines cancelled but the header still "P".
                        string updcancel1 = "update APOS_OrderPrint set Order_Status='C' where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(updcancel1, con);
                        cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // As in the modify path, the code box is set to the first temporary
                        // customer code for this POS.
                        string qurry13 = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code";
                        da = new SqlDataAdapter(qurry13, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            txtCustCode.Text = ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                        }

                        // Clears the form and returns the operation box to "N-New" before
                        // confirming the cancellation.
                        dgvORDER.DataSource = null;

                        dgvORDER.RowHeadersVisible = true;
                        dgvORDER.Columns[0].Visible = true;
                        cmbOBooking.Text = "";
                        txtOrderNo.Text = "";
                        txtSTotal.Text = "";
                        txtDiscount.Text = "";
                        txtTaxAmt.Text = "";
                        txtVAT.Text = "";
                        txtNAmount.Text = "";
                        txtOtherTax.Text = "";
                        txtSNo.Text = "1";
                        txtCustName.Text = "";
                        txtCustPhoneNo.Text = "";
                        txtCard.Text = "";
                        txtMRP.Text = "";
                        txtGSTIN.Text = "";
                        txtCash.Text = "";
                        txtCustCredit.Text = "";
                        txtCreditCard.Text = "";
                        txtCheque.Text = "";
                        txtTAmount.Text = "";
                        cmbBankName.Text = "";
                        cmbCity.Text = "";
                        txtRemark.Text = "";
                        txtBInst.Text = "";
                        txtDMsg.Text = "";
                        txtSChrgPer.Text = "";
                        txtSChrgAmt.Text = "";
                        cmbTitle.Text = "";
                        dateTimePicker2.Text = date;
                        dateTimePicker3.Text = date;
                        cmbOOperation.Text = "N-New";
                        cmbTR.Focus();
                        MessageBox.Show("Order Cancelled Successfully");
                    }
                    catch (SqlException sx)
                    {
                        sx.ToString();
                        MessageBox.Show("RunTime Error 40046", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        MessageBox.Show("RunTime Error 40046", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Closes the shared connection whatever the outcome of the cancel.
                        con.Close();
                    }
                }
            }

        }
        #endregion
    }
}
