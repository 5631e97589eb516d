/*
 * Shows a sale report for a date range in a Crystal Reports viewer that fills the whole form. The
 * caller first builds the form, which takes a connection string from the data-access helper. It
 * then calls PDData to store the date range, POS code, customer mode, session, firm and GST mode,
 * and only after that shows the form, because the Load handler reads those fields. On load the
 * handler works out the SNO footer text and an optional report header, then picks one of eight
 * queries by customer mode, GST mode and whether a POS code was given, and binds the rows to one
 * of two layouts with four parameters. Dispose later releases the report that was handed to the
 * viewer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace POS.Report
{
    /// <summary>
    /// The query runs once, in the Load handler, so changing the public fields after the form has
    /// loaded does not refresh the report.
    /// </summary>
    public class SaleReportFormPD : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the helper's connection string;
        /// every query in Load shares it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Reassigned for each query in Load, so only the adapter of the last query is kept.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Holds the rows of the main sale query, which become the report's data source.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Scratch set for the single-row lookups; Tables[0] always holds the result of the latest
        /// Fill.
        /// </summary>
        private DataSet ds;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// PDData sets fdate, todate, poscode, chcust, session, firm and chgst, and Load derives
        /// Header, Active, rpheader and sno. fdate and todate must parse with Convert.ToDateTime
        /// under the current culture, and they also appear word for word in the header text.
        /// </summary>
        public string fdate, todate, poscode, Header, Active, rpheader, session, firm, sno, chcust,chgst;
        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Only the connection string is taken from the helper's SqlCon, so con is a separate
        /// SqlConnection. Each Fill in Load opens it when it is closed and closes it again
        /// afterwards.
        /// </summary>
        public SaleReportFormPD()
        {
            // Must run before the next line, which reads dlac.SqlCon.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the report filters without checking them. It has to be called after construction
        /// and before the form is shown, since Load reads these fields. An empty or null pcode
        /// means all POS codes. cust "WOC" selects the billing-only report; for any other cust,
        /// cgst "ALL", "GST" or any other value picks the customer filter.
        /// </summary>
        public void PDData(string date, string pcode, string tdate, string cust, string ssn, string fm, string cgst)
        {
            fdate = date;
            poscode = pcode;
            todate = tdate;
            chcust = cust;
            session = ssn;
            firm = fm;
            chgst = cgst;
        }
        /// <summary>
        /// Runs once when the form first loads. Each query result replaces the previous one, and
        /// any exception goes to a message box, which leaves the viewer without a report.
        /// </summary>
        private void SaleReportFormPD_Load(object sender, EventArgs e)
        {
            try
            {
                // Builds the SNO report parameter from the first Admin row. An empty phone gives
                // an empty string, a non-empty phone is appended to the fixed credit text, and no
                // Admin row at all gives the fixed default text.
                string str1 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(str1, con);
                ds = new DataSet();
                da.Fill(ds);
                // Only the first row is read when several Admin rows exist.
                if (ds.Tables[0].Rows.Count > 0)
                { sno = ((string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString())) ? "" : ("Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString())); }
                else
                { sno = "Developed by TELRONO-9000000000"; }

                // Checks whether custom report headers are switched on for this POS code and firm.
                // A null poscode is sent as an empty string, so the parameter always carries a
                // value.
                string str2 = "select Active from APOS_ARAttributes where Attributes='Sale Report' and POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(str2, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The flag is compared as text below, so only a value whose string form is
                    // exactly "True" turns the header on. A bit column that is true renders that
                    // way.
                    Active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    // A missing settings row is treated the same as switched off.
                    Active = "False";
                }

                if (Active == "True")
                {
                    // Reads the header text for the same POS code and firm key as the settings
                    // lookup.
                    string str3 = "select Report_Header from APOS_ALLHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(str3, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // The first matching row wins; no row leaves the header empty.
                        rpheader = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rpheader = "";
                    }
                }
                else
                {
                    rpheader = "";
                }
                // Default title, used unchanged only by the WOC branch; the other branches
                // overwrite it with a tagged variant. The raw input strings appear here, not the
                // parsed dates.
                Header = "SALE FROM " + fdate + " TO " + todate + "";
                // WOC reads APOS_Billing alone, with no customer join, and uses the simpler
                // layout. Any other chcust falls through to the GST-mode branches.
                if (chcust == "WOC")
                {
                    // An empty or null POS code drops the POS_Code condition, so bills from every
                    // POS in the session and firm are included.
                    if (string.IsNullOrEmpty(poscode))
                    {
                        // Only ITYPE 'I' rows are read, and BETWEEN includes both end dates. Rows
                        // are sorted by the text before the first digit of Bill_No, then by the
                        // rest converted to int, so numbers sort numerically. For INV2 and INV10,
                        // PATINDEX gives 4, both prefixes are INV, and 2 comes before 10, where a
                        // plain string sort would put INV10 first.
                        string str = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VAT FROM APOS_Billing where APOS_Billing.ITYPE='I' and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm  order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                        da = new SqlDataAdapter(str, con);
                        // Dates are parsed with the current culture. A string that does not parse
                        // throws FormatException, which the general catch shows.
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // The layout file must define the Header, RPHeader, FIRM and SNO
                        // parameters set below.
                        ReportDocument r = new ReportDocument();
                        r.Load(@"C:\JALNOREX\SaleReportPd.rpt");
                        // The filled DataTable becomes the report data, so the query's column
                        // names must match the fields in the layout.
                        r.SetDataSource(dt);
                        r.SetParameterValue("Header", Header);
                        r.SetParameterValue("RPHeader", rpheader);
                        r.SetParameterValue("FIRM", firm);
                        r.SetParameterValue("SNO", sno);
                        // From here the viewer holds the ReportDocument. Dispose closes and
                        // disposes it, so it is not released in this method.
                        crystalReportViewer1.ReportSource = r;
                    }
                    else
                    {
                        // Same columns, filter and sort as the all-POS query, plus the POS_Code
                        // condition; the two strings must change together.
                        string str = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VAT FROM  APOS_Billing  where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.ITYPE='I' and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                        da = new SqlDataAdapter(str, con);
                        // poscode is known to be non-empty in this branch, so it is sent as given.
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument r = new ReportDocument();
                        r.Load(@"C:\JALNOREX\SaleReportPd.rpt");
                        r.SetDataSource(dt);
                        r.SetParameterValue("Header", Header);
                        r.SetParameterValue("RPHeader", rpheader);
                        r.SetParameterValue("FIRM", firm);
                        r.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = r;
                    }
                }
                else if (chgst == "ALL")
                {
                    // ALL keeps every non-cancelled bill, whatever the customer's TIN.
                    Header = "SALE(ALL) FROM " + fdate + " TO " + todate + "";
                    if (string.IsNullOrEmpty(poscode))
                    {
                        // Joins each printed bill to its sale info by POS code and firm, to its
                        // billing rows by bill number, POS, location, session and firm, and to its
                        // customer. The inner joins drop bills that lack any of these rows, and a
                        // bill with several billing rows yields one result row per billing row.
                        // The sort replaces the bill's own Prefix with spaces of equal length
                        // before looking for the first digit, so digits inside a prefix are
                        // skipped. For prefix A1/ and bill A1/25, PATINDEX gives 4, the sort text
                        // is A1/ and the number is 25.
                        string str = "SELECT APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between @FROMDATE and @TODATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument r = new ReportDocument();
                        // The customer layout is shared by the ALL, GST and remaining modes.
                        r.Load(@"C:\JALNOREX\SaleReportPdWC.rpt");
                        r.SetDataSource(dt);
                        r.SetParameterValue("Header", Header);
                        r.SetParameterValue("RPHeader", rpheader);
                        r.SetParameterValue("FIRM", firm);
                        r.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = r;
                    }
                    else
                    {
                        // Same joins, filters and sort as the all-POS ALL query, plus a POS_Code
                        // condition on the printed bill.
                        string str = "SELECT APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FROMDATE and @TODATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        // Date range, session and firm apply to APOS_BillPrint; the billing rows
                        // only have to match through the join.
                        da.Fill(dt);
                        ReportDocument r = new ReportDocument();
                        r.Load(@"C:\JALNOREX\SaleReportPdWC.rpt");
                        r.SetDataSource(dt);
                        r.SetParameterValue("Header", Header);
                        r.SetParameterValue("RPHeader", rpheader);
                        r.SetParameterValue("FIRM", firm);
                        r.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = r;
                    }
                }
                else if (chgst == "GST")
                {
                    // GST keeps only customers whose TIN is not empty.
                    Header = "SALE(GSTIN) FROM " + fdate + " TO " + todate + "";
                    if (string.IsNullOrEmpty(poscode))
                    {
                        // Cust_TINNO<>'' rejects empty TINs. A NULL TIN also fails the test,
                        // because comparing NULL gives unknown.
                        string str = "SELECT APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between @FROMDATE and @TODATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm and APOS_Customer.Cust_TINNO<>'' order by  LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument r = new ReportDocument();
                        r.Load(@"C:\JALNOREX\SaleReportPdWC.rpt");
                        r.SetDataSource(dt);
                        r.SetParameterValue("Header", Header);
                        r.SetParameterValue("RPHeader", rpheader);
                        r.SetParameterValue("FIRM", firm);
                        r.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = r;
                    }
                    else
                    {
                        // Same as the all-POS GST query, with the POS_Code condition added.
                        string str = "SELECT APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FROMDATE and @TODATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm and APOS_Customer.Cust_TINNO<>'' order by  LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument r = new ReportDocument();
                        r.Load(@"C:\JALNOREX\SaleReportPdWC.rpt");
                        r.SetDataSource(dt);
                        r.SetParameterValue("Header", Header);
                        r.SetParameterValue("RPHeader", rpheader);
                        r.SetParameterValue("FIRM", firm);
                        r.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = r;
                    }
                }
                else
                {
                    // Any chgst other than ALL or GST, including null, lands here and lists
                    // customers without a TIN.
                    Header = "SALE(NON GSTIN) FROM " + fdate + " TO " + todate + "";
                    if (string.IsNullOrEmpty(poscode))
                    {
                        // NOT binds more loosely than <> in T-SQL, so the condition reads NOT
                        // (Cust_TINNO <> ''), which keeps TINs equal to '' (trailing spaces are
                        // ignored in the comparison). A NULL TIN gives unknown and is dropped here
                        // too, so such a customer appears in neither the GST list nor this one.
                        string str = "SELECT APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between @FROMDATE and @TODATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm and  NOT(APOS_Customer.Cust_TINNO)<>'' order by  LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument r = new ReportDocument();
                        r.Load(@"C:\JALNOREX\SaleReportPdWC.rpt");
                        r.SetDataSource(dt);
                        r.SetParameterValue("Header", Header);
                        r.SetParameterValue("RPHeader", rpheader);
                        r.SetParameterValue("FIRM", firm);
                        r.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = r;
                    }
                    else
                    {
                        // Same as the all-POS non-TIN query, with the POS_Code condition added.
                        string str = "SELECT APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FROMDATE and @TODATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm and NOT(APOS_Customer.Cust_TINNO)<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument r = new ReportDocument();
                        r.Load(@"C:\JALNOREX\SaleReportPdWC.rpt");
                        r.SetDataSource(dt);
                        r.SetParameterValue("Header", Header);
                        r.SetParameterValue("RPHeader", rpheader);
                        r.SetParameterValue("FIRM", firm);
                        r.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = r;
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill has already closed any connection it opened itself; Close on a closed
                // connection does nothing.
                con.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components and the ReportDocument given to the viewer are released here.
            // The SqlConnection is not disposed by this method.
            if (disposing && crystalReportViewer1 != null)
            {
                // ReportSource may hold something other than a ReportDocument, for example when
                // loading failed before assignment. The cast then yields null and nothing is
                // closed.
                ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument;
                if (rd != null)
                {
                    // Close unloads the report before Dispose frees the object.
                    rd.Close();
                    rd.Dispose();
                }
            }
            // components holds designer-created components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs on every path, including calls where disposing is false.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleReportFormPD));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // SaleReportFormPD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SaleReportFormPD";
            this.Text = "SALE REPORT(PERIODICALLY)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SaleReportFormPD_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
