/*
 * Builds one of three GSTR-3B summaries from sales, credit-note and purchase rows in SQL Server
 * and shows it in the form's Crystal Reports viewer. The caller constructs the form, calls DATA
 * with the date range, report type, session, firm and POS code, and then shows it; the Load
 * handler reads only those stored fields. Load first looks up the firm's TIN and the POS's
 * location, then branches on the type. "OS" nets billing against credit totals and adds taxable
 * purchase totals as report parameters, "IE" sums non-taxed composite-supplier purchases by state
 * type, and "OSIS" binds raw inter-state bill rows as the data source. All queries share one
 * connection, any exception ends in a message box, and the report document is closed and disposed
 * when the form closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class GSTR3BFORM : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the data-access helper's
        /// connection string, so this initial instance is never opened.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// The adapter, dataset and table are reassigned for every query in Load, so each holds
        /// only the most recent query's result.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Date bounds as text. "OS" and "IE" parse them on the client with Convert.ToDateTime,
        /// while "OSIS" sends the raw text for SQL Server to parse as dd/mm/yyyy.
        /// </summary>
        String frmdt, todt;
        string type;
        /// <summary>
        /// TIN stays empty when no firm row matches; firm, session and pcode are filters for every
        /// query and are set only through DATA.
        /// </summary>
        String TIN = "", firm, session, pcode;
        /// <summary>
        /// Report title built from the type and the two date strings, passed to each report as the
        /// HEADER parameter.
        /// </summary>
        string header;
        /// <summary>
        /// Location used to filter purchase rows; it falls back to "Store" when the POS code has no
        /// location assignment.
        /// </summary>
        string defloc;
        /// <summary>
        /// Running totals for the "OS" report: the b-prefixed sums come from APOS_Billing and the
        /// c-prefixed sums from APOS_Credit over the same filters.
        /// </summary>
        double btaxamt, bsgst, bcgst, bigst, bcessamt, ctaxamt, csgst, ccgst, cigst, ccessamt, bnontax, cnontax;
        /// <summary>
        /// Net figures for "OS", each equal to the billing total minus the matching credit total.
        /// </summary>
        double ttaxamt, tnontaxamt, tsgst, tcgst, tigst, tcessamt;
        /// <summary>
        /// Purchase-side totals for "OS", taken from APOS_PETotal rows marked TaxPayable='Y'.
        /// </summary>
        double psgst, pcgst, pigst, ptaxamt, pcess;
        /// <summary>
        /// Composite-supplier non-taxed purchase amounts for "IE", split by the supplier's
        /// StateType.
        /// </summary>
        double interamt, intraamt;

        public GSTR3BFORM()
        {
            // The helper must create its connection before its connection string can be copied
            // into this form's own SqlConnection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // The viewer does not own the report, so the ReportDocument loaded in Load is closed
            // and disposed here; the cast yields null when no branch ran and no report was set.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }

        /// <summary>
        /// Must be called before the form is shown, because Load runs on first show and reads these
        /// fields; none of them are validated here.
        /// </summary>
        public void DATA(String frm, String to, String tp, String ssn, String fm, String pos)
        {
            frmdt = frm;
            todt = to;
            type = tp;
            firm = fm;
            session = ssn;
            pcode = pos;
        } 

        /// <summary>
        /// Runs once when the form loads. Any exception, including a date that fails to parse or a
        /// numeric column that is empty, stops the rest of the work, shows its message and leaves
        /// the viewer without a report.
        /// </summary>
        private void GSTR3BFORM_Load(object sender, EventArgs e)
        {
            try
            {
                String gstinno = "select TIN_No from AUTO_Firm where Company_Name=@Firm";
                da = new SqlDataAdapter(gstinno, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // Opened explicitly here; later Fill calls run with the connection closed, and
                // SqlDataAdapter.Fill opens and closes it for each call.
                con.Open();
                da.Fill(ds, "AUTO_Firm");
                con.Close();
                // When several firm rows share the name, only the first TIN is kept.
                if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["AUTO_Firm"].Rows[0];
                    TIN = dr["TIN_No"].ToString();
                }


                String loc = "select Location from APOS_LocationAssign where POS_Code=@POS_Code";
                da = new SqlDataAdapter(loc, con);
                // A null POS code is sent as DBNull; "= NULL" matches no row in SQL Server, so
                // that case falls through to the "Store" default.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)pcode ?? DBNull.Value);
                ds = new DataSet();

                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    defloc = ds.Tables[0].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = "Store";
                }


                // The three type checks are separate ifs but test distinct exact strings, so at
                // most one branch runs; any other type leaves the viewer empty.
                if (type == "OS")
                {
                    header = "SUMMARY FOR GSTR3B OUTWARD SUPPLIES FROM " + frmdt + " TO " + todt;
                    btaxamt = 0;
                    // Date filters use SQL BETWEEN, which includes both ends; with date-only
                    // parameters, rows on the last day count only if their stored time is
                    // midnight.
                    String billtotal = "select Taxable_Amt from APOS_Billing where POS_Code=@POS_Code and Bill_Status<>'Cancelled' and Sett_Type='Bill' and Date between @FRMDATE and @TODATE and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(billtotal, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        btaxamt = btaxamt + Convert.ToDouble(dr["Taxable_Amt"].ToString());
                    }

                    bsgst = 0; bcgst = 0; bigst = 0;
                    bnontax = 0;
                    String Billdata = "select VT_Value,ST_Value,VAT,Tax_Code,Taxable_Amt,CessAmt,NonTax_Amt from APOS_Billing where POS_Code=@POS_Code and Bill_Status<>'Cancelled' and Sett_Type='Bill' and Date between @FRMDATE and @TODATE and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(Billdata, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        // Tax codes are matched exactly and case-sensitively. A GST code adds
                        // VT_Value to bsgst and ST_Value to bcgst, an IGST code adds the VAT
                        // column to bigst, and any other code adds to none of the three.
                        if (dr["Tax_Code"].ToString().Equals("GST5") || dr["Tax_Code"].ToString().Equals("GST12") || dr["Tax_Code"].ToString().Equals("GST18") || dr["Tax_Code"].ToString().Equals("GST28"))
                        {
                            bsgst = bsgst + Convert.ToDouble(dr["VT_Value"].ToString());
                            bcgst = bcgst + Convert.ToDouble(dr["ST_Value"].ToString());
                        }
                        if (dr["Tax_Code"].ToString().Equals("IGST5") || dr["Tax_Code"].ToString().Equals("IGST12") || dr["Tax_Code"].ToString().Equals("IGST18") || dr["Tax_Code"].ToString().Equals("IGST28"))
                        {
                            bigst = bigst + Convert.ToDouble(dr["VAT"].ToString());
                        }
                        // Cess is added for every row whatever its tax code.
                        bcessamt = bcessamt + Convert.ToDouble(dr["CessAmt"].ToString());
                        // Only rows coded "NT" add their NonTax_Amt, for example two NT rows of 40
                        // and 60 give bnontax 100.
                        if (dr["Tax_Code"].ToString().Equals("NT"))
                        {
                            bnontax = bnontax + Convert.ToDouble(dr["NonTax_Amt"].ToString());
                        }
                    }


                    ctaxamt = 0;
                    // Credit rows use the same filters as billing except Sett_Type, which is not
                    // checked here.
                    String billtotalc = "select Taxable_Amt from APOS_Credit where POS_Code=@POS_Code and Bill_Status<>'Cancelled'  and Date between @FRMDATE and @TODATE and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(billtotalc, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        ctaxamt = ctaxamt + Convert.ToDouble(dr["Taxable_Amt"].ToString());
                    }

                    csgst = 0; ccgst = 0; cigst = 0;
                    String Creditdata = "select VT_Value,ST_Value,VAT,Tax_Code,Taxable_Amt,CessAmt,NonTax_Amt from APOS_Credit where POS_Code=@POS_Code and Bill_Status<>'Cancelled' and Date between @FRMDATE and @TODATE and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(Creditdata, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // Mirrors the billing loop, summing credit-note tax into the c-prefixed totals
                    // with the same tax-code rules.
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        if (dr["Tax_Code"].ToString().Equals("GST5") || dr["Tax_Code"].ToString().Equals("GST12") || dr["Tax_Code"].ToString().Equals("GST18") || dr["Tax_Code"].ToString().Equals("GST28"))
                        {
                            csgst = csgst + Convert.ToDouble(dr["VT_Value"].ToString());
                            ccgst = ccgst + Convert.ToDouble(dr["ST_Value"].ToString());
                        }
                        if (dr["Tax_Code"].ToString().Equals("IGST5") || dr["Tax_Code"].ToString().Equals("IGST12") || dr["Tax_Code"].ToString().Equals("IGST18") || dr["Tax_Code"].ToString().Equals("IGST28"))
                        {
                            cigst = cigst + Convert.ToDouble(dr["VAT"].ToString());
                        }
                        ccessamt = ccessamt + Convert.ToDouble(dr["CessAmt"].ToString());
                        if (dr["Tax_Code"].ToString().Equals("NT"))
                        {
                            cnontax = cnontax + Convert.ToDouble(dr["NonTax_Amt"].ToString());
                        }
                    }


                     //PURCHASE
                    psgst = 0; pcgst = 0; pigst = 0; ptaxamt = 0; pcess = 0;
                    // DISTINCT drops repeated total rows produced when one PETotal row joins
                    // several purchase-entry rows with the same location and reference, but it
                    // also merges two distinct rows whose selected values are all equal.
                    String pdata = "select distinct APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28,APOS_PETotal.TaxableAmt,APOS_PETotal.CESS from APOS_PETotal INNER JOIN APOS_PurchaseEntry on APOS_PETotal.Location=APOS_PurchaseEntry.Location and APOS_PETotal.Reference_No=APOS_PurchaseEntry.Reference_No where APOS_PurchaseEntry.Date between @FRMDATE and @TODATE and APOS_PETotal.TaxPayable='Y' and  APOS_PETotal.Location=@Location and APOS_PETotal.Session=@Session and APOS_PETotal.Firm=@Firm";
                    da = new SqlDataAdapter(pdata, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        // A row adds its TaxableAmt only when at least one of VT1, ST1, ST2, VT14
                        // or the four IGST columns is non-zero. For example, a row whose only tax
                        // is VT4=20 leaves ptaxamt unchanged but still adds 20 to pcgst.
                        if (Convert.ToDouble(dr["VT1"].ToString()) == 0 && Convert.ToDouble(dr["ST1"].ToString()) == 0 && Convert.ToDouble(dr["ST2"].ToString()) == 0 && Convert.ToDouble(dr["VT14"].ToString()) == 0 && Convert.ToDouble(dr["IGST5"].ToString()) == 0 && Convert.ToDouble(dr["IGST12"].ToString()) == 0 && Convert.ToDouble(dr["IGST18"].ToString()) == 0 && Convert.ToDouble(dr["IGST28"].ToString()) == 0)
                        {
                            ptaxamt = ptaxamt + 0;
                        }
                        else
                        {
                            ptaxamt = ptaxamt + Convert.ToDouble(dr["TaxableAmt"].ToString());
                        }
                        // SGST is the sum of VT1, ST1, ST2 and VT14; CGST uses VT4, VT12, VT5 and
                        // ST14; IGST uses the four IGST columns, and all are added for every row.
                        psgst = psgst + Convert.ToDouble(dr["VT1"].ToString()) + Convert.ToDouble(dr["ST1"].ToString()) + Convert.ToDouble(dr["ST2"].ToString()) + Convert.ToDouble(dr["VT14"].ToString());
                        pcgst = pcgst + Convert.ToDouble(dr["VT4"].ToString()) + Convert.ToDouble(dr["VT12"].ToString()) + Convert.ToDouble(dr["VT5"].ToString()) + Convert.ToDouble(dr["ST14"].ToString());
                        pigst = pigst + Convert.ToDouble(dr["IGST5"].ToString()) + Convert.ToDouble(dr["IGST12"].ToString()) + Convert.ToDouble(dr["IGST18"].ToString()) + Convert.ToDouble(dr["IGST28"].ToString());
                        pcess = pcess + Convert.ToDouble(dr["CESS"].ToString());
                    }



                    // Credits are subtracted from billing, for example billed taxable 1000 and
                    // credited 150 give 850, passed as "850.00".
                    ttaxamt = btaxamt - ctaxamt;
                    tnontaxamt = bnontax - cnontax;
                    tsgst = bsgst - csgst;
                    tcgst = bcgst - ccgst;
                    tigst = bigst - cigst;
                    tcessamt = bcessamt - ccessamt;



                    ReportDocument cryRpt = new ReportDocument();
                    // The report layout is loaded from a fixed file path; if the file is missing,
                    // Load throws and the outer catch shows the message.
                    cryRpt.Load(@"C:\JALNOREX\GSTR3BOS.rpt");
                    // The "OS" totals are formatted as strings with two decimals, so the report's
                    // parameters receive text rather than numbers.
                    cryRpt.SetParameterValue("TTAXAMT", ttaxamt.ToString("0.00"));
                    cryRpt.SetParameterValue("TNONTAXAMT", tnontaxamt.ToString("0.00"));
                    cryRpt.SetParameterValue("TSGST", tsgst.ToString("0.00"));
                    cryRpt.SetParameterValue("TCGST", tcgst.ToString("0.00"));
                    cryRpt.SetParameterValue("TIGST", tigst.ToString("0.00"));
                    cryRpt.SetParameterValue("TCESS", tcessamt.ToString("0.00"));
                    cryRpt.SetParameterValue("PTAXAMT", ptaxamt.ToString("0.00"));
                    cryRpt.SetParameterValue("PSGST", psgst.ToString("0.00"));
                    cryRpt.SetParameterValue("PCGST", pcgst.ToString("0.00"));
                    cryRpt.SetParameterValue("PIGST", pigst.ToString("0.00"));
                    cryRpt.SetParameterValue("PCESS", pcess.ToString("0.00"));
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    // Ownership passes to the viewer; the FormClosed handler in the constructor
                    // disposes this document.
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                
                if (type == "IE")
                {
                    interamt = 0;
                    intraamt = 0;
                    header = "SUMMARY FOR GSTR3B INWARD EXEMPT FROM " + frmdt + " TO " + todt;

                    //PURCHASE
                    String pdata = "select APOS_PurchaseEntry.Amount,APOS_PurchaseEntry.Tax,APOS_Supplier_Master.StateType,APOS_Supplier_Master.RegType from APOS_PurchaseEntry Inner Join APOS_Supplier_Master on APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseEntry.Date between @FRMDATE and @TODATE and APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                    da = new SqlDataAdapter(pdata, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        // A row counts only when Tax is exactly "NT" and RegType is "COMPOSITE";
                        // StateType "INTER" or "INTRA" picks the total, and any other state type
                        // is skipped.
                        if (dr["Tax"].ToString().Equals("NT") && dr["StateType"].ToString().Equals("INTER") && dr["RegType"].ToString().Equals("COMPOSITE"))
                        {
                            interamt = interamt + Convert.ToDouble(dr["Amount"].ToString());
                        }
                        if (dr["Tax"].ToString().Equals("NT") && dr["StateType"].ToString().Equals("INTRA") && dr["RegType"].ToString().Equals("COMPOSITE"))
                        {
                            intraamt = intraamt + Convert.ToDouble(dr["Amount"].ToString());
                        }
                    }


                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\JALNOREX\GSTR3BIE.rpt");
                    // Unlike "OS", these totals are passed as raw doubles, so rounding and
                    // formatting are left to the report.
                    cryRpt.SetParameterValue("INTER", interamt);
                    cryRpt.SetParameterValue("INTRA", intraamt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                if (type == "OSIS")
                {
                    header = "SUMMARY FOR GSTR3B OUTWARD SUPPLY INTER STATE FROM " + frmdt + " TO " + todt;
                    // The bill rows are joined to their print header on bill number, POS code,
                    // session and firm, and to the customer record. Cancelled, refunded and
                    // finished bills are excluded, and only inter-state customers with a non-empty
                    // TIN are kept. Convert style 103 makes SQL Server parse the date text as
                    // dd/mm/yyyy.
                    String query = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_GRT,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FRMTEXT,103) and Convert(DateTime,@TOTEXT,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_StateType='INTER' and APOS_Customer.Cust_TINNO<>''";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    // Null values are sent as empty strings so the parameters always have a value;
                    // an empty date string then fails in SQL Server's Convert and raises a
                    // SqlException.
                    da.SelectCommand.Parameters.AddWithValue("@Session", (object)session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)pcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FRMTEXT", (object)frmdt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@TOTEXT", (object)todt ?? "");
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\JALNOREX\GSTR3BOSIS.rpt");
                    // This report draws its rows from the filled table and takes only firm and
                    // header as parameters.
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = cryRpt;
                }

            }
            catch (SqlException sqlex)
            {
                // SqlExceptions are caught before the general handler, but both only show the
                // message, so the form stays open with no report.
                MessageBox.Show(sqlex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs on every path, including failures between the explicit Open and Close of
                // the first query, so the shared connection is always left closed.
                con.Close();
            }
        }
    }
}
