/*
 * Builds and shows a trading-account report for a date range, session and firm in a Crystal
 * Reports viewer. A caller first sets the filters through DATA or DATAOTYPE. The Load handler then
 * runs three queries: the open day-book entries for the main report, the non-credit direct-expense
 * entries for its first subreport, and one row of billing totals passed in as report parameters.
 * An empty order type picks the general report layout. A non-empty one restricts the billing
 * totals to that order type and picks a separate layout. Errors are shown in a message box, and
 * disposing the form releases the loaded report.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS.Report
{
    /// <summary>
    /// The filter fields are set by DATA or DATAOTYPE and read in the Load handler, so one of those
    /// calls has to happen before the form is shown.
    /// </summary>
    public class TRADINGACCFORM : Form
    {
        /// <summary>
        /// Built in the constructor from the connection string that DataLAccess prepares, and
        /// shared by every adapter in the Load handler.
        /// </summary>
        private SqlConnection con;
        private SqlDataAdapter da;
        /// <summary>
        /// Adapter for the billing-totals query, kept apart from da, which is reused for each
        /// day-book query.
        /// </summary>
        private SqlDataAdapter daBILLPURCHASE;
        /// <summary>
        /// Rows of the day-book query that has no expense filter, bound to the main report.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// First holds the admin contact row, then is replaced by the direct-expense rows, whose
        /// first table feeds the subreport.
        /// </summary>
        private DataSet ds;
        private DataSet dsBILLPURCHASE;
        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        
        private DataLAccess dlac = new DataLAccess();
        private string session;
        private string firm;
        /// <summary>
        /// An empty value means all order types. DATA resets it to empty and DATAOTYPE sets it from
        /// a combo box.
        /// </summary>
        private string ordertype = "";
        /// <summary>
        /// The day-book queries pass these strings to SQL Server, which parses them with style 103
        /// (dd/mm/yyyy). The billing query parses them with Convert.ToDateTime under the current
        /// culture, so the text has to be valid in both forms.
        /// </summary>
        private string frmdt;
        private string todt;
        /// <summary>
        /// Footer credit text built from the admin's office phone number.
        /// </summary>
        private string sno;
        /// <summary>
        /// Report title built from the dates and, when it is set, the order type.
        /// </summary>
        private string Header;
        /// <summary>
        /// Billing totals are kept as text for the report parameters. Each starts as "0.00" and is
        /// overwritten on every load.
        /// </summary>
        private string wotaxbillpurchase = "0.00";
        private string wtaxbillpurchase = "0.00";
        private string bamount = "0.00";
        private string btaxamt = "0.00";
        private string bnontaxamt = "0.00";
        private string btax = "0.00";
        private string bsgst = "0.00";
        private string bcgst = "0.00";

        /// <summary>
        /// The connection is created here but not opened; each SqlDataAdapter.Fill opens and closes
        /// it as needed.
        /// </summary>
        public TRADINGACCFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Sets the filters for the all-order-types report. Clearing ordertype makes Load take the
        /// first branch even if DATAOTYPE was called earlier on this instance.
        /// </summary>
        public void DATA(string fdt, string tdt, string fm,string ssn)
        {
            ordertype = "";
            frmdt = fdt;
            todt = tdt;
            firm = fm;
            session = ssn;
        }

        /// <summary>
        /// Works like DATA but takes the trimmed combo text as the order type. An empty or blank
        /// selection yields "" and so falls back to the all-order-types report.
        /// </summary>
        public void DATAOTYPE(ComboBox otype, string fdt, string tdt, string fm, string ssn)
        {
            ordertype = otype.Text.Trim().ToString();
            frmdt = fdt;
            todt = tdt;
            firm = fm;
            session = ssn;
        }

        #region TRADINGACCFORM_Load
        /// <summary>
        /// Reads the filters set by DATA or DATAOTYPE, queries the database and binds the results
        /// to the viewer. Any exception stops the work and is shown to the user, leaving the viewer
        /// without a report.
        /// </summary>
        private void TRADINGACCFORM_Load(object sender, EventArgs e)
        {
            try
            {
                string S1 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(S1, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // Only the first admin row counts. An empty phone value gives an empty footer,
                // while no admin row at all gives a fixed fallback text.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by Northwind-" + ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by Northwind-5550100000";
                }
                // The two branches differ in the title, in the BOrderType filter on the billing
                // totals and in the report file; the day-book queries are the same in both.
                if (string.IsNullOrEmpty(ordertype))
                {
                    Header = "TRADING ACCOUNT FROM " + frmdt + " TO " + todt + "";

                    #region 框
                    // Selects day-book entries in the date range that are neither Cancelled nor
                    // Finished, with the master's DBType attached. The inner join drops entries
                    // whose head has no master row.
                    string SS = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.Amount, APOS_DayBook_Management.Narration, APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Cash,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Offer,APOS_DayBook_Management.Cashier,APOS_DayBook_Master.DBType,APOS_DayBook_Master.DBHead FROM APOS_DayBook_Management INNER JOIN APOS_DayBook_Master on APOS_DayBook_Management.DayBook_Head=APOS_DayBook_Master.DBHead where APOS_DayBook_Management.Date between Convert(DateTime,@FrmDt,103) and Convert(DateTime,@ToDt,103) and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Finished' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                    da = new SqlDataAdapter(SS, con);
                    da.SelectCommand.Parameters.AddWithValue("@FrmDt", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@ToDt", todt);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    #endregion

                    #region 框
                    // Narrows the same query to entries not settled on credit whose master type is
                    // Direct Expense, matching both the singular and the plural spelling.
                    string S99 = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.Amount, APOS_DayBook_Management.Narration, APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Cash,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Offer,APOS_DayBook_Management.Cashier,APOS_DayBook_Master.DBType,APOS_DayBook_Master.DBHead FROM APOS_DayBook_Management INNER JOIN APOS_DayBook_Master on APOS_DayBook_Management.DayBook_Head=APOS_DayBook_Master.DBHead where APOS_DayBook_Management.Date between Convert(DateTime,@FrmDt,103) and Convert(DateTime,@ToDt,103) and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Finished' and APOS_DayBook_Management.Settlement_Mode<>'Credit' and (APOS_DayBook_Master.DBType='Direct Expenses' or APOS_DayBook_Master.DBType='Direct Expense') and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                    da = new SqlDataAdapter(S99, con);
                    da.SelectCommand.Parameters.AddWithValue("@FrmDt", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@ToDt", todt);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    #endregion

                    #region 框
                    // Returns one aggregate row with no GROUP BY. WOTAX and WTAX sum cost times
                    // quantity per line, using Pur_Cost and APur_Cost, and the other columns sum
                    // single fields. Each value is cast to DECIMAL(18,2) and nulls count as zero.
                    // A line with Pur_Cost 12.50 and Quantity 4 adds 50.00 to WOTAX, and with no
                    // matching bills every total is 0. Cancelled bills and other settlement types
                    // are left out.
                    string SSB = "select ISNULL(SUM((ISNULL(convert(DECIMAL(18, 2), Pur_Cost), 0)) * (ISNULL(convert(DECIMAL(18, 2), Quantity), 0))),0) as WOTAX,ISNULL(SUM((ISNULL(convert(DECIMAL(18, 2), APur_Cost), 0)) * (ISNULL(convert(DECIMAL(18, 2), Quantity), 0))),0) as WTAX,ISNULL(SUM(ISNULL(Convert(DECIMAL(18,2),NetAmount),0)),0) as BAMOUNT,ISNULL(SUM(ISNULL(Convert(DECIMAL(18,2),Taxable_Amt),0)),0) as BTAXAMT,ISNULL(SUM(ISNULL(Convert(DECIMAL(18,2),NonTax_Amt),0)),0) as BNONTAXAMT,ISNULL(SUM(ISNULL(Convert(DECIMAL(18,2),VAT),0)),0) as BTAX,ISNULL(SUM(ISNULL(Convert(DECIMAL(18,2),VT_Value),0)),0) as BSGST,ISNULL(SUM(ISNULL(Convert(DECIMAL(18,2),ST_Value),0)),0) as BCGST from APOS_Billing where Sett_Type = @Sett_Type and Bill_Status<>@Bill_Status and Date between @FromDate and @ToDate and Session = @Session and Firm = @Firm";
                    daBILLPURCHASE = new SqlDataAdapter(SSB, con);
                    daBILLPURCHASE.SelectCommand.Parameters.AddWithValue("@Sett_Type", "Bill");
                    daBILLPURCHASE.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                    // The dates are parsed here on the client, unlike the day-book queries, which
                    // hand the same strings to SQL Server for parsing.
                    daBILLPURCHASE.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    daBILLPURCHASE.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    daBILLPURCHASE.SelectCommand.Parameters.AddWithValue("@Session", session);
                    daBILLPURCHASE.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsBILLPURCHASE = new DataSet();
                    daBILLPURCHASE.Fill(dsBILLPURCHASE, "APOS_Billing");
                    // Copies the single totals row into the string fields that become report
                    // parameters.
                    if (dsBILLPURCHASE.Tables["APOS_Billing"].Rows.Count > 0)
                    {
                        wotaxbillpurchase = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["WOTAX"].ToString();
                        wtaxbillpurchase = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["WTAX"].ToString();
                        bamount = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["BAMOUNT"].ToString();
                        btaxamt = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["BTAXAMT"].ToString();
                        bnontaxamt = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["BNONTAXAMT"].ToString();
                        btax = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["BTAX"].ToString();
                        bsgst = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["BSGST"].ToString();
                        bcgst = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["BCGST"].ToString();
                    }
                    else
                    {
                        // Resets the totals to the same defaults as the field initializers, so
                        // totals from an earlier load do not carry over.
                        wotaxbillpurchase = "0.00";
                        wtaxbillpurchase = "0.00";
                        bamount = "0.00";
                        btaxamt = "0.00";
                        bnontaxamt = "0.00";
                        btax = "0.00";
                        bsgst = "0.00";
                        bcgst = "0.00";
                    }
                    #endregion

                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryRpt.Load(@"C:\JALNOREX\TRADINGACCREPORT.rpt");
                    // The first subreport takes the direct-expense rows and the main report takes
                    // all day-book rows. Subreports[0] depends on the order of subreports in the
                    // report file.
                    cryRpt.Subreports[0].SetDataSource(ds.Tables[0]);
                    cryRpt.SetDataSource(dt);
                    // The three-argument overload sets the parameter inside the subreport named
                    // DIRECTEXPENSE.rpt. The lines below set the same names again on the main
                    // report, since each report keeps its own parameters.
                    cryRpt.SetParameterValue("HEADER", Header, "DIRECTEXPENSE.rpt");
                    cryRpt.SetParameterValue("FIRM", firm, "DIRECTEXPENSE.rpt");
                    cryRpt.SetParameterValue("SNO", sno, "DIRECTEXPENSE.rpt");
                    // Billing totals go to the main report as the strings ToString produced, such
                    // as "50.00".
                    cryRpt.SetParameterValue("WOTAXBILLPURCHASE", wotaxbillpurchase);
                    cryRpt.SetParameterValue("WTAXBILLPURCHASE", wtaxbillpurchase);
                    cryRpt.SetParameterValue("BAMOUNT", bamount);
                    cryRpt.SetParameterValue("BTAXAMT", btaxamt);
                    cryRpt.SetParameterValue("BNONTAXAMT", bnontaxamt);
                    cryRpt.SetParameterValue("BTAX", btax);
                    cryRpt.SetParameterValue("BSGST", bsgst);
                    cryRpt.SetParameterValue("BCGST", bcgst);
                    cryRpt.SetParameterValue("HEADER", Header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("SNO", sno);
                    // The viewer now holds the report document, and Dispose closes and releases it
                    // through this property.
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    // With order type X, for example, the title reads "TRADING ACCOUNT (X) FROM"
                    // followed by the two date strings.
                    Header = "TRADING ACCOUNT (" + ordertype + ") FROM " + frmdt + " TO " + todt + "";

                    #region 框
                    // This query has no order-type filter, so the day-book sections match the
                    // all-order-types report.
                    string SS = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.Amount, APOS_DayBook_Management.Narration, APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Cash,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Offer,APOS_DayBook_Management.Cashier,APOS_DayBook_Master.DBType,APOS_DayBook_Master.DBHead FROM APOS_DayBook_Management INNER JOIN APOS_DayBook_Master on APOS_DayBook_Management.DayBook_Head=APOS_DayBook_Master.DBHead where APOS_DayBook_Management.Date between Convert(DateTime,@FrmDt,103) and Convert(DateTime,@ToDt,103) and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Finished' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                    da = new SqlDataAdapter(SS, con);
                    da.SelectCommand.Parameters.AddWithValue("@FrmDt", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@ToDt", todt);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    #endregion

                    #region 框
                    string S99 = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.Amount, APOS_DayBook_Management.Narration, APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Cash,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.Wallet,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Offer,APOS_DayBook_Management.Cashier,APOS_DayBook_Master.DBType,APOS_DayBook_Master.DBHead FROM APOS_DayBook_Management INNER JOIN APOS_DayBook_Master on APOS_DayBook_Management.DayBook_Head=APOS_DayBook_Master.DBHead where APOS_DayBook_Management.Date between Convert(DateTime,@FrmDt,103) and Convert(DateTime,@ToDt,103) and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Finished' and APOS_DayBook_Management.Settlement_Mode<>'Credit' and (APOS_DayBook_Master.DBType='Direct Expenses' or APOS_DayBook_Master.DBType='Direct Expense') and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                    da = new SqlDataAdapter(S99, con);
                    da.SelectCommand.Parameters.AddWithValue("@FrmDt", frmdt);
                    da.SelectCommand.Parameters.AddWithValue("@ToDt", todt);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    #endregion

                    #region 框
                    // Computes the same totals as the other branch, with BOrderType required to
                    // equal the selected order type exactly.
                    string SSB = "select ISNULL(SUM((ISNULL(convert(DECIMAL(18, 2), Pur_Cost), 0)) * (ISNULL(convert(DECIMAL(18, 2), Quantity), 0))),0) as WOTAX,ISNULL(SUM((ISNULL(convert(DECIMAL(18, 2), APur_Cost), 0)) * (ISNULL(convert(DECIMAL(18, 2), Quantity), 0))),0) as WTAX,ISNULL(SUM(ISNULL(Convert(DECIMAL(18,2),NetAmount),0)),0) as BAMOUNT,ISNULL(SUM(ISNULL(Convert(DECIMAL(18,2),Taxable_Amt),0)),0) as BTAXAMT,ISNULL(SUM(ISNULL(Convert(DECIMAL(18,2),NonTax_Amt),0)),0) as BNONTAXAMT,ISNULL(SUM(ISNULL(Convert(DECIMAL(18,2),VAT),0)),0) as BTAX,ISNULL(SUM(ISNULL(Convert(DECIMAL(18,2),VT_Value),0)),0) as BSGST,ISNULL(SUM(ISNULL(Convert(DECIMAL(18,2),ST_Value),0)),0) as BCGST from APOS_Billing where Sett_Type = @Sett_Type and Bill_Status<>@Bill_Status and BOrderType=@BOrderType and Date between @FromDate and @ToDate and Session = @Session and Firm = @Firm";
                    daBILLPURCHASE = new SqlDataAdapter(SSB, con);
                    daBILLPURCHASE.SelectCommand.Parameters.AddWithValue("@Sett_Type", "Bill");
                    daBILLPURCHASE.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                    daBILLPURCHASE.SelectCommand.Parameters.AddWithValue("@BOrderType", ordertype);
                    daBILLPURCHASE.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    daBILLPURCHASE.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    daBILLPURCHASE.SelectCommand.Parameters.AddWithValue("@Session", session);
                    daBILLPURCHASE.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsBILLPURCHASE = new DataSet();
                    daBILLPURCHASE.Fill(dsBILLPURCHASE, "APOS_Billing");
                    if (dsBILLPURCHASE.Tables["APOS_Billing"].Rows.Count > 0)
                    {                       
                        wotaxbillpurchase = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["WOTAX"].ToString();
                        wtaxbillpurchase = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["WTAX"].ToString();
                        bamount = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["BAMOUNT"].ToString();
                        btaxamt = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["BTAXAMT"].ToString();
                        bnontaxamt = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["BNONTAXAMT"].ToString();
                        btax = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["BTAX"].ToString();
                        bsgst = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["BSGST"].ToString();
                        bcgst = dsBILLPURCHASE.Tables["APOS_Billing"].Rows[0]["BCGST"].ToString();
                    }
                    else
                    {
                        wotaxbillpurchase = "0.00";
                        wtaxbillpurchase = "0.00";
                        bamount = "0.00";
                        btaxamt = "0.00";
                        bnontaxamt = "0.00";
                        btax = "0.00";
                        bsgst = "0.00";
                        bcgst = "0.00";
                    }
                    #endregion

                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // Loads a separate layout for the order-type report, bound and given
                    // parameters the same way as the general one.
                    cryRpt.Load(@"C:\JALNOREX\ORDERTYPETRADINGACCREPORT.rpt");
                    cryRpt.Subreports[0].SetDataSource(ds.Tables[0]);
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("HEADER", Header, "DIRECTEXPENSE.rpt");
                    cryRpt.SetParameterValue("FIRM", firm, "DIRECTEXPENSE.rpt");
                    cryRpt.SetParameterValue("SNO", sno, "DIRECTEXPENSE.rpt");
                    cryRpt.SetParameterValue("WOTAXBILLPURCHASE", wotaxbillpurchase);
                    cryRpt.SetParameterValue("WTAXBILLPURCHASE", wtaxbillpurchase);
                    cryRpt.SetParameterValue("BAMOUNT", bamount);
                    cryRpt.SetParameterValue("BTAXAMT", btaxamt);
                    cryRpt.SetParameterValue("BNONTAXAMT", bnontaxamt);
                    cryRpt.SetParameterValue("BTAX", btax);
                    cryRpt.SetParameterValue("BSGST", bsgst);
                    cryRpt.SetParameterValue("BCGST", bcgst);
                    cryRpt.SetParameterValue("HEADER", Header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException sqlEx)
            {
                // Both handlers only show the message and nothing is rethrown. The viewer keeps
                // whatever source it had, which on a first load is none.
                MessageBox.Show(sqlEx.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                // Leaves the shared connection closed whatever the outcome.
                con.Close();
            }
        }
        #endregion

        /// <summary>
        /// Closes and releases the report held by the viewer before disposing the designer
        /// components and the base form. The type check skips the case where no report was loaded.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && crystalReportViewer1 != null && crystalReportViewer1.ReportSource is CrystalDecisions.CrystalReports.Engine.ReportDocument)
            {
                CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = (CrystalDecisions.CrystalReports.Engine.ReportDocument)crystalReportViewer1.ReportSource;
                rpt.Close();
                rpt.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a single report viewer docked to fill a maximized fixed-dialog window,
        /// with the Load handler hooked up at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TRADINGACCFORM));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(351, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // TRADINGACCFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(351, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "TRADINGACCFORM";
            this.Text = "TRADING ACCOUNT SHEET";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TRADINGACCFORM_Load);
            this.ResumeLayout(false);

        }
    }
}
