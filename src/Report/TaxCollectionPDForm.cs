/*
 * Shows a tax collection report for a date range, session and firm, optionally narrowed to one POS
 * code, in a Crystal Reports viewer that fills the form. A caller creates the form, passes the
 * filter values through TXTDATA, then shows it. The Load handler reads those stored fields, so
 * TXTDATA has to run before the form loads. Load first reads several settings (whether a report
 * header is enabled, which tax layout to use, a footer line and the chosen state), then picks one
 * of eight query-and-report combinations by state, layout and whether a POS code was given.
 * Dispose closes the report document the viewer holds.
 */
#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

#endregion

namespace POS.Report
{
	/// <summary>
	/// Form whose whole state is the filter strings set by TXTDATA plus the settings read during
	/// Load; every report is built once, in the Load handler, so changing the filters after the
	/// form has loaded has no effect on what is shown.
	/// </summary>
	public class TaxCollectionPDForm : System.Windows.Forms.Form
	{
		#region Constructors / Destructor

		/// <summary>
		/// Placeholder connection, replaced in the constructor by one built from the DataLAccess
		/// connection string; all queries in Load share this single connection.
		/// </summary>
		SqlConnection con=new SqlConnection();
		/// <summary>
		/// Data-access helper used only in the constructor to obtain a connection string.
		/// </summary>
		DataLAccess dlac=new DataLAccess();
		/// <summary>
		/// Creates the connection before InitializeComponent, so the connection exists by the time
		/// the Load event, wired in InitializeComponent, can fire.
		/// </summary>
		public TaxCollectionPDForm()
		{
			// Called before SqlCon is read on the next line.
			dlac.CreateConnection();
			// Only the connection string is taken over; this form owns its own SqlConnection and
			// closes it at the end of Load.
			con=new SqlConnection(dlac.SqlCon.ConnectionString);
			InitializeComponent();
		}

		

		/// <summary>
		/// Stores the filters for the Load handler and does nothing else: no validation or
		/// conversion happens here, so a bad date string only fails later, when Load converts it,
		/// and the error then appears as a message box. An empty or null poscode means all POS
		/// codes.
		/// </summary>
		public void TXTDATA(string poscode,string frmdate,string todate,string ssn,string fm)
		{
			// Null or empty selects the queries without a POS_Code filter; any other value
			// restricts both the bill rows and the header lookup to that code.
			pcode=poscode;
			// Kept as text: Load converts it with Convert.ToDateTime for the SQL parameter and
			// also shows it verbatim in the report heading, so the heading shows exactly what the
			// caller passed.
			fdate=frmdate;
			tdate=todate;
			session=ssn;
			// Used as the @Firm value in every filtered query and passed to each report as its
			// FIRM parameter.
			firm=fm;
		}
		/// <summary>
		/// Holds the bill rows of the chosen query; it becomes the report's data source.
		/// </summary>
		private DataTable dt;
		/// <summary>
		/// Reassigned for each query in Load; only the current adapter is referenced.
		/// </summary>
		private SqlDataAdapter da;
		/// <summary>
		/// Reused for each settings lookup; every lookup reads only the first row of its first
		/// table.
		/// </summary>
		private DataSet ds;
		private string pcode;
		private string fdate;
		private string tdate;
		/// <summary>
		/// Text of the Active flag for the report attribute; only the exact value "True" enables
		/// the report header lookup.
		/// </summary>
		private string active;
		/// <summary>
		/// Header text passed as RPHEAD; stays empty unless the attribute is active and a header
		/// row exists.
		/// </summary>
		private string rphead;
		private string session;
		private string firm;
		/// <summary>
		/// Layout selector; only the exact text "VS SUMMARY" picks the summary reports, any other
		/// value, including the fallback, picks the collection reports.
		/// </summary>
		private string taxreport;
		/// <summary>
		/// Date-range heading for the collection reports; the summary reports receive the same text
		/// directly as FromDate instead.
		/// </summary>
		private string header;
		/// <summary>
		/// state chooses between the two report families; sno is the footer line passed as SNO.
		/// </summary>
		private string state,sno;

