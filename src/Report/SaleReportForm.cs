/*
 * Builds the daily sale report and shows it in the form's Crystal Reports viewer. The caller
 * stores the filter values through PDData before the form loads. The Load handler then works in
 * order: it checks whether a report header is switched on for the POS code and firm, reads that
 * header, and builds the footer text from an admin phone number. It then picks one of six bill
 * queries by customer mode, GST filter and whether a POS code was given. Each query fills a table
 * that is bound to a report layout loaded from disk, with the same four parameters, and that
 * report becomes the viewer's source.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class SaleReportForm : Form
    {
        /// <summary>
        /// The constructor replaces this empty connection, so every query in Load runs on a
        /// connection built from the connection string in DataLAccess.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Supplies the connection string. The constructor must call CreateConnection on it before
        /// reading SqlCon.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// The adapter, table and data set are shared by every step in Load. Each step assigns a
        /// new instance, so no result carries over from one query to the next.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// PDData sets billdate, poscode, chcust, session, firm and chgst. Load computes Header,
        /// Active, rpheader and sno, which it then passes to the report or uses to choose it.
        /// Nothing shown here sets Sheader or reads it.
        /// </summary>
        public string billdate,poscode,Header,Active,rpheader,session,firm,sno,chcust,chgst;
        /// <summary>
        /// Must be called before the form is shown, because SaleReportForm_Load reads these fields
        /// as soon as the form loads. If it is not called, the fields stay null: an empty poscode
        /// then selects the all-POS queries, and Convert.ToDateTime(null) yields DateTime.MinValue.
        /// </summary>
        public void PDData(string date, string pcode, string tdate, string cust, string ssn, string fm, string cgst)
        {
            // Stored as text and used twice: it is concatenated unchanged into the report title,
            // and it is parsed with Convert.ToDateTime under the current culture for the @DATE
            // parameters. Text that does not parse throws a FormatException, which the general
            // catch shows as a message.
            this.billdate = date;
            this.poscode = pcode;
            // Exactly "WOC" selects the queries on APOS_Billing alone. Any other value, including
            // null, falls through to the chgst choice.
            this.chcust = cust;
            this.session = ssn;
            this.firm = fm;
            // "ALL" keeps every customer and "GST" keeps customers whose TIN is not empty. Any
            // other value, null included, selects the NON GSTIN queries.
            this.chgst = cgst;
        }

        /// <summary>
        /// Reads the connection string before InitializeComponent runs, so the connection is ready
        /// before the Load event can fire.
        /// </summary>
        public SaleReportForm()
        {
            dlac.CreateConnection();
            // Gives the form its own SqlConnection object, which the finally block in Load closes.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Runs each lookup in sequence. The header flag must be read before the header itself, and
        /// the header and footer text must be set before any report is built, because every report
        /// branch passes rpheader and sno as parameters.
        /// </summary>
        private void SaleReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Looks up whether the "Sale Report" attribute is active for this POS code and
                // firm.
                string Attributes = @"select Active from APOS_ARAttributes where Attributes=@Attributes and POS_Code=@POS_Code and Firm=@Firm";

                da = new SqlDataAdapter(Attributes, con);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Sale Report");
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // Fill opens the connection if it is closed and closes it again when it finishes,
                // so no explicit Open is needed before any query in this method.
                da.Fill(ds, "APOS_ARAttributes");
                {
                    // Only the first matching row counts. With no row, the header is treated as
                    // switched off.
                    if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                    {

                        // A bit column converts to "True" or "False" with ToString, and a DBNull
                        // value converts to an empty string. The exact comparison below therefore
                        // treats both the empty string and "False" as off.
                        Active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
                    }
                    else
                    {
                        Active = "False";
                    }
                }
                // The header is fetched only when the flag is exactly "True". Every other outcome
                // leaves rpheader empty, so the report's RPHeader parameter always receives a
                // non-null string.
                if (Active == "True")
                {
                    // Reads the report header text for the same POS code and firm. If several rows
                    // match, the first one returned is used.
                    string BillHeader = @"select Report_Header from APOS_ALLHeader where POS_Code=@POS_Code and Firm=@Firm";

                    da = new SqlDataAdapter(BillHeader, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ALLHeader");
                    {
                        // When the flag is on but no header row exists, the result is still an
                        // empty header rather than an error.
                        if (ds.Tables["APOS_ALLHeader"].Rows.Count > 0)
                        {
                            rpheader = ds.Tables["APOS_ALLHeader"].Rows[0]["Report_Header"].ToString();
                        }
                        else
                        {
                            rpheader = "";
                        }
                    }
                }
                else
                {
                    rpheader = "";
                }

                // This query takes no parameters, so it does not depend on the POS code or the
                // firm. If several admin rows exist, the first row returned supplies the number.
                string phnnm = @"select Office_PhoneNo from IXRORIO_INFO where User_Level='Admin'";

                da = new SqlDataAdapter(phnnm, con);

                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    // An empty or null phone number leaves sno empty, which blanks the footer
                    // text. Otherwise the number is appended to a fixed prefix.
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables["IXRORIO_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    // When no admin row exists, the footer falls back to a fixed default text
                    // instead of staying empty.
                    sno = "Developed by TELRONO-5550100000";
                }

                // This branch reads bill lines from APOS_Billing with ITYPE 'I' and binds them to
                // the SaleReport layout. The other branches use the SaleReportWC layout with
                // customer and company columns.
                if (chcust == "WOC")
                {
                    // An empty or null POS code drops the POS_Code condition, so bills from every
                    // POS code for the date, session and firm are included.
                    if (string.IsNullOrEmpty(poscode))
                    {
                        // The title repeats billdate exactly as the caller passed it, not the
                        // parsed date. For example, "SALE ON " followed by the caller's date text.
                        Header = "SALE ON " + billdate;

                        // The ORDER BY splits Bill_No at its first digit into a text prefix and a
                        // numeric tail, so numbers sort as integers. For example, "AB9" gives
                        // prefix "AB" and 9, and "AB12" gives "AB" and 12, so AB9 comes before
                        // AB12. A Bill_No with no digit makes PATINDEX return 0 and LEFT receive
                        // -1, and a non-numeric tail fails CONVERT. Both raise a SqlException.
                        string CmdString = @"SELECT APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VAT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt FROM APOS_Billing where APOS_Billing.ITYPE='I' and APOS_Billing.Date = @DATE and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";

                        da = new SqlDataAdapter(CmdString, con);
                        da.SelectCommand.Parameters.AddWithValue("@DATE", Convert.ToDateTime(billdate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        // Each branch creates its own ReportDocument. The designer's Dispose
                        // closes and disposes whichever document is the viewer's source when the
                        // form is disposed.
                        ReportDocument doc = new ReportDocument();
                        // The layout is loaded from a fixed absolute path. A missing file throws,
                        // and the general catch shows the error.
                        doc.Load("C:\\JALNOREX\\SaleReport.rpt");
                        // The data is bound before the parameters are set. The column names in dt
                        // must match the fields the layout expects.
                        doc.SetDataSource(dt);
                        // The four names Header, RPHeader, FIRM and SNO must match parameter
                        // fields defined in the layout. An unknown name throws, and the general
                        // catch reports it.
                        doc.SetParameterValue("Header", Header);
                        doc.SetParameterValue("RPHeader", rpheader);
                        doc.SetParameterValue("FIRM", firm);
                        doc.SetParameterValue("SNO", sno);
                        // Assigning the source is what makes the viewer render the report. If any
                        // earlier step throws, this line is never reached and the viewer stays
                        // empty.
                        crystalReportViewer1.ReportSource = doc;
                    }
                    else
                    {
                        // Same query, layout and parameters as the branch above, except that rows
                        // are also limited to the given POS code.
                        Header = "SALE ON " + billdate;
                        string CmdString = @"SELECT APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VAT,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt FROM APOS_Billing where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.ITYPE='I' and APOS_Billing.Date = @DATE and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";

                        da = new SqlDataAdapter(CmdString, con);
                        // Only the POS-filtered queries declare @POS_Code, so only those branches
                        // add it.
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@DATE", Convert.ToDateTime(billdate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument doc = new ReportDocument();
                        doc.Load("C:\\JALNOREX\\SaleReport.rpt");
                        doc.SetDataSource(dt);
                        doc.SetParameterValue("Header", Header);
                        doc.SetParameterValue("RPHeader", rpheader);
                        doc.SetParameterValue("FIRM", firm);
                        doc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = doc;
                    }
                }
                else
                {
                    // The remaining branches start from APOS_BillPrint and inner join
                    // APOS_SaleInfo, APOS_Billing and APOS_Customer. They skip bills whose status
                    // is 'Cancelled' and bind the result to the SaleReportWC layout.
                    if (chgst == "ALL")
                    {
                        if (string.IsNullOrEmpty(poscode))
                        {
                            // The title marks the unfiltered customer view, for example "SALE(ALL)
                            // ON " followed by the date text.
                            Header = "SALE(ALL) ON " + billdate;
                            // Billing rows match a printed bill on Bill_No, POS_Code, Location,
                            // Session and Firm. Because these are inner joins, a bill without
                            // matching SaleInfo, Billing or Customer rows drops out.
                            // APOS_Billing.Discount is renamed Expr1 so it does not clash with the
                            // BillPrint Discount column. In the sort, the Prefix is first replaced
                            // by spaces so that digits inside the prefix are skipped: with Prefix
                            // "INV1" and Bill_No "INV15", the first digit found is at position 5,
                            // giving the text part "INV1" and the number 5.
                            string CmdString = @"SELECT APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date= @DATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";

                            da = new SqlDataAdapter(CmdString, con);
                            da.SelectCommand.Parameters.AddWithValue("@DATE", Convert.ToDateTime(billdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\JALNOREX\\SaleReportWC.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("Header", Header);
                            doc.SetParameterValue("RPHeader", rpheader);
                            doc.SetParameterValue("FIRM", firm);
                            doc.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else
                        {
                            // Same as the branch above, but limited to one POS code through
                            // @POS_Code.
                            Header = "SALE(ALL) ON " + billdate;
                            string CmdString = @"SELECT APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm  INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date=@DATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";

                            da = new SqlDataAdapter(CmdString, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@DATE", Convert.ToDateTime(billdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\JALNOREX\\SaleReportWC.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("Header", Header);
                            doc.SetParameterValue("RPHeader", rpheader);
                            doc.SetParameterValue("FIRM", firm);
                            doc.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = doc;
                        }
                    }
                    else
                    {
                        // "GST" keeps only customers with a non-empty TIN. The condition
                        // Cust_TINNO<>'' also drops NULL TINs, because a comparison with NULL is
                        // not true.
                        if (chgst == "GST")
                        {
                            if (string.IsNullOrEmpty(poscode))
                            {
                                // Only the title differs from the ALL branch. The same
                                // SaleReportWC layout and the same four parameters are used.
                                Header = "SALE(GSTIN) ON " + billdate;
                                // Identical to the ALL query apart from the TIN condition, and it
                                // also selects APOS_SaleInfo.POS_Code.
                                string CmdString = @"SELECT APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value,APOS_SaleInfo.POS_Code, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=@DATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm and APOS_Customer.Cust_TINNO<>'' order by  LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";

                                da = new SqlDataAdapter(CmdString, con);
                                da.SelectCommand.Parameters.AddWithValue("@DATE", Convert.ToDateTime(billdate));
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);

                                ReportDocument doc = new ReportDocument();
                                doc.Load("C:\\JALNOREX\\SaleReportWC.rpt");
                                doc.SetDataSource(dt);
                                doc.SetParameterValue("Header", Header);
                                doc.SetParameterValue("RPHeader", rpheader);
                                doc.SetParameterValue("FIRM", firm);
                                doc.SetParameterValue("SNO", sno);
                                crystalReportViewer1.ReportSource = doc;
                            }
                            else
                            {
                                // POS-filtered form of the GSTIN query. It does not select
                                // APOS_SaleInfo.POS_Code.
                                Header = "SALE(GSTIN) ON " + billdate;
                                string CmdString = @"SELECT APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_Billing.Other_Tax ,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date=@DATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm and APOS_Customer.Cust_TINNO<>'' order by  LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";

                                da = new SqlDataAdapter(CmdString, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                                da.SelectCommand.Parameters.AddWithValue("@DATE", Convert.ToDateTime(billdate));
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);

                                ReportDocument doc = new ReportDocument();
                                doc.Load("C:\\JALNOREX\\SaleReportWC.rpt");
                                doc.SetDataSource(dt);
                                doc.SetParameterValue("Header", Header);
                                doc.SetParameterValue("RPHeader", rpheader);
                                doc.SetParameterValue("FIRM", firm);
                                doc.SetParameterValue("SNO", sno);
                                crystalReportViewer1.ReportSource = doc;
                            }
                        }
                        else
                        {
                            // Reached for any chgst other than "ALL" or "GST".
                            if (string.IsNullOrEmpty(poscode))
                            {
                                Header = "SALE(NON GSTIN) ON " + billdate;
                                // In T-SQL, NOT binds more loosely than the comparison, so
                                // NOT(Cust_TINNO)<>'' evaluates as NOT (Cust_TINNO <> '') and
                                // keeps only empty TINs. A NULL TIN makes the condition unknown,
                                // so such customers appear in neither the GSTIN nor the NON GSTIN
                                // report.
                                string CmdString = @"SELECT APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value,APOS_SaleInfo.POS_Code, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=@DATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm and NOT(APOS_Customer.Cust_TINNO)<>'' order by  LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";

                                da = new SqlDataAdapter(CmdString, con);
                                da.SelectCommand.Parameters.AddWithValue("@DATE", Convert.ToDateTime(billdate));
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);

                                ReportDocument doc = new ReportDocument();
                                doc.Load("C:\\JALNOREX\\SaleReportWC.rpt");
                                doc.SetDataSource(dt);
                                doc.SetParameterValue("Header", Header);
                                doc.SetParameterValue("RPHeader", rpheader);
                                doc.SetParameterValue("FIRM", firm);
                                doc.SetParameterValue("SNO", sno);
                                crystalReportViewer1.ReportSource = doc;
                            }
                            else
                            {
                                // POS-filtered form of the NON GSTIN query, with the same
                                // empty-TIN condition.
                                Header = "SALE(NON GSTIN) ON " + billdate;
                                string CmdString = @"SELECT APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_Billing.Other_Tax ,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date=@DATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm and NOT(APOS_Customer.Cust_TINNO)<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";

                                da = new SqlDataAdapter(CmdString, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                                da.SelectCommand.Parameters.AddWithValue("@DATE", Convert.ToDateTime(billdate));
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);

                                ReportDocument doc = new ReportDocument();
                                doc.Load("C:\\JALNOREX\\SaleReportWC.rpt");
                                doc.SetDataSource(dt);
                                doc.SetParameterValue("Header", Header);
                                doc.SetParameterValue("RPHeader", rpheader);
                                doc.SetParameterValue("FIRM", firm);
                                doc.SetParameterValue("SNO", sno);
                                crystalReportViewer1.ReportSource = doc;
                            }
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // Database errors, such as a failed connection or a Bill_No that breaks the sort
                // conversion, end up here. The message is shown and the viewer keeps no report.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Catches every other failure: a date that does not parse, a missing layout file,
                // or a parameter name the layout does not define.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path. Fill has normally already closed the connection, and closing
                // a connection that is already closed does nothing.
                con.Close();
            }
        }
    }
}
