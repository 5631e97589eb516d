/*
 * Fills a Crystal Reports viewer with one GSTR-1 section for a counter, session, firm and date
 * range. DATA must be called before the form is shown, because the Load handler reads the stored
 * values. Load picks the section's SQL and template, can rewrite the counter filter, looks up the
 * firm's TIN, runs the query and binds the rows to the template. The viewer then holds the
 * ReportDocument until the FormClosed handler closes and disposes it. Both queries in Load share
 * one connection, which is closed at the end whether or not they succeed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace POS.Report
{
    // Viewer opened by GSTOUTPUTREPORT "OK": the chosen GSTR-1 section for the period, from the same
    // queries and templates as the section's CSV export (GSTOUTPUTREPORT.CsvExport.cs).
    public class GSTB2B : Form
    {
        /// <summary>
        /// Built in the constructor from DataLAccess's connection string. Only the data adapters in
        /// Load use it, and they open and close it themselves when they find it closed.
        /// </summary>
        SqlConnection con;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Set only by DATA. The dates are display text that Load parses, and type names the
        /// section. def decides the counter filter: anything but Y switches it to DPOS. hsnfrmt is
        /// appended to the HSN template names.
        /// </summary>
        string frmdt, todt, type, session, firm, pcode, def, hsnfrmt;
        private CrystalReportViewer crystalReportViewer1;
        public GSTB2B()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            crystalReportViewer1 = new CrystalReportViewer();
            crystalReportViewer1.Dock = DockStyle.Fill;
            Controls.Add(crystalReportViewer1);
            ClientSize = new System.Drawing.Size(1000, 650);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "GST OUTPUT REPORT";
            Load += new EventHandler(GSTB2B_Load);
            // The ReportSource is read back as a ReportDocument. When Load returned early or
            // failed before binding, the cast yields null and nothing is disposed; otherwise the
            // document is closed and then disposed.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }
        /// <summary>
        /// Only stores the arguments; nothing is queried until the form loads. Calling this after
        /// the form has already loaded does not change the report it built.
        /// </summary>
        public void DATA(string frm, string to, string tp, string ssn, string fm, string pos, string pdef, string hfrmt)
        {
            frmdt = frm; todt = to; type = tp; session = ssn; firm = fm; pcode = pos; def = pdef; hsnfrmt = hfrmt;
        }
        private void GSTB2B_Load(object sender, EventArgs e)
        {
            string sql, rpt;
            // ALL is treated as B2B for the query and template. The header below still uses the
            // original type, so it reads SUMMARY FOR ALL. Each case sets both sql and rpt, and any
            // other type text ends in the default branch.
            switch (type == "ALL" ? "B2B" : type)
            {
                // B2B joins billed lines to their bill header on bill number, counter, session and
                // firm, and to the customer. It keeps lines whose ITYPE is not N, bills with
                // Sett_Type Bill and a status other than Cancelled, Refund or Finished, and
                // customers with a non-empty TIN. Only this section selects the RCM column.
                case "B2B": sql = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_GRT,APOS_BillPrint.RCM,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''"; rpt = "GSTB2BCSV.rpt"; break;
                // B2CL uses the same joins, columns and status filters as B2B, minus RCM. It adds
                // an amount condition and a customer TIN condition of its own and binds to its own
                // template.
                case "B2CL": sql = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and IsNumeric(APOS_BillPrint.Amount)>250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''"; rpt = "GSTB2CLCSV.rpt"; break;
                // B2CS selects only tax rate, taxable and non-taxable amounts, tax, cess and the
                // ST/VT values, with no bill or customer detail. Its counter parameter is spelled
                // @POs_Code; the case-insensitive rewrite below still turns it into DPOS.
                case "B2CS": sql = "SELECT APOS_Billing.VAT_Percentage,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POs_Code and APOS_BillPrint.Date between @FromDate and @ToDate and IsNumeric(APOS_BillPrint.Amount)<250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''"; rpt = "GSTB2CSCSV.rpt"; break;
                // HSN reads billing lines directly, without the bill header. It joins the purchase
                // master on item code, location and firm to get HSN and UOM, and its status, Type
                // Billed, counter, firm and session filters are all on APOS_Billing. The template
                // name gets hsnfrmt appended: a value of 2 gives GSTHSNCSV2.rpt.
                case "HSN": sql = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; rpt = "GSTHSNCSV" + hsnfrmt + ".rpt"; break;
                // Same as HSN, but also joined to the bill header so that only bills whose
                // BInvoiceType is B2B remain.
                case "HSN-B2B": sql = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_BillPrint.BInvoiceType='B2B' and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; rpt = "GSTHSNB2BCSV" + hsnfrmt + ".rpt"; break;
                // Keeps only bills whose BInvoiceType is B2CL or B2CS.
                case "HSN-B2C": sql = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and (APOS_BillPrint.BInvoiceType='B2CL' or APOS_BillPrint.BInvoiceType='B2CS') and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; rpt = "GSTHSNB2CCSV" + hsnfrmt + ".rpt"; break;
                // Selects the invoice type through the header join but does not filter on it, so
                // every billed line of the period is included.
                case "HSN-(B2B & B2C)": sql = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; rpt = "GSTHSNALLCSV" + hsnfrmt + ".rpt"; break;
                // CDNR reads credit-note lines and headers instead of bills, taking the original
                // invoice number, date and amount from the header. It also requires matching rows
                // in APOS_SaleInfo and APOS_Item_Master. Its status filters match the billing
                // sections, but it has no settlement-type condition.
                case "CDNR": sql = "SELECT  APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.HSN, APOS_CreditPrint.Bill_No, APOS_CreditPrint.Amount, APOS_CreditPrint.SubTotal, APOS_CreditPrint.OInvoice, APOS_Credit.Item_Code, APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.SubTotal AS Expr1, APOS_Credit.Discount_Percentage, APOS_Credit.Rate, APOS_Credit.VAT_Percentage, APOS_Credit.Discount, APOS_Credit.Item_Rate, APOS_Credit.VAT, APOS_Credit.Taxable_Amt, APOS_Credit.NonTax_Amt, APOS_Credit.NetAmount, APOS_Credit.Tax_Code, APOS_Credit.VT, APOS_Credit.CessAmt,APOS_Credit.VT_Value, APOS_Credit.ST, APOS_Credit.ST_Value, APOS_Credit.MRP, APOS_CreditPrint.Bill_Status, APOS_CreditPrint.Date, APOS_CreditPrint.OInvDate,APOS_CreditPrint.OInvAmt,APOS_CreditPrint.RID,APOS_CreditPrint.Sett_Mode, APOS_CreditPrint.Round_Value, APOS_CreditPrint.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_State, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_Customer.Cust_StateType,APOS_Customer.Cust_Country, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_EmailId, APOS_Customer.Cust_Identifier, APOS_Customer.Cust_TINNO FROM APOS_Credit INNER JOIN APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code where APOS_Credit.ITYPE<>'N' and APOS_CreditPrint.Firm=@Firm and APOS_CreditPrint.Session=@Session and APOS_CreditPrint.POS_Code=@POS_Code and APOS_CreditPrint.Date between @FromDate and @ToDate and APOS_CreditPrint.Bill_Status<>'Cancelled' and APOS_CreditPrint.Bill_Status<>'Refund' and APOS_CreditPrint.Bill_Status<>'Finished'"; rpt = "GSTR1CDNRCSV.rpt"; break;
                // Returns before the try, so the viewer stays empty, no message appears and the
                // connection is never touched.
                default: return;
            }
            // The rewrite only matches text ending in .POS_Code=@POS_Code. So
            // APOS_BillPrint.POS_Code=@POS_Code becomes APOS_BillPrint.DPOS=@POS_Code, while join
            // conditions such as APOS_Billing.POS_Code=APOS_BillPrint.POS_Code stay on POS_Code.
            // IgnoreCase also catches B2CS's @POs_Code, which after the rewrite reads @POS_Code
            // like the others.
            try
            {
                // Without a default counter the sections filter on DPOS, as in the CSV export.
                if (def != "Y")
                    sql = Regex.Replace(sql, @"\.POS_Code=@POS_Code", ".DPOS=@POS_Code", RegexOptions.IgnoreCase);
                // The TIN is found by matching the firm name against Company_Name. The first row
                // wins, and with no match the value stays empty.
                string tin = "";
                SqlDataAdapter da = new SqlDataAdapter("select TIN_No from AUTO_Firm where Company_Name=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                DataTable dtf = new DataTable();
                da.Fill(dtf);
                if (dtf.Rows.Count > 0)
                    tin = dtf.Rows[0]["TIN_No"].ToString();
                // A fresh adapter replaces the TIN adapter on the same connection. All five
                // parameters are added whatever the section.
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                // Convert.ToDateTime parses the stored text with the current culture. Text that
                // does not parse throws a FormatException, which the catch shows in a message box.
                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                DataTable dt = new DataTable();
                da.Fill(dt);
                ReportDocument rd = new ReportDocument();
                // The template is loaded from a fixed folder under the name chosen in the switch.
                // A missing file fails here, the catch reports it and the viewer stays empty.
                rd.Load(@"C:\JALNOREX\" + rpt);
                rd.SetDataSource(dt);
                rd.SetParameterValue("FIRM", firm);
                // The header uses frmdt and todt exactly as passed in, not the parsed dates, so it
                // shows whatever format the caller supplied.
                rd.SetParameterValue("HEADER", "SUMMARY FOR " + type + " FROM " + frmdt + " TO " + todt);
                // Only the four sections whose names start with HSN (HSN, HSN-B2B, HSN-B2C and
                // HSN-(B2B & B2C)) get the GSTIN parameter. The other templates receive only FIRM
                // and HEADER.
                if (type.StartsWith("HSN"))
                    rd.SetParameterValue("GSTIN", tin);
                // Giving the document to the viewer is what lets the FormClosed handler find and
                // dispose it later.
                crystalReportViewer1.ReportSource = rd;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs only for sections that reached the try. Fill opens and closes the
                // connection itself when it starts closed, so this Close leaves it closed on every
                // path.
                con.Close();
            }
        }
    }
}
