/*
 * Shows quotations and estimates for one POS code, firm, session, status and date range as a
 * Crystal report with a combo-items subreport. A caller first passes the filters through DATA,
 * which only stores them in fields. The Load handler reads those fields, so DATA must run before
 * the form is shown. Load picks its query by whether both order-number bounds are given; when they
 * are, it splices in the SQL condition that OrderNoRange builds from OrderPart. The report
 * document that Load places in the viewer is closed and disposed by the FormClosed handler set in
 * the constructor.
 */
#region NameSpaces

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
#endregion
namespace POS.Report
{
    public partial class PENDINGQEFORM : Form
    {
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One connection shared by every adapter in Load; the finally block there closes it.
        /// </summary>
        private SqlConnection con;
        private SqlDataAdapter da;
        /// <summary>
        /// Adapter and table for the combo-items rows that feed the report's first subreport.
        /// </summary>
        private SqlDataAdapter daCOMBO;
        /// <summary>
        /// Main order-line rows; the report is built only when this table holds at least one row.
        /// </summary>
        private DataTable dt;
        private DataTable dtCOMBO;
        private DataSet ds;
        private DataSet dsRPTPATH;
        /// <summary>
        /// Filter values copied in by DATA and read by Load; they stay null until DATA is called.
        /// </summary>
        private string poscode;
        private string fromdate;
        private string todate;
        private string qestatus;
        /// <summary>
        /// When either order bound is null or empty, Load ignores both bounds and filters by date
        /// only.
        /// </summary>
        private string fromorder;
        private string toorder;
        private string session;
        private string firm;
        /// <summary>
        /// Text passed to the report's SNO parameter; Load sets it from the company settings row.
        /// </summary>
        private string sno = "";
        /// <summary>
        /// Folder prefix that Load joins with the report file name.
        /// </summary>
        private string reportpath = "";
        public PENDINGQEFORM()
        {

            // CreateConnection has to run first so that SqlCon holds the connection string copied
            // into con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Releases the report shown in the viewer when the form closes. The as-cast gives null
            // when Load set no report, for example when no rows matched or an error was caught,
            // and then nothing is done.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }
        /// <summary>
        /// Stores the filters for Load without querying anything. The POS code and status come from
        /// the combo boxes' visible text, trimmed. The dates stay strings and are parsed only when
        /// Load adds them as parameters.
        /// </summary>
        public void DATA(ComboBox cmbPOS, string frmdate, string tdate, ComboBox cmbStatus, string frmorder, string torder,string ssn, string fm)
        {
            poscode = cmbPOS.Text.Trim();
            fromdate = frmdate;
            todate = tdate;
            qestatus = cmbStatus.Text.Trim();
            fromorder = frmorder;
            toorder = torder;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Runs once when the form loads. It reads the company print text, queries the order lines
        /// and, if any match, the combo items, then binds both to the report and shows it. With no
        /// matching lines the viewer stays empty and no message appears.
        /// </summary>
        private void PENDINGQEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                //COMPANY                                           
                string a = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(a, con);
                ds = new DataSet();
                // Fill opens the closed connection itself and closes it again afterwards.
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // Only the first Admin row is used; a null CPrintText gives an empty string
                    // through ToString, so SNO becomes empty.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // Fallback text, used only when no Admin row exists.
                    sno = "Developed by Northwind Soft-5550100";
                }
                // Fixed folder on drive C; if the report file is not there, loading it throws and
                // the error is shown.
                reportpath = "C:\\JALNOREX\\";
                //FULL
                if (string.IsNullOrEmpty(fromorder) || string.IsNullOrEmpty(toorder))
                {
                    // Date-only branch, taken when either bound is missing. Order lines are
                    // inner-joined to their print row, customer order row and customer, so a line
                    // lacking any of these drops out. The customer order join matches on order
                    // number, firm and session but not POS code. ORDER BY sorts by the letters
                    // before the first digit, then by the digits as an integer, so Q2 sorts before
                    // Q10. Digits inside Prefix are skipped because REPLACE blanks the prefix
                    // first.
                    string b = "select " +
                                    "APOS_OrderBooking.Order_No," +
                                    "APOS_OrderBooking.Item_Code," +
                                    "APOS_OrderBooking.Item_Description," +
                                    "APOS_OrderBooking.Quantity," +
                                    "APOS_OrderBooking.MRP," +
                                    "APOS_OrderBooking.Item_Rate," +
                                    "APOS_OrderBooking.NetAmount," +
                                    "APOS_OrderBooking.OWeightType," +
                                    "APOS_OrderBooking.Discount as Expr2," +
                                    "APOS_OrderBooking.Discount_Percentage," +
                                    "APOS_OrderBooking.TRDDISCPER," +
                                    "APOS_OrderBooking.TRDDISCAMT," +
                                    "APOS_OrderBooking.Combo," +
                                    "APOS_OrderBooking.Order_Status," +
                                    "APOS_OrderPrint.Amount,APOS_OrderPrint.Date," +
                                    "APOS_OrderPrint.Special_Discount," +
                                    "APOS_OrderPrint.Special_DiscAmt," +
                                    "APOS_CustOrder.OB_Date," +
                                    "APOS_CustOrder.OB_Time," +
                                    "APOS_CustOrder.OD_Date," +
                                    "APOS_CustOrder.OD_Time," +
                                    "APOS_Customer.Cust_Name as CName,APOS_Customer.Cust_MobileNo as CMobileNo " +
                            "from APOS_OrderBooking " +
                            "INNER JOIN APOS_OrderPrint " +
                            "ON APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm and APOS_OrderBooking.Session=APOS_OrderPrint.Session " +
                            "INNER JOIN APOS_CustOrder " +
                            "on APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.Firm=APOS_CustOrder.Firm and APOS_OrderBooking.Session=APOS_CustOrder.Session " +
                            "INNER JOIN APOS_Customer " +
                            "on APOS_OrderBooking.Cust_Code=APOS_Customer.Cust_Code " +
                            "where APOS_OrderBooking.Date between @FromDate and @ToDate and APOS_OrderBooking.Order_Status=@Order_Status and (APOS_OrderBooking.Order_Type='Q-Quotation' or APOS_OrderBooking.Order_Type='E-Estimate') and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm " +
                            "order by LEFT(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',REPLACE(APOS_OrderBooking.Order_No,APOS_OrderBooking.Prefix,SPACE(Len(APOS_OrderBooking.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',REPLACE(APOS_OrderBooking.Order_No,APOS_OrderBooking.Prefix,SPACE(Len(APOS_OrderBooking.Prefix)))),LEN(APOS_OrderBooking.Order_No)))";
                    da = new SqlDataAdapter(b, con);
                    // Convert.ToDateTime parses with the current culture; an unparseable string
                    // throws, and the general catch shows its message. BETWEEN includes both end
                    // dates.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                    // Matched exactly against Order_Status, so the combo box text has to equal the
                    // stored value.
                    da.SelectCommand.Parameters.AddWithValue("@Order_Status", qestatus);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // The combo query and the report are skipped entirely when no line matched.
                    if (dt.Rows.Count > 0)
                    {
                        //COMBO ITEMS
                        string c="select "+
                                "APOS_OrderBill_Combo_Master.TransactionNo, "+
                                "APOS_OrderBill_Combo_Master.TransactionDate, "+
                                "APOS_OrderBill_Combo_Master.TransactionStatus, "+
                                "APOS_OrderBill_Combo_Master.TransactionBillNo, "+
                                "APOS_OrderBill_Combo_Master.TransactionBillDate,"+
                                "APOS_OrderBill_Combo_Master.TCombo_Code,"+
                                "APOS_OrderBill_Combo_Master.TComboItemGroup,"+
                                "APOS_OrderBill_Combo_Master.TItem_Code,"+
                                "APOS_OrderBill_Combo_Master.TItem_Description,"+
                                "APOS_OrderBill_Combo_Master.TQuantity,"+
                                "APOS_OrderBill_Combo_Master.TPrice_Breakup,"+
                                "APOS_OrderBill_Combo_Master.TWeightType "+
                        "from APOS_OrderBooking "+
                        "INNER JOIN APOS_OrderBill_Combo_Master "+
                        "ON APOS_OrderBooking.Order_No=APOS_OrderBill_Combo_Master.TransactionNo and APOS_OrderBooking.Item_Code=APOS_OrderBill_Combo_Master.TCombo_Code and APOS_OrderBooking.POS_Code=APOS_OrderBill_Combo_Master.POS_Code and APOS_OrderBooking.Firm=APOS_OrderBill_Combo_Master.Firm and APOS_OrderBooking.Session=APOS_OrderBill_Combo_Master.Session " +
                        "where APOS_OrderBooking.Date between @FromDate and @ToDate and APOS_OrderBooking.Order_Status=@Order_Status and " +
                        "(APOS_OrderBooking.Order_Type='Q-Quotation' or APOS_OrderBooking.Order_Type='E-Estimate') and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm " +
                        "order by LEFT(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',REPLACE(APOS_OrderBooking.Order_No,APOS_OrderBooking.Prefix,SPACE(Len(APOS_OrderBooking.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',REPLACE(APOS_OrderBooking.Order_No,APOS_OrderBooking.Prefix,SPACE(Len(APOS_OrderBooking.Prefix)))),LEN(APOS_OrderBooking.Order_No)))";
                        // Combo components come from the combo master joined to order lines whose
                        // Item_Code is the combo code. They are filtered and sorted like the main
                        // query, so the subreport sees the same orders; the parameter set must
                        // match the main query's because the WHERE clause is the same.
                        daCOMBO = new SqlDataAdapter(c, con);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Order_Status", qestatus);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Session", session);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dtCOMBO = new DataTable();
                        daCOMBO.Fill(dtCOMBO);
                        // The report stays open after Load; the FormClosed handler closes and
                        // disposes it.
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + "PENDINGQEREPORT.rpt");
                        // The subreport gets its data before the main report; Subreports[0] is the
                        // report file's first subreport, which receives the combo rows.
                        cryRpt.Subreports[0].SetDataSource(dtCOMBO);
                        cryRpt.SetDataSource(dt);
                        // SNO carries the company print text read above; FIRM carries the firm
                        // passed to DATA.
                        cryRpt.SetParameterValue("SNO", sno);
                        cryRpt.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                //FULL WITH REF NO 
                else
                {
                    // Order-range branch: the same query as the date-only one, plus the
                    // OrderNoRange condition, which needs @FromOrderNo and @ToOrderNo.
                    string f = "select " +
                                    "APOS_OrderBooking.Order_No," +
                                    "APOS_OrderBooking.Item_Code," +
                                    "APOS_OrderBooking.Item_Description," +
                                    "APOS_OrderBooking.Quantity," +
                                    "APOS_OrderBooking.MRP," +
                                    "APOS_OrderBooking.Item_Rate," +
                                    "APOS_OrderBooking.NetAmount," +
                                    "APOS_OrderBooking.OWeightType," +
                                    "APOS_OrderBooking.Discount as Expr2," +
                                    "APOS_OrderBooking.Discount_Percentage," +
                                    "APOS_OrderBooking.TRDDISCPER," +
                                    "APOS_OrderBooking.TRDDISCAMT," +
                                    "APOS_OrderBooking.Combo," +
                                    "APOS_OrderBooking.Order_Status," +
                                    "APOS_OrderPrint.Amount,APOS_OrderPrint.Date," +
                                    "APOS_OrderPrint.Special_Discount," +
                                    "APOS_OrderPrint.Special_DiscAmt," +
                                    "APOS_CustOrder.OB_Date," +
                                    "APOS_CustOrder.OB_Time," +
                                    "APOS_CustOrder.OD_Date," +
                                    "APOS_CustOrder.OD_Time," +
                                    "APOS_Customer.Cust_Name as CName,APOS_Customer.Cust_MobileNo as CMobileNo " +
                                    "from APOS_OrderBooking " +
                                    "INNER JOIN APOS_OrderPrint " +
                                    "ON APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No  and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm and APOS_OrderBooking.Session=APOS_OrderPrint.Session " +
                                    "INNER JOIN APOS_CustOrder " +
                                    "on APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.Firm=APOS_CustOrder.Firm and APOS_OrderBooking.Session=APOS_CustOrder.Session " +
                                    "INNER JOIN APOS_Customer " +
                                    "on APOS_OrderBooking.Cust_Code=APOS_Customer.Cust_Code " +
                                    "where APOS_OrderBooking.Date between @FromDate and @ToDate and APOS_OrderBooking.Order_Status=@Order_Status and (APOS_OrderBooking.Order_Type='Q-Quotation' or APOS_OrderBooking.Order_Type='E-Estimate') and " +
                                    OrderNoRange() + " and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm " +
                                    "order by LEFT(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',REPLACE(APOS_OrderBooking.Order_No,APOS_OrderBooking.Prefix,SPACE(Len(APOS_OrderBooking.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',REPLACE(APOS_OrderBooking.Order_No,APOS_OrderBooking.Prefix,SPACE(Len(APOS_OrderBooking.Prefix)))),LEN(APOS_OrderBooking.Order_No)))";
                    da = new SqlDataAdapter(f, con);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Order_Status", qestatus);
                    // The order-number range compares the letter part, then the number part, as the
                    // sorting does. With bounds Q1 and Q2, Q10 and Q15 fall outside the range.
                    da.SelectCommand.Parameters.AddWithValue("@FromOrderNo", fromorder);
                    // Both bounds are non-empty here, as the branch test guarantees.
                    da.SelectCommand.Parameters.AddWithValue("@ToOrderNo", toorder);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        //COMBO ITEMS
                        string g="select "+
                                "APOS_OrderBill_Combo_Master.TransactionNo, "+
                                "APOS_OrderBill_Combo_Master.TransactionDate, "+
                                "APOS_OrderBill_Combo_Master.TransactionStatus, "+
                                "APOS_OrderBill_Combo_Master.TransactionBillNo, "+
                                "APOS_OrderBill_Combo_Master.TransactionBillDate, "+
                                "APOS_OrderBill_Combo_Master.TransactionBillStatus,"+
                                "APOS_OrderBill_Combo_Master.TCombo_Code,"+
                                "APOS_OrderBill_Combo_Master.TComboItemGroup,"+
                                "APOS_OrderBill_Combo_Master.TItem_Code,"+
                                "APOS_OrderBill_Combo_Master.TItem_Description,"+
                                "APOS_OrderBill_Combo_Master.TQuantity,"+
                                "APOS_OrderBill_Combo_Master.TPrice_Breakup,"+
                                "APOS_OrderBill_Combo_Master.TWeightType "+
                        "from APOS_OrderBooking "+
                        "INNER JOIN APOS_OrderBill_Combo_Master "+
                        "ON APOS_OrderBooking.Order_No=APOS_OrderBill_Combo_Master.TransactionNo and APOS_OrderBooking.Item_Code=APOS_OrderBill_Combo_Master.TCombo_Code and APOS_OrderBooking.POS_Code=APOS_OrderBill_Combo_Master.POS_Code and APOS_OrderBooking.Firm=APOS_OrderBill_Combo_Master.Firm and APOS_OrderBooking.Session=APOS_OrderBill_Combo_Master.Session "+    
                        "where APOS_OrderBooking.Date between @FromDate and @ToDate and APOS_OrderBooking.Order_Status=@Order_Status and " +
                        "(APOS_OrderBooking.Order_Type='Q-Quotation' or APOS_OrderBooking.Order_Type='E-Estimate') and " + OrderNoRange() + " and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm " +
                        "order by LEFT(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',REPLACE(APOS_OrderBooking.Order_No,APOS_OrderBooking.Prefix,SPACE(Len(APOS_OrderBooking.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',REPLACE(APOS_OrderBooking.Order_No,APOS_OrderBooking.Prefix,SPACE(Len(APOS_OrderBooking.Prefix)))),LEN(APOS_OrderBooking.Order_No)))";
                        // Same filters as the main range query, so the subreport covers the same
                        // orders. This column list also includes TransactionBillStatus, which the
                        // date-only combo query leaves out.
                        daCOMBO = new SqlDataAdapter(g, con);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Order_Status", qestatus);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@FromOrderNo", fromorder);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@ToOrderNo", toorder);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Session", session);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dtCOMBO = new DataTable();
                        daCOMBO.Fill(dtCOMBO);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + "PENDINGQEREPORT.rpt");
                        cryRpt.Subreports[0].SetDataSource(dtCOMBO);
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("SNO", sno);
                        cryRpt.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
            }
            catch (SqlException ex)
            {
                // SQL errors are shown as a message and the viewer is left empty. These include a
                // failed CONVERT(INT) on an order number whose text after the first digit is not
                // all digits.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a bad date string or a missing report file, is
                // reported the same way.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not a query failed; Close on a connection that is already closed
                // does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Builds a SQL expression, not a value, that splits an order number into its letter part
        /// or, when number is true, its numeric part. The no argument is spliced in as raw SQL
        /// text, a column or parameter name. The digit search runs after REPLACE blanks out the
        /// row's Prefix with the same number of spaces, so digits in the prefix are not taken as
        /// the start of the number. Example: QE12 with Prefix QE becomes two spaces then 12,
        /// PATINDEX gives 3, the letter part is LEFT(QE12,2)=QE and the numeric part is 12.
        /// </summary>
        private static string OrderPart(string no, bool number)
        {
            // pos is the 1-based position of the first digit; the letter part takes pos-1
            // characters and the number part runs from pos to the end.
            string pos = "PATINDEX('%[0-9]%',REPLACE(" + no + ",APOS_OrderBooking.Prefix,SPACE(Len(APOS_OrderBooking.Prefix))))";
            return number ? "CONVERT(INT,SUBSTRING(" + no + "," + pos + ",LEN(" + no + ")))" : "LEFT(" + no + "," + pos + "-1)";
        }

        private static string OrderNoRange()
        {
            string l = OrderPart("APOS_OrderBooking.Order_No", false), n = OrderPart("APOS_OrderBooking.Order_No", true);
            // Lower bound: letters above the start's letters, or equal letters with a number at or
            // above the start's number. The upper bound mirrors this with less-than and
            // at-or-below.
            return "(" + l + ">" + OrderPart("@FromOrderNo", false) + " or (" + l + "=" + OrderPart("@FromOrderNo", false) + " and " + n + ">=" + OrderPart("@FromOrderNo", true) + ")) and " +
                   "(" + l + "<" + OrderPart("@ToOrderNo", false) + " or (" + l + "=" + OrderPart("@ToOrderNo", false) + " and " + n + "<=" + OrderPart("@ToOrderNo", true) + "))";
        }

        /// <summary>
        /// Wired in the designer, where KeyPreview lets the form see Escape before the report
        /// viewer does. The form closes only after OK is chosen in the confirmation box.
        /// </summary>
        private void PENDINGORDERFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                    // Close raises FormClosed, whose handler releases the report.
                    this.Close();
                }
            }
        }

    }
}
