/*
 * Builds a GST summary report for a date range, session, firm and POS code, and shows it in a
 * Crystal Reports viewer that fills the form. The caller passes the filter values through DATA
 * before the form is shown. The Load handler then runs lookup queries for the report header, the
 * footer line and the configured state, and picks a layout by state: one state gets a main report
 * plus five subreports with their own parameters, the other a single report. Every query goes
 * through the shared adapter field and connection and gets the same five parameters from
 * AddParameters. Closing the form closes and disposes whatever report document the viewer holds.
 */
namespace POS.Report
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Resources;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Windows.Forms;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    /// <summary>
    /// Report form whose work happens in the Load handler. DATA must set the filter fields before
    /// Show, because Load reads them as soon as the form first appears.
    /// </summary>
    public class VSFORM : Form
    {
        /// <summary>
        /// Shared adapter that each query in the Load handler replaces in turn, so it only ever
        /// holds the most recent query.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Rows for the main report body, bound with SetDataSource on the top-level document.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Reused: it first holds each single-value lookup result, then the rows bound to subreport
        /// 0 in the UP branch.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Rows bound to subreport 1; ds2, ds3 and ds4 feed subreports 2, 3 and 4 in the same way.
        /// </summary>
        private DataSet ds1;
        private DataSet ds2;
        private DataSet ds3;
        private DataSet ds4;
        private IContainer components;
        /// <summary>
        /// Start date as text, passed to SQL and converted there with Convert style 103, which
        /// reads day/month/year text; todt is read the same way.
        /// </summary>
        private string frmdt;
        private string todt;
        /// <summary>
        /// Session and firm values from DATA that every bill query matches exactly against the bill
        /// header row.
        /// </summary>
        private string session;
        private string firm;
        /// <summary>
        /// Text of the Active column for this POS and firm; only the exact string "True" turns on
        /// the report header lookup.
        /// </summary>
        private string active;
        private string taxreport;
        /// <summary>
        /// Report header text passed as the RPHEAD parameter; it is empty unless active is "True"
        /// and a header row exists.
        /// </summary>
        private string rphead;
        /// <summary>
        /// POS code taken from the combo box text; a single space selects the queries with no POS
        /// filter, so bills from all POS codes are included.
        /// </summary>
        private string pcode;
        /// <summary>
        /// Date-range caption built in Load; it is passed as "Date" to the subreports and as
        /// "Header" to the main report.
        /// </summary>
        private string header;
        /// <summary>
        /// State string read from APOS_ChooseState; it is compared exactly against two literal
        /// values to choose the layout.
        /// </summary>
        private string state;
        /// <summary>
        /// Footer text passed as the SNO parameter. It is built from the admin office phone number,
        /// or set to a fixed string when no admin row exists.
        /// </summary>
        private string sno;
        CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's connection string. All
        /// adapters in Load share this one connection.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Sets up data access before the designer code runs, so that con is ready by the time Load
        /// fires.
        /// </summary>
        public VSFORM()
        {
            // CreateConnection must run before dlac.SqlCon is read on the next line. Only that
            // connection's string is reused, for a new SqlConnection that this form owns.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
            // When the form closes, the viewer's report source is cast back to ReportDocument,
            // then closed and disposed to release the loaded report. The "as" cast gives null when
            // no report was assigned, which happens when the state matched neither branch or Load
            // failed, and the null check then skips the cleanup.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }

        /// <summary>
        /// Stores the report filters for the Load handler. It must be called before the form is
        /// shown, and pos must not be null because its Text is read here. A POS combo showing a
        /// single space later selects the all-POS queries.
        /// </summary>
        public void DATA(ComboBox pos, string fdt, string tdt, string ssn, string fm)
        {
            this.frmdt = fdt;
            this.todt = tdt;
            this.session = ssn;
            this.firm = fm;
            this.pcode = pos.Text;
        }

        /// <summary>
        /// Adds the same five named parameters to any adapter whose query uses them. Each query
        /// declares only the names it needs, so a query may not use every parameter added here.
        /// </summary>
        private void AddParameters(SqlDataAdapter adapter)
        {
            // A null value would leave the parameter with no value when the command runs, so each
            // field is replaced by an empty string first.
            adapter.SelectCommand.Parameters.AddWithValue("@pcode", this.pcode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@firm", this.firm ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@session", this.session ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@frmdt", this.frmdt ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@todt", this.todt ?? "");
        }

        /// <summary>
        /// Runs once, when the form first loads. It reads the lookup values in a fixed order,
        /// because rphead depends on active and the layout choice depends on state. It then fills
        /// the report data and assigns the viewer's report source. An exception at any step stops
        /// the remaining steps.
        /// </summary>
        private void VSFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Looks up whether the report header is enabled for this POS code and firm. Only
                // the first row is used if several match.
                string str = "select Active from APOS_ARAttributes where POS_Code=@pcode and Attributes='VAT & SAT Report' and Firm=@firm";
                this.da = new SqlDataAdapter(str, con);
                this.AddParameters(this.da);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                // No matching attribute row counts as disabled, so the header stays empty.
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.active = this.ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.active = "False";
                }
                string str2 = "select Tax from AUTO_Tax";
                this.da = new SqlDataAdapter(str2, con);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.taxreport = this.ds.Tables[0].Rows[0]["Tax"].ToString();
                }
                else
                {
                    this.taxreport = "NVS SUMMARY";
                }
                // A bit column reads back as "True" or "False" through ToString, so the exact
                // string comparison matches an enabled flag. Any other text, including a lowercase
                // "true", leaves the header empty.
                if (this.active == "True")
                {
                    // The header text is looked up per POS code and firm, and taken from the first
                    // row returned.
                    string str3 = "select Report_Header from APOS_AllHeader where POS_Code=@pcode and Firm=@firm";
                    this.da = new SqlDataAdapter(str3, con);
                    this.AddParameters(this.da);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds);
                    if (this.ds.Tables[0].Rows.Count > 0)
                    {
                        this.rphead = this.ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        this.rphead = "";
                    }
                }
                else
                {
                    this.rphead = "";
                }
                // The lookup reads the admin row's office phone number for the footer line. Its
                // query uses no parameters, so AddParameters is not called for it.
                string str4 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                this.da = new SqlDataAdapter(str4, con);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    // An admin row with an empty phone number yields an empty footer, not the
                    // fixed default. The prefix is only added when a number is present.
                    this.sno = string.IsNullOrEmpty(this.ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : ("Developed by ExampleSoft-" + this.ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString());
                }
                else
                {
                    this.sno = "Developed by ExampleSoft-5550100000";
                }
                // If this table has no rows, state keeps its previous value (null on first load).
                // Neither state branch then matches, the viewer gets no report source, and no
                // error is shown.
                string str5 = "select State from APOS_ChooseState";
                this.da = new SqlDataAdapter(str5, con);
                this.ds = new DataSet();
                this.da.Fill(this.ds);
                if (this.ds.Tables[0].Rows.Count > 0)
                {
                    this.state = this.ds.Tables[0].Rows[0]["State"].ToString();
                }
                // With frmdt "A" and todt "B", the caption reads "FROM DATE : A TO DATE : B",
                // exactly as the caller typed the dates.
                this.header = "FROM DATE : " + this.frmdt + " TO DATE : " + this.todt;
                // Exact, case-sensitive match. This branch uses the report file with five
                // subreports, and its queries also return the CessPer and CessAmt columns.
                if (this.state == "UP-UTTAR PRADESH")
                {
                    // A POS value of a single space means all POS codes. Any other value,
                    // including an empty string, takes the else branch and filters by that exact
                    // POS code.
                    if (this.pcode == " ")
                    {
                        // Joins bill print rows to billing rows on Bill_No, so a bill appears once
                        // per billing row. It keeps dates between the two converted bounds
                        // (inclusive), drops Cancelled, Refund and Finished bills, and matches
                        // session and firm. The repeated columns are aliased Expr1 to Expr6 so
                        // that each report field name stays unique.
                        string str7 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        this.da = new SqlDataAdapter(str7, con);
                        this.AddParameters(this.da);
                        this.dt = new DataTable();
                        this.da.Fill(this.dt);
                        // Each subreport gets its own DataSet filled by its own query with the
                        // same columns and filters as the main table, because each SetDataSource
                        // call below takes the first table of a separate set.
                        string str8 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        this.da = new SqlDataAdapter(str8, con);
                        this.AddParameters(this.da);
                        this.ds = new DataSet();
                        this.da.Fill(this.ds);
                        string str9 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        this.da = new SqlDataAdapter(str9, con);
                        this.AddParameters(this.da);
                        this.ds1 = new DataSet();
                        this.da.Fill(this.ds1);
                        string str10 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        this.da = new SqlDataAdapter(str10, con);
                        this.AddParameters(this.da);
                        this.ds2 = new DataSet();
                        this.da.Fill(this.ds2);
                        string str11 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        this.da = new SqlDataAdapter(str11, con);
                        this.AddParameters(this.da);
                        this.ds3 = new DataSet();
                        this.da.Fill(this.ds3);
                        string str12 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        this.da = new SqlDataAdapter(str12, con);
                        this.AddParameters(this.da);
                        this.ds4 = new DataSet();
                        this.da.Fill(this.ds4);
                        // The report file is loaded from a fixed local path. Loading fails if the
                        // file is missing, and the catch block then shows the exception text.
                        ReportDocument document = new ReportDocument();
                        document.Load(@"C:\JALNOREX\VSREPORTR.rpt");
                        // Subreports are addressed by position. Indexes 0 to 4 must exist in the
                        // loaded file, or the indexer throws before the main data is bound.
                        document.Subreports[0].SetDataSource(this.ds.Tables[0]);
                        document.Subreports[1].SetDataSource(this.ds1.Tables[0]);
                        document.Subreports[2].SetDataSource(this.ds2.Tables[0]);
                        document.Subreports[3].SetDataSource(this.ds3.Tables[0]);
                        document.Subreports[4].SetDataSource(this.ds4.Tables[0]);
                        document.SetDataSource(this.dt);
                        // The third argument names the subreport that receives the parameter. Each
                        // of the five subreports needs FIRM, Date, RPHEAD and SNO set here, or the
                        // viewer would prompt for any parameter left unset.
                        document.SetParameterValue("FIRM", (object)this.firm, "EXEMPT.rpt");
                        document.SetParameterValue("Date", (object)this.header, "EXEMPT.rpt");
                        document.SetParameterValue("RPHEAD", (object)this.rphead, "EXEMPT.rpt");
                        document.SetParameterValue("SNO", (object)this.sno, "EXEMPT.rpt");
                        document.SetParameterValue("FIRM", (object)this.firm, "GST5.rpt");
                        document.SetParameterValue("Date", (object)this.header, "GST5.rpt");
                        document.SetParameterValue("RPHEAD", (object)this.rphead, "GST5.rpt");
                        document.SetParameterValue("SNO", (object)this.sno, "GST5.rpt");
                        document.SetParameterValue("FIRM", (object)this.firm, "GST12.rpt");
                        document.SetParameterValue("Date", (object)this.header, "GST12.rpt");
                        document.SetParameterValue("RPHEAD", (object)this.rphead, "GST12.rpt");
                        document.SetParameterValue("SNO", (object)this.sno, "GST12.rpt");
                        document.SetParameterValue("FIRM", (object)this.firm, "GST18.rpt");
                        document.SetParameterValue("Date", (object)this.header, "GST18.rpt");
                        document.SetParameterValue("RPHEAD", (object)this.rphead, "GST18.rpt");
                        document.SetParameterValue("SNO", (object)this.sno, "GST18.rpt");
                        document.SetParameterValue("FIRM", (object)this.firm, "GST28.rpt");
                        document.SetParameterValue("Date", (object)this.header, "GST28.rpt");
                        document.SetParameterValue("RPHEAD", (object)this.rphead, "GST28.rpt");
                        document.SetParameterValue("SNO", (object)this.sno, "GST28.rpt");
                        // The main report's own parameters. It takes the date caption under the
                        // name "Header", while the subreports use "Date".
                        document.SetParameterValue("FIRM", (object)this.firm);
                        document.SetParameterValue("Header", (object)this.header);
                        document.SetParameterValue("RPHEAD", (object)this.rphead);
                        document.SetParameterValue("SNO", (object)this.sno);
                        // The viewer renders the document on assignment, and the FormClosed
                        // handler later disposes it through this same property.
                        this.crystalReportViewer1.ReportSource = (object)document;
                    }
                    else
                    {
                        // Same flow as the all-POS branch, but every query adds a POS_Code=@pcode
                        // filter, so only bills from the chosen POS are included.
                        string str13 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        this.da = new SqlDataAdapter(str13, con);
                        this.AddParameters(this.da);
                        this.dt = new DataTable();
                        this.da.Fill(this.dt);
                        string str14 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        this.da = new SqlDataAdapter(str14, con);
                        this.AddParameters(this.da);
                        this.ds = new DataSet();
                        this.da.Fill(this.ds);
                        string str15 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        this.da = new SqlDataAdapter(str15, con);
                        this.AddParameters(this.da);
                        this.ds1 = new DataSet();
                        this.da.Fill(this.ds1);
                        string str16 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        this.da = new SqlDataAdapter(str16, con);
                        this.AddParameters(this.da);
                        this.ds2 = new DataSet();
                        this.da.Fill(this.ds2);
                        string str17 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        this.da = new SqlDataAdapter(str17, con);
                        this.AddParameters(this.da);
                        this.ds3 = new DataSet();
                        this.da.Fill(this.ds3);
                        string str18 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        this.da = new SqlDataAdapter(str18, con);
                        this.AddParameters(this.da);
                        this.ds4 = new DataSet();
                        this.da.Fill(this.ds4);

                        // The same report file and subreport binding as the all-POS branch, now
                        // fed the POS-filtered rows.
                        ReportDocument document = new ReportDocument();
                        document.Load(@"C:\JALNOREX\VSREPORTR.rpt");
                        document.Subreports[0].SetDataSource(this.ds.Tables[0]);
                        document.Subreports[1].SetDataSource(this.ds1.Tables[0]);
                        document.Subreports[2].SetDataSource(this.ds2.Tables[0]);
                        document.Subreports[3].SetDataSource(this.ds3.Tables[0]);
                        document.Subreports[4].SetDataSource(this.ds4.Tables[0]);
                        document.SetDataSource(this.dt);
                        document.SetParameterValue("FIRM", (object)this.firm, "EXEMPT.rpt");
                        document.SetParameterValue("Date", (object)this.header, "EXEMPT.rpt");
                        document.SetParameterValue("RPHEAD", (object)this.rphead, "EXEMPT.rpt");
                        document.SetParameterValue("SNO", (object)this.sno, "EXEMPT.rpt");
                        document.SetParameterValue("FIRM", (object)this.firm, "GST5.rpt");
                        document.SetParameterValue("Date", (object)this.header, "GST5.rpt");
                        document.SetParameterValue("RPHEAD", (object)this.rphead, "GST5.rpt");
                        document.SetParameterValue("SNO", (object)this.sno, "GST5.rpt");
                        document.SetParameterValue("FIRM", (object)this.firm, "GST12.rpt");
                        document.SetParameterValue("Date", (object)this.header, "GST12.rpt");
                        document.SetParameterValue("RPHEAD", (object)this.rphead, "GST12.rpt");
                        document.SetParameterValue("SNO", (object)this.sno, "GST12.rpt");
                        document.SetParameterValue("FIRM", (object)this.firm, "GST18.rpt");
                        document.SetParameterValue("Date", (object)this.header, "GST18.rpt");
                        document.SetParameterValue("RPHEAD", (object)this.rphead, "GST18.rpt");
                        document.SetParameterValue("SNO", (object)this.sno, "GST18.rpt");
                        document.SetParameterValue("FIRM", (object)this.firm, "GST28.rpt");
                        document.SetParameterValue("Date", (object)this.header, "GST28.rpt");
                        document.SetParameterValue("RPHEAD", (object)this.rphead, "GST28.rpt");
                        document.SetParameterValue("SNO", (object)this.sno, "GST28.rpt");
                        document.SetParameterValue("FIRM", (object)this.firm);
                        document.SetParameterValue("Header", (object)this.header);
                        document.SetParameterValue("RPHEAD", (object)this.rphead);
                        document.SetParameterValue("SNO", (object)this.sno);
                        this.crystalReportViewer1.ReportSource = (object)document;
                    }
                }
                // Checked separately after the first state test. This branch loads a different
                // report file with no subreports, so it fills one table and sets only the main
                // report parameters.
                if (this.state == "UK-UTTARAKHAND")
                {
                    if (this.pcode == " ")
                    {
                        // Same join and filters as the other branch but without the cess columns,
                        // so the report file loaded here must not reference CessPer or CessAmt.
                        string str19 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6 FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        this.da = new SqlDataAdapter(str19, con);
                        this.AddParameters(this.da);
                        this.dt = new DataTable();
                        this.da.Fill(this.dt);
                        ReportDocument document2 = new ReportDocument();
                        // Single report with no subreports, loaded from a fixed path, so only the
                        // main data source and four main parameters are set.
                        document2.Load(@"C:\JALNOREX\VSREPORT.rpt");
                        document2.SetDataSource(this.dt);
                        document2.SetParameterValue("FIRM", (object)this.firm);
                        document2.SetParameterValue("Header", (object)this.header);
                        document2.SetParameterValue("RPHEAD", (object)this.rphead);
                        document2.SetParameterValue("SNO", (object)this.sno);
                        this.crystalReportViewer1.ReportSource = (object)document2;
                    }
                    else
                    {
                        // This query adds a POS_Code filter for a single chosen POS, the same way
                        // as the matching branch of the other state.
                        string str20 = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6 FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        this.da = new SqlDataAdapter(str20, con);
                        this.AddParameters(this.da);
                        this.dt = new DataTable();
                        this.da.Fill(this.dt);
                        ReportDocument document3 = new ReportDocument();
                        document3.Load(@"C:\JALNOREX\VSREPORT.rpt");
                        document3.SetDataSource(this.dt);
                        document3.SetParameterValue("FIRM", (object)this.firm);
                        document3.SetParameterValue("Header", (object)this.header);
                        document3.SetParameterValue("RPHEAD", (object)this.rphead);
                        document3.SetParameterValue("SNO", (object)this.sno);
                        this.crystalReportViewer1.ReportSource = (object)document3;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during lookup, fill or report loading shows the full exception text,
                // including the stack trace, and leaves the viewer with whatever source was
                // assigned before the failure.
                if (ex is System.Data.SqlClient.SqlException)
                {
                    MessageBox.Show(ex.ToString());
                }
                else
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            finally
            {
                // Fill opens a closed connection and closes it again itself, so this Close covers
                // any path where the connection could be left open. Calling Close on an already
                // closed connection has no effect.
                con.Close();
            }
        }

        /// <summary>
        /// Designer layout: the viewer fills the maximized dialog with its close and refresh
        /// buttons, logo and tool panel hidden. This is also where the Load handler is attached, so
        /// VSFORM_Load runs only because of the subscription made here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VSFORM));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add((System.Windows.Forms.Control)this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "VSFORM";
            this.Text = "GST SUMMARY";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.VSFORM_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposes the designer components container when there is one, then lets the base Form
        /// dispose its controls, including the viewer. The report document itself is released in
        /// the FormClosed handler, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
