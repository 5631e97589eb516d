/*
 * Shows a tax-collection report for a date range in a Crystal Reports viewer, for one
 * point-of-sale code or for all of them. The caller sets the filters with TXTDATA before the form
 * is shown. The Load handler then reads several settings in turn from the database: the tax layout
 * mode, whether a report header is on, the header text, a credit line and the state. The state and
 * the layout mode pick one of four bill queries and one of four report files. The filled DataTable
 * and the settings become report parameters, and the closed handler releases the report that was
 * shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS.Report
{
    public partial class TaxCollectionDailyForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the data-access helper's
        /// connection string, so this empty instance is never used for a query.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Data-access helper whose only role here is to supply the connection string after
        /// CreateConnection has run.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Adapter, table and data set are shared fields that each query in Form2_Load overwrites
        /// in turn, so none of them holds a value that outlives the step that filled it.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// Fixed text that never changes in this class. It is passed as the NTTAX report parameter
        /// only by the layouts that declare it: the Uttar Pradesh VS layout and both Uttarakhand
        /// non-VS layouts.
        /// </summary>
        String nttax = "0.00";

        /// <summary>
        /// Filters set by TXTDATA. An empty or null pcode means every POS code, and fdate and tdate
        /// stay strings until each query parses them.
        /// </summary>
        String pcode, fdate, tdate;
        /// <summary>
        /// Settings that Form2_Load reads from the database. state stays null when the state table
        /// has no row, and then no report is loaded.
        /// </summary>
        string active, rphead, session, firm, taxreport, state;

        /// <summary>
        /// Builds the connection before InitializeComponent, which wires Load to Form2_Load, so the
        /// connection exists before any query can run.
        /// </summary>
        public TaxCollectionDailyForm()
        {
            // CreateConnection must run before SqlCon is read, because the next line copies its
            // connection string.
            dlac.CreateConnection();
            // A separate connection is made from the string, so closing con in Form2_Load's
            // finally block does not touch the helper's own connection.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
            // When the form closes, the ReportDocument set as the viewer's source is closed and
            // disposed. Nothing is released when no report was assigned, for example when state
            // matched neither branch or a query failed, because ReportSource is then not a
            // ReportDocument.
            FormClosed += (s, ev) => { CrystalDecisions.CrystalReports.Engine.ReportDocument rd = crystalReportViewer1.ReportSource as CrystalDecisions.CrystalReports.Engine.ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }

        /// <summary>
        /// Must be called before the form is shown, because Form2_Load reads these fields. A null
        /// fm makes the Replace call in Form2_Load throw, and the catch then shows only the error
        /// message.
        /// </summary>
        public void TXTDATA(String poscode, String frmdate, String todate, String ssn, String fm)
        {
            pcode = poscode;
            fdate = frmdate;
            tdate = todate;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Credit line passed as the SNO parameter. It is filled from the admin office phone number
        /// or from a fixed fallback text.
        /// </summary>
        string sno;
        /// <summary>
        /// Runs the setting lookups in a fixed order. The header flag must be read before the
        /// header text, and the tax mode and state must be known before a bill query is chosen. Any
        /// failure stops the rest and shows one message box.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            // ReportSource is assigned only as the last step of a branch, so an exception at any
            // earlier point leaves the viewer empty rather than half-filled.
            try
            {
                // Only the first row's Tax value is used. Exactly "VS SUMMARY" selects the single
                // layouts, and any other value, including this default, falls to the non-VS
                // layouts.
                String taxs = "select Tax from AUTO_Tax";
                da = new SqlDataAdapter(taxs, con);
                ds = new DataSet();
                da.Fill(ds);
                // An empty AUTO_Tax table is not an error. It falls back to the non-VS mode set
                // below.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    taxreport = ds.Tables[0].Rows[0]["Tax"].ToString();
                }
                else
                {
                    taxreport = "NVS SUMMARY";
                }


                // Reads the flag that turns on the report header for this POS code and firm. With
                // no matching row the header is treated as off.
                String strSql = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Tax Collection Report' and Firm=@Firm";
                da = new SqlDataAdapter(strSql, con);
                // A null POS code becomes an empty string, so for an all-codes report the lookup
                // matches only rows whose POS_Code is empty.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                // The two replacements cancel each other out. For example, O'Neil becomes O''Neil
                // and then O'Neil again, so the parameter gets firm unchanged.
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm.Replace("'", "''").Replace("''", "'"));
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // Only the exact text True enables the header. Any other value, such as False or
                // an empty string, leaves rphead empty.
                if (active == "True")
                {
                    // Only the first matching header row is used. A missing row gives an empty
                    // header, the same as a disabled flag.
                    String rp = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(rp, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rphead = "";
                    }
                }
                else
                {
                    rphead = "";
                }

                // Takes the phone number from the first row whose User_Level is Admin, to build
                // the credit line shown on the report.
                String s = "select Office_PhoneNo from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // An admin row with an empty phone gives an empty credit line, while a
                    // non-empty phone is appended after the fixed prefix.
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    // With no admin row at all, a fixed full credit line is used instead of an
                    // empty one.
                    sno = "Developed by TELRONO-5550100199";
                }


                // The table is given a name so the row check and the read below can address it by
                // name instead of by index.
                String strSql2 = "select State from APOS_ChooseState";
                da = new SqlDataAdapter(strSql2, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_ChooseState");
                if (ds.Tables["APOS_ChooseState"].Rows.Count > 0)
                {
                    state = ds.Tables["APOS_ChooseState"].Rows[0]["State"].ToString();
                }
                // The Uttar Pradesh and Uttarakhand blocks are separate if statements, but state
                // can match at most one of them. Any other state, or a null state, loads no report
                // and raises no error.
                if (state == "UP-UTTAR PRADESH")
                {
                    // In Uttar Pradesh the VS mode uses the single layout with the R suffix, and
                    // the other mode uses CrystalReport2R. Within each mode the two branches
                    // differ only in the POS_Code filter.
                    if (taxreport == "VS SUMMARY")
                    {
                        // No POS code means the query below has no POS_Code condition, so bills
                        // from every POS code for the session and firm are listed.
                        if (String.IsNullOrEmpty(pcode))
                        {
                            // Joins each printed bill to its billing rows on bill number, POS
                            // code, location, session and firm, so a bill appears once per
                            // matching billing row. The Expr aliases give the same-named columns
                            // from both tables distinct names. Rows with status Cancelled, Refund
                            // or Finished are left out, and under SQL null rules so are rows with
                            // a null status. The order by splits the bill number into its text
                            // part and its numeric part; see the comment at 245 for a worked
                            // example.
                            String strSql3 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, "
                                          + " APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, "
                                          + " APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, "
                                          + " APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, "
                                          + " APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, "
                                          + " APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, "
                                          + " APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_BillPrint.Firm, "
                                          + " APOS_BillPrint.Session FROM  APOS_BillPrint "
                                          + " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm where "
                                          + " APOS_BillPrint.Date between @FROMDATE and @TODATE and "
                                          + " APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                            // The dates are parsed with the current culture's rules. Text that
                            // does not parse throws a FormatException, which the general catch
                            // shows as a message.
                            da = new SqlDataAdapter(strSql3, con);
                            da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            // Fill opens the closed connection for the query and closes it again
                            // afterwards, so no explicit Open call is needed.
                            da.Fill(dt);

                            // The report file must be loaded before SetDataSource and the
                            // parameter calls, because these act on the loaded layout.
                            CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // The layout is read from a fixed absolute path. A missing file throws
                            // on Load, and the general catch reports it.
                            rpt.Load(@"C:\JALNOREX\APTAXSINGLER.rpt"); rpt.SetDataSource(dt);
                            rpt.SetParameterValue("FIRM", firm);
                            // Uttar Pradesh layouts get the whole range as one text, such as FROM
                            // DATE : 01/04 TO DATE : 30/04, while the Uttarakhand layouts get only
                            // the start date.
                            rpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            // NTTAX is set here and in the other VS branch, but not for
                            // CrystalReport2R. Setting a parameter that a layout does not declare
                            // raises an error, so each branch sets only its own layout's
                            // parameters.
                            rpt.SetParameterValue("NTTAX", nttax);
                            rpt.SetParameterValue("SNO", sno);
                            // Assigning the source last displays the finished report. The closed
                            // handler later disposes this same instance.
                            crystalReportViewer1.ReportSource = rpt;
                        }
                        else
                        {
                            // The same query as the all-codes branch, with an added POS_Code
                            // condition, so only that terminal's bills are listed.
                            String strSql4 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, "
                                          + " APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, "
                                          + " APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, "
                                          + " APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, "
                                          + " APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, "
                                          + " APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, "
                                          + " APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_BillPrint.Firm, "
                                          + " APOS_BillPrint.Session FROM  APOS_BillPrint "
                                          + " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm where "
                                          + " APOS_BillPrint.POS_Code=@POS_Code and"
                                          + " APOS_BillPrint.Date between @FROMDATE and @TODATE and "
                                          + " APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                            da = new SqlDataAdapter(strSql4, con);
                            // pcode is known to be non-empty here, so it is passed without the
                            // empty-string fallback used in the setting lookups.
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            rpt.Load(@"C:\JALNOREX\APTAXSINGLER.rpt"); rpt.SetDataSource(dt);
                            rpt.SetParameterValue("FIRM", firm);
                            rpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            rpt.SetParameterValue("NTTAX", nttax);
                            rpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rpt;
                        }
                    }
                    else if (string.IsNullOrEmpty(pcode))
                    {
                        // Unlike the VS queries, this one also returns the billing NonTax_Amt as
                        // Expr6 and the cess and Tax_Code columns for the CrystalReport2R layout.
                        // In the order by, the prefix is first blanked out with spaces of the same
                        // length, so digits inside it are not taken as the start of the number.
                        // For example, with prefix A1 and bill A1-12, the blanked text is "  -12"
                        // and its first digit is at position 4. The text key is then A1- and the
                        // numeric key is 12, so A1-9 sorts before A1-12. If no digit follows the
                        // prefix, PATINDEX returns 0 and LEFT gets -1, which fails as a
                        // SqlException.
                        String strSql5 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt,APOS_Billing.NonTax_Amt AS Expr6, "
                                      + " APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, "
                                      + " APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, "
                                      + " APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, "
                                      + " APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, "
                                      + " APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, "
                                      + " APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_Billing.Tax_Code,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_BillPrint.Firm, "
                                      + " APOS_BillPrint.Session FROM APOS_BillPrint "
                                      + " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm where "
                                      + " APOS_BillPrint.Date between @FROMDATE and @TODATE and "
                                      + " APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(strSql5, con);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // The R-suffixed non-VS layout takes FIRM, Date, RPHEAD and SNO but not
                        // NTTAX, matching the parameters set below.
                        rpt.Load(@"C:\JALNOREX\CrystalReport2R.rpt"); rpt.SetDataSource(dt);
                        rpt.SetParameterValue("FIRM", firm);
                        rpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                        rpt.SetParameterValue("RPHEAD", rphead);
                        rpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rpt;
                    }
                    else
                    {
                        // Same columns as the all-codes non-VS query, plus the POS_Code condition
                        // that limits the bills to the chosen terminal.
                        String strSql5 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt,APOS_Billing.NonTax_Amt AS Expr6, "
                                      + " APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, "
                                      + " APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, "
                                      + " APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, "
                                      + " APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, "
                                      + " APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, "
                                      + " APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_Billing.Tax_Code,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_BillPrint.Firm, "
                                      + " APOS_BillPrint.Session FROM  APOS_BillPrint "
                                      + " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm where "
                                      + " APOS_BillPrint.POS_Code=@POS_Code and"
                                      + " APOS_BillPrint.Date between @FROMDATE and @TODATE and "
                                      + " APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(strSql5, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // Uses the same layout and parameters as the all-codes branch. Only the
                        // rows differ.
                        rpt.Load(@"C:\JALNOREX\CrystalReport2R.rpt"); rpt.SetDataSource(dt);
                        rpt.SetParameterValue("FIRM", firm);
                        rpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                        rpt.SetParameterValue("RPHEAD", rphead);
                        rpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rpt;
                    }
                }

                // These layouts use the files without the R suffix. Both Uttarakhand non-VS
                // branches set NTTAX.
                if (state == "UK-UTTARAKHAND")
                {
                    // In Uttarakhand the VS mode uses APTAXSINGLE without NTTAX, while the other
                    // mode uses CrystalReport2 with NTTAX.
                    if (taxreport == "VS SUMMARY")
                    {
                        // An empty or null POS code again selects the query without the POS_Code
                        // condition.
                        if (String.IsNullOrEmpty(pcode))
                        {
                            // The same join, filter and bill-number ordering as the Uttar Pradesh
                            // VS query. Only the report file and its parameters differ.
                            String strSql3 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, "
                                          + " APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, "
                                          + " APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, "
                                          + " APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, "
                                          + " APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, "
                                          + " APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, "
                                          + " APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_BillPrint.Firm, "
                                          + " APOS_BillPrint.Session FROM  APOS_BillPrint "
                                          + " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm where "
                                          + " APOS_BillPrint.Date between @FROMDATE and @TODATE and "
                                          + " APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                            da = new SqlDataAdapter(strSql3, con);
                            da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // This layout is given no NTTAX parameter, unlike its Uttar Pradesh
                            // counterpart.
                            rpt.Load(@"C:\JALNOREX\APTAXSINGLE.rpt"); rpt.SetDataSource(dt);
                            rpt.SetParameterValue("FIRM", firm);
                            // Only the start date is shown in the header, although the query still
                            // uses the full range from fdate to tdate.
                            rpt.SetParameterValue("Date", fdate);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            rpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rpt;
                        }
                        else
                        {
                            String strSql4 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, "
                                          + " APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, "
                                          + " APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, "
                                          + " APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, "
                                          + " APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, "
                                          + " APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, "
                                          + " APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_BillPrint.Firm, "
                                          + " APOS_BillPrint.Session FROM  APOS_BillPrint "
                                          + " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm where "
                                          + " APOS_BillPrint.POS_Code=@POS_Code and"
                                          + " APOS_BillPrint.Date between @FROMDATE and @TODATE and "
                                          + " APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                            da = new SqlDataAdapter(strSql4, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            rpt.Load(@"C:\JALNOREX\APTAXSINGLE.rpt"); rpt.SetDataSource(dt);
                            rpt.SetParameterValue("FIRM", firm);
                            rpt.SetParameterValue("Date", fdate);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            rpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rpt;
                        }
                    }
                    else if (string.IsNullOrEmpty(pcode))
                    {
                        // Returns fewer columns than the other queries: no NetAmount, VT, ST, Firm
                        // or Session. The CrystalReport2 layout is fed only these.
                        String strSql5 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, "
                                      + " APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, "
                                      + " APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, "
                                      + " APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, "
                                      + " APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt FROM  APOS_BillPrint "
                                      + " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm where "
                                      + " APOS_BillPrint.Date between @FROMDATE and @TODATE and "
                                      + " APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(strSql5, con);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // The layout without the R suffix is used with the shorter column set
                        // selected above.
                        rpt.Load(@"C:\JALNOREX\CrystalReport2.rpt"); rpt.SetDataSource(dt);
                        rpt.SetParameterValue("FIRM", firm);
                        rpt.SetParameterValue("Date", fdate);
                        // NTTAX always receives the fixed 0.00 text from the field.
                        rpt.SetParameterValue("NTTAX", nttax);
                        rpt.SetParameterValue("RPHEAD", rphead);
                        rpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rpt;
                    }
                    else
                    {
                        // Same shorter column set as the all-codes Uttarakhand non-VS query,
                        // limited to the chosen POS code.
                        String strSql5 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, "
                                      + " APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, "
                                      + " APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, "
                                      + " APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, "
                                      + " APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt FROM  APOS_BillPrint "
                                      + " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm where "
                                      + " APOS_BillPrint.POS_Code=@POS_Code and"
                                      + " APOS_BillPrint.Date between @FROMDATE and @TODATE and "
                                      + " APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(strSql5, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rpt.Load(@"C:\JALNOREX\CrystalReport2.rpt"); rpt.SetDataSource(dt);
                        rpt.SetParameterValue("FIRM", firm);
                        rpt.SetParameterValue("Date", fdate);
                        rpt.SetParameterValue("NTTAX", nttax);
                        rpt.SetParameterValue("RPHEAD", rphead);
                        rpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rpt;
                    }
                }
            }
            catch (SqlException se)
            {
                // Database errors show the server's message, and the viewer keeps whatever source
                // it had, which is none on first load.
                MessageBox.Show(se.Message);
            }
            catch (Exception sw)
            {
                // Catches every other failure, such as date text that does not parse, a missing
                // report file or a null firm, and shows only its message.
                MessageBox.Show(sw.Message);
            }
            finally
            {
                // Runs on success and on failure. Fill has already closed the connection after
                // each query, so this covers a connection left open.
                con.Close();
            }
        }
    }
}