		/// <summary>
		/// Runs once when the form loads: reads settings, runs one bill query, binds the result to
		/// a report and hands it to the viewer. Any exception stops the remaining steps and is
		/// shown in a message box, leaving the viewer empty, and the connection is closed in every
		/// case.
		/// </summary>
		private void TaxCollectionPDForm_Load(object sender, System.EventArgs e)
		{
			try
			{
                // Looks up whether the header feature is switched on for this POS code and firm;
                // with no matching row the flag defaults to "False".
                string str = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Tax Collection Report' and Firm=@Firm";
                // SqlDataAdapter.Fill opens the closed connection itself and closes it again
                // afterwards, so no explicit Open is needed before any of these queries.
                da = new SqlDataAdapter(str, con);
                // A null POS code is replaced with an empty string so the parameter always carries
                // a value; the lookup then matches only attribute rows stored with an empty
                // POS_Code.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // Only the first row is used; with several matching rows the one the server
                // returns first wins, since the query has no ORDER BY.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // Reads the layout choice from the first row of AUTO_Tax without any filter, so it
                // applies to every POS code and firm.
                string str6 = "select Tax from AUTO_Tax";
                da = new SqlDataAdapter(str6, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    taxreport = ds.Tables[0].Rows[0]["Tax"].ToString();
                }
                else
                {
                    // Fallback when the table is empty; as it is not "VS SUMMARY" it selects the
                    // collection layout.
                    taxreport = "NVS SUMMARY";
                }

                // The report header is fetched only when the attribute flag is enabled; otherwise
                // RPHEAD is sent as an empty string.
                if (active == "True")
                {
                    // Same POS code and firm filter as the attribute lookup, including the
                    // empty-string substitution for a missing code.
                    string str3 = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(str3, con);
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

                // Builds the footer line from the office phone of the first Admin user row.
                string str2 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(str2, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Two distinct outcomes: a row with an empty phone gives an empty footer,
                    // while a non-empty phone is appended to the fixed prefix text.
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    // With no Admin row at all, a fixed footer string is used instead of an empty
                    // one.
                    sno = "Developed by TELRONO-5550100123";
                }


                // Reads the configured state from the first row; the table is named so it can be
                // fetched by name below.
                string str4 = "select State from APOS_ChooseState";
                da = new SqlDataAdapter(str4, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_ChooseState");
                // With no row, state keeps its previous value, which is null on a fresh form, and
                // neither state branch below matches, so no report is loaded and the viewer stays
                // empty without any message.
                if (ds.Tables["APOS_ChooseState"].Rows.Count > 0)
                {
                    state = ds.Tables["APOS_ChooseState"].Rows[0]["State"].ToString();
                }


                // First report family. The two state checks are separate if statements, not
                // else-if, but a state value can equal only one of the strings.
                if (state == "UP-UTTAR PRADESH")
                {
                    // Summary layout: the query returns tax values from both joined tables and
                    // reports receive the date range as FromDate.
                    if (taxreport == "VS SUMMARY")
                    {
                        // Without a POS code the query covers every POS code for the session and
                        // firm.
                        if (string.IsNullOrEmpty(pcode))
                        {
                            // The join matches bill header and line rows on bill number, POS code,
                            // location, session and firm, so each header row repeats once per
                            // matching APOS_Billing row. The Expr aliases give the APOS_Billing
                            // values distinct names next to APOS_BillPrint's same-named columns.
                            // BETWEEN includes both ends; a date-only string converts to midnight,
                            // so stored dates with a later time on the to-date fall outside the
                            // range. Under default null handling, rows whose Bill_Status is NULL
                            // also fail the three <> tests and are dropped.
                            string str5 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, "
                                              + "APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, "
                                              + "APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, "
                                              + "APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, "
                                              + "APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, "
                                              + "APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4,"
                                              + "APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_BillPrint.Firm, APOS_BillPrint.Session "
                + "FROM  APOS_BillPrint INNER JOIN "
                + "APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm "
                + "WHERE       (APOS_BillPrint.Date BETWEEN @FROMDATE AND @TODATE) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund'  and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(str5, con);
                            // Convert.ToDateTime turns a null string into DateTime.MinValue and
                            // throws FormatException on unparseable text, which the general catch
                            // block below reports.
                            da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            // A new report document is created for each run; the viewer keeps it
                            // as ReportSource and Dispose releases it.
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new ReportDocument();
                            // The report file is read from a fixed absolute path at run time; the
                            // call throws if the file is absent, and the message box shows the
                            // error.
                            cr.Load(@"C:\JALNOREX\APTAXPERIODICR.rpt");

                            // The data source is set before the parameter values, which are looked
                            // up by name in the loaded report.
                            cr.SetDataSource(dt);
                            cr.SetParameterValue("FIRM", firm);
                            cr.SetParameterValue("RPHEAD", rphead);
                            // The summary reports receive the date-range text through FromDate
                            // rather than through Header.
                            cr.SetParameterValue("FromDate", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                            cr.SetParameterValue("SNO", sno);
                            // Assigning ReportSource makes the viewer render the report; nothing
                            // else refreshes it.
                            crystalReportViewer1.ReportSource = cr;
                        }
                        else
                        {
                            // Same columns and join as the all-codes summary query, with an added
                            // POS_Code condition.
                            string str5 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, "
                                              + "APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, "
                                              + "APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, "
                                              + "APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, "
                                              + "APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, "
                                              + "APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4,"
                                              + "APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_BillPrint.Firm, APOS_BillPrint.Session "
                + "FROM  APOS_BillPrint INNER JOIN "
                + "APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm "
                + "WHERE       (APOS_BillPrint.POS_Code = @POS_Code) AND (APOS_BillPrint.Date BETWEEN @FROMDATE AND @TODATE) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(str5, con);
                            // The raw pcode is passed here; this branch is reached only when it is
                            // non-empty.
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            // Uses the same report file as the all-codes summary branch; only the
                            // row set differs.
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new ReportDocument();
                            cr.Load(@"C:\JALNOREX\APTAXPERIODICR.rpt");
                            cr.SetDataSource(dt);
                            cr.SetParameterValue("FIRM", firm);
                            cr.SetParameterValue("RPHEAD", rphead);
                            // Heading text built the same way as in the all-codes branch.
                            cr.SetParameterValue("FromDate", "FROM DATE : " + fdate + " To DATE : " + tdate);
                            cr.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cr;


                        }
                    }
                    else
                    {
                        // Built once for both collection branches below, so both pass the same
                        // text as Header.
                        header = "FROM DATE : " + fdate + " TO DATE : " + tdate;
                        if (string.IsNullOrEmpty(pcode))
                        {
                            // Collection layout for every POS code: besides the bill totals and
                            // payment splits it returns the cess percentage and amount from
                            // APOS_Billing, which the other state family does not select.
                            string str7 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, "
                                    + "APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Cash,"
                                    + "APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage,"
                                    + "APOS_Billing.NetAmount, APOS_Billing.VAT AS Expr1,APOS_Billing.CessPer,APOS_Billing.CessAmt, APOS_Billing.Taxable_Amt AS Expr2, APOS_Billing.NonTax_Amt AS Expr3,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt "
                            +"FROM  APOS_BillPrint INNER JOIN "
                            +"APOS_Billing on APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm "
                            + "where APOS_BillPrint.Date between @FROMDATE and @TODATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            // Parameters match those of the all-codes summary query: the date
                            // range, session and firm.
                            da = new SqlDataAdapter(str7, con);
                            da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new ReportDocument();
                            // Both collection branches of both states load this same report file;
                            // only the selected columns and filters differ.
                            cr.Load(@"C:\JALNOREX\TaxCollectionPDRpt.rpt");
                            cr.SetDataSource(dt);
                            // The collection report takes the date range through Header; FromDate
                            // is not set for it.
                            cr.SetParameterValue("Header", header);
                            cr.SetParameterValue("FIRM", firm);
                            cr.SetParameterValue("RPHEAD", rphead);
                            cr.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cr;
                        }
                        else
                        {
                            // Per-POS collection query; in addition to the all-codes column set it
                            // returns APOS_Billing.Item_Code.
                            string str7 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount,APOS_Billing.NetAmount,APOS_Billing.Item_Code, APOS_BillPrint.VAT, "
                                    + "APOS_BillPrint.POS_Code, APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt, "
                                    + "APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, "
                                    + "APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr1,APOS_Billing.CessPer,APOS_Billing.CessAmt, APOS_Billing.Taxable_Amt AS Expr2, "
                                    + "APOS_Billing.NonTax_Amt AS Expr3,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt "
                + "FROM    APOS_BillPrint INNER JOIN "
                + "APOS_Billing on APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm "
                + "where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FROMDATE and @TODATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            // The POS code parameter is added first; the order of AddWithValue
                            // calls does not matter because the parameters are matched by name.
                            da = new SqlDataAdapter(str7, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new ReportDocument();
                            // Same report file as the all-codes collection branch.
                            cr.Load(@"C:\JALNOREX\TaxCollectionPDRpt.rpt");
                            cr.SetDataSource(dt);
                            cr.SetParameterValue("FIRM", firm);
                            cr.SetParameterValue("RPHEAD", rphead);
                            // Receives the heading built before the POS code test.
                            cr.SetParameterValue("Header", header);
                            cr.SetParameterValue("SNO", sno);
                            
                            // The report bound here is the one Dispose later closes.
                            crystalReportViewer1.ReportSource = cr;
                            
                        }
                    }
                }

                // Second report family; it mirrors the first, except that its summary branches
                // load a different report file and its collection queries omit the cess columns.
                if (state == "UK-UTTARAKHAND")
                {
                    // Same layout test as in the first family.
                    if (taxreport == "VS SUMMARY")
                    {
                        // All-codes summary query, identical to the first family's version.
                        if (string.IsNullOrEmpty(pcode))
                        {
                            string str5 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, "
                                              + "APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, "
                                              + "APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, "
                                              + "APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, "
                                              + "APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, "
                                              + "APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4,"
                                              + "APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_BillPrint.Firm, APOS_BillPrint.Session "
                + "FROM  APOS_BillPrint INNER JOIN "
                + "APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm "
                + "WHERE       (APOS_BillPrint.Date BETWEEN @FROMDATE AND @TODATE) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund'  and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            // Parameter set as in the first family's all-codes summary branch.
                            da = new SqlDataAdapter(str5, con);
                            da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new ReportDocument();
                            // This family's summary report file, distinct from the one loaded for
                            // the first state.
                            cr.Load(@"C:\JALNOREX\APTAXPERIODIC.rpt");

                            cr.SetDataSource(dt);
                            cr.SetParameterValue("FIRM", firm);
                            cr.SetParameterValue("RPHEAD", rphead);
                            // Heading text for the summary layout, passed as FromDate.
                            cr.SetParameterValue("FromDate", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                            cr.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cr;
                        }
                        else
                        {
                            // Per-POS summary query, identical to the first family's.
                            string str5 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, "
                                              + "APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, "
                                              + "APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, "
                                              + "APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, "
                                              + "APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, "
                                              + "APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4,"
                                              + "APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_BillPrint.Firm, APOS_BillPrint.Session "
                + "FROM  APOS_BillPrint INNER JOIN "
                + "APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm "
                + "WHERE       (APOS_BillPrint.POS_Code = @POS_Code) AND (APOS_BillPrint.Date BETWEEN @FROMDATE AND @TODATE) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(str5, con);
                            // Only reached with a non-empty POS code.
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new ReportDocument();
                            // Same summary report file as the all-codes branch of this family.
                            cr.Load(@"C:\JALNOREX\APTAXPERIODIC.rpt");
                            cr.SetDataSource(dt);
                            cr.SetParameterValue("FIRM", firm);
                            cr.SetParameterValue("RPHEAD", rphead);
                            // Heading text built the same way as above.
                            cr.SetParameterValue("FromDate", "FROM DATE : " + fdate + " To DATE : " + tdate);
                            cr.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cr;


                        }
                    }
                    else
                    {
                        // Shared heading for both collection branches of this family.
                        header = "FROM DATE : " + fdate + " TO DATE : " + tdate;
                        if (string.IsNullOrEmpty(pcode))
                        {
                            // All-codes collection query without the cess columns; the rest
                            // matches the first family's version.
                            string str7 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, "
                                    + "APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Cash,"
                                    + "APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage,"
                                    + "APOS_Billing.NetAmount, APOS_Billing.VAT AS Expr1, APOS_Billing.Taxable_Amt AS Expr2, APOS_Billing.NonTax_Amt AS Expr3,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt "
                            + "FROM  APOS_BillPrint INNER JOIN "
                            + "APOS_Billing on APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm "
                            + "where APOS_BillPrint.Date between @FROMDATE and @TODATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            // Same parameters as every all-codes query: date range, session and
                            // firm.
                            da = new SqlDataAdapter(str7, con);
                            da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new ReportDocument();
                            // Both families share this collection report file.
                            cr.Load(@"C:\JALNOREX\TaxCollectionPDRpt.rpt");
                            cr.SetDataSource(dt);
                            // Date range passed as Header, as in the first family.
                            cr.SetParameterValue("Header", header);
                            cr.SetParameterValue("FIRM", firm);
                            cr.SetParameterValue("RPHEAD", rphead);
                            cr.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cr;
                        }
                        else
                        {
                            // Per-POS collection query; it keeps Item_Code but, like this family's
                            // all-codes query, has no cess columns.
                            string str7 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount,APOS_Billing.NetAmount,APOS_Billing.Item_Code, APOS_BillPrint.VAT, "
                                    + "APOS_BillPrint.POS_Code, APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt, "
                                    + "APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, "
                                    + "APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr1, APOS_Billing.Taxable_Amt AS Expr2, "
                                    + "APOS_Billing.NonTax_Amt AS Expr3,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt "
                + "FROM    APOS_BillPrint INNER JOIN "
                + "APOS_Billing on APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Location=APOS_Billing.Location and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm "
                + "where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FROMDATE and @TODATE and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            // Five parameters: POS code, date range, session and firm.
                            da = new SqlDataAdapter(str7, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new ReportDocument();
                            // Same collection report file as above.
                            cr.Load(@"C:\JALNOREX\TaxCollectionPDRpt.rpt");
                            cr.SetDataSource(dt);
                            cr.SetParameterValue("FIRM", firm);
                            cr.SetParameterValue("RPHEAD", rphead);
                            cr.SetParameterValue("Header", header);
                            cr.SetParameterValue("SNO", sno);
                            // Binding the report to the viewer is the final step of Load for this
                            // branch.
                            crystalReportViewer1.ReportSource = cr;
                        }
                    }
                }
			}
			catch(SqlException ex)
			{
				// Database errors, including failed lookups before any report is chosen, show only
				// their message; nothing is retried and the viewer stays empty.
				MessageBox.Show(ex.Message);
			}
			catch(Exception ex)
			{
				// Covers every other failure, such as a date string that cannot be converted or a
				// report file that cannot be loaded.
				MessageBox.Show(ex.Message);
			}
			finally
			{
				// Runs on every path; closing an already closed connection has no effect, so this
				// is harmless after Fill has closed it.
				con.Close();
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the report document the viewer holds, when there is one; ReportSource is
			// set only by Load, so with no state match there is nothing to close.
			if (disposing && crystalReportViewer1 != null && crystalReportViewer1.ReportSource is ReportDocument)
			{
				// The cast is checked by the is test above, so it cannot throw here.
				ReportDocument rpt = (ReportDocument)crystalReportViewer1.ReportSource;
				// The report is closed before it is disposed, and both happen before the base
				// class disposes the viewer.
				rpt.Close();
				rpt.Dispose();
			}
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				// InitializeComponent never assigns components, so this stays null and the check
				// skips it.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Called last so the form's controls, including the viewer, are disposed after its
			// report document has been released.
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer container for components; it remains null because InitializeComponent creates
		/// no container.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxCollectionPDForm));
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
            // TaxCollectionPDForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TaxCollectionPDForm";
            this.Text = "TAX COLLECTION REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TaxCollectionPDForm_Load);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Docked to fill the form, with its close, refresh and logo buttons hidden; it shows
		/// whatever report Load assigns and otherwise stays blank.
		/// </summary>
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
	}
}
