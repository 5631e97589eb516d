/*
 * Builds and shows a supplier-wise purchase report for one firm and session. A caller first passes
 * the filters through PSW_DATA. The Load handler then reads footer text and an optional report
 * header from settings tables. It runs one of four near-identical queries, chosen by whether a
 * location and a supplier code range were given, binds the rows to a Crystal report file and hands
 * that report to the viewer. The adapter, dataset and table fields are reused by each query in
 * turn; closing the form disposes the viewer's report, and Esc asks before closing.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;

namespace POS.Report
{
    public partial class PurSupplierWiseForm : Form
    {
        /// <summary>
        /// Helper whose CreateConnection call, made in the constructor, prepares the SqlCon
        /// connection whose string this form copies into its own connection.
        /// </summary>
        DataLAccess dlac = new POS.DataLAccess();
        /// <summary>
        /// Single connection shared by every adapter in the Load handler; the finally block there
        /// closes it whatever the outcome.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Adapter, table and datasets are reassigned for each query, so after Load they hold only
        /// the results of the last query run.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds, dsRPTPATH;
        /// <summary>
        /// Only reportpath has an initializer; every other field starts null until PSW_DATA or the
        /// Load handler sets it. FDate and TDate must be text that Convert.ToDateTime can parse in
        /// the current culture, because the data queries parse them when they run.
        /// </summary>
        public string location, SFCode, STCode, FDate, TDate, session, firm, active, rphead, header, sno, reportpath = "";
        /// <summary>
        /// The FormClosed handler checks the viewer's current source and, when it is a
        /// ReportDocument, closes and disposes it so the loaded report goes away with the form; if
        /// no report was ever assigned, the null check skips the cleanup.
        /// </summary>
        public PurSupplierWiseForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }
        /// <summary>
        /// Stores the filters read by the Load handler, so it must be called before the form is
        /// shown; calling it afterwards does not change a report already built. The parameters
        /// share names with the fields, hence the this. prefixes. An empty or null loc drops the
        /// location filter, and an empty SFCode or STCode drops the supplier filter.
        /// </summary>
        public void PSW_DATA(string loc, string SFCode, string STCode, string FDate, string TDate, string ssn, string fm)
        {
            this.location = loc;
            this.SFCode = SFCode;
            this.STCode = STCode;
            this.FDate = FDate;
            this.TDate = TDate;
            this.session = ssn;
            this.firm = fm;
        }
        private void PurSupplierWiseForm_Load(object sender, EventArgs e)
        {
            try
            {
                string sql = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sql, con);
                ds = new DataSet();
                // Fill opens the closed connection itself and closes it again after reading, so no
                // explicit Open is needed here or in the later queries.
                da.Fill(ds, "PCS_INFO");
                // Footer text comes from the first Admin row. A null or empty CPrintText gives an
                // empty footer, since DBNull.ToString() yields an empty string. The fixed fallback
                // text is used only when no Admin row exists.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                { if (string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString())) { sno = ""; } else { sno = ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString(); } }
                else
                { sno = "Developed by Example Systems-0000000000"; }
                // Folder that the .rpt file is loaded from; each branch appends the file name
                // directly, so the trailing backslash is required.
                reportpath = "C:\\JALNOREX\\";
                string sql2 = "select Active from APOS_ARAttributes where  Attributes='Purchase Supplier Wise' and Firm=@Firm";
                da = new SqlDataAdapter(sql2, con);
                // A null firm is sent as DBNull, and Firm = NULL matches no row, so active falls
                // back to "False" and no custom header is used.
                da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                else
                    active = "False";
                // Only the exact text "True" enables the header, which is how a SQL bit value of
                // true prints through ToString; any other value leaves rphead empty.
                if (active == "True")
                {
                    // When several header rows exist for the firm, only the first one returned is
                    // used.
                    string sql1 = "select Report_Header from APOS_AllHeader where Firm=@Firm";
                    da = new SqlDataAdapter(sql1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    else
                        rphead = "";
                }
                else
                    rphead = "";
                // The dates are inserted exactly as the caller passed them, not reformatted; with
                // FDate "a" and TDate "b" the title reads SUPPLIER WISE PURCHASE FROM a TO b.
                header = "SUPPLIER WISE PURCHASE FROM " + FDate + " TO " + TDate;

                // Four branches: no location and no supplier range uses sql3; a range without a
                // location uses sql4; a location without a range uses sql5; both use sql6. All
                // four select the same columns through the same joins and feed the same report
                // with the same four parameters.
                if (string.IsNullOrEmpty(location))
                {
                    // A supplier range needs both ends; if only one code is given, the range is
                    // ignored and all suppliers are reported.
                    if (string.IsNullOrEmpty(SFCode) || string.IsNullOrEmpty(STCode))
                    {
                        // Joins each purchase line to its document total on reference, location,
                        // session and firm, and to the item master on item code, location and
                        // firm. Because these are inner joins, a line without a matching total or
                        // master row is dropped. Expr1 carries the document total next to each
                        // line.
                        string sql3 = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.MRP, APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt,APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1,APOS_PETotal.Remark,APOS_PurchaseMaster.BarCode FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseEntry.Date between @FromDate and @ToDate and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        da = new SqlDataAdapter(sql3, con);
                        // Convert.ToDateTime returns DateTime.MinValue for a null string but
                        // throws FormatException on empty or unparseable text, which the general
                        // catch reports in a message box.
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(FDate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(TDate));
                        // A row whose PESTATUS is NULL also fails the <> test in SQL, so it is
                        // left out along with cancelled entries.
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Every branch loads the same report file, so that report must define
                        // FIRM, RPHEAD, HEADER and SNO; a missing file or parameter name throws,
                        // and the catch shows the error.
                        ReportDocument crp = new ReportDocument();
                        //Load report.
                        crp.Load(reportpath + "PurSupplierWiseRpt.rpt");
                        // The data is bound before the parameters are set; the table's column
                        // names, including the Expr1 alias, are what the report's fields read.
                        crp.SetDataSource(dt);
                        crp.SetParameterValue("FIRM", firm);
                        crp.SetParameterValue("RPHEAD", rphead);
                        crp.SetParameterValue("HEADER", header);
                        crp.SetParameterValue("SNO", sno);
                        //Report show on crystalreportviewer.
                        crystalReportViewer1.ReportSource = crp;
                    }
                    else
                    {
                        // Adds an inclusive BETWEEN on Supplier_Code. With SFCode "S001" and
                        // STCode "S010", both end codes are included; a from-code that sorts above
                        // the to-code returns no rows.
                        string sql4 = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.MRP, APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt,APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1,APOS_PETotal.Remark,APOS_PurchaseMaster.BarCode FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseEntry.Supplier_Code between @FromSuppCode and @ToSuppCode and APOS_PurchaseEntry.Date between @FromDate and @ToDate and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        da = new SqlDataAdapter(sql4, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromSuppCode", SFCode);
                        da.SelectCommand.Parameters.AddWithValue("@ToSuppCode", STCode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(FDate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(TDate));
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crp = new ReportDocument();
                        //Load report.
                        crp.Load(reportpath + "PurSupplierWiseRpt.rpt");
                        crp.SetDataSource(dt);
                        //Report show on crystalreportviewer.
                        crp.SetParameterValue("FIRM", firm);
                        crp.SetParameterValue("RPHEAD", rphead);
                        crp.SetParameterValue("HEADER", header);
                        crp.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = crp;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(SFCode) || string.IsNullOrEmpty(STCode))
                    {
                        // Same as the unrestricted query, with an added exact match on Location.
                        string sql5 = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.MRP, APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt,APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1,APOS_PETotal.Remark,APOS_PurchaseMaster.BarCode FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseEntry.Location= @Location and APOS_PurchaseEntry.Date between @FromDate and @ToDate and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        da = new SqlDataAdapter(sql5, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(FDate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(TDate));
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crp = new ReportDocument();
                        //Load report.
                        crp.Load(reportpath + "PurSupplierWiseRpt.rpt");
                        crp.SetDataSource(dt);
                        //Report show on crystalreportviewer.
                        crp.SetParameterValue("FIRM", firm);
                        crp.SetParameterValue("RPHEAD", rphead);
                        crp.SetParameterValue("HEADER", header);
                        crp.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = crp;
                    }
                    else
                    {
                        // Applies all three filters together: supplier range, date range and
                        // location.
                        string sql6 = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.MRP, APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt,APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1,APOS_PETotal.Remark,APOS_PurchaseMaster.BarCode FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseEntry.Supplier_Code between @FromSuppCode and @ToSuppCode and APOS_PurchaseEntry.Date between @FromDate and @ToDate and APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        da = new SqlDataAdapter(sql6, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromSuppCode", SFCode);
                        da.SelectCommand.Parameters.AddWithValue("@ToSuppCode", STCode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(FDate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(TDate));
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument crp = new ReportDocument();
                        //Load report.
                        crp.Load(reportpath + "PurSupplierWiseRpt.rpt");
                        crp.SetDataSource(dt);
                        //Report show on crystalreportviewer.

                        crp.SetParameterValue("FIRM", firm);
                        crp.SetParameterValue("RPHEAD", rphead);
                        crp.SetParameterValue("HEADER", header);
                        crp.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = crp;
                    }
                }
            }
            catch (SqlException ex)
            { MessageBox.Show(ex.Message); }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
            finally
            { con.Close(); }
        }
        /// <summary>
        /// KeyPreview is on, so Esc reaches this handler even while the viewer has focus. Choosing
        /// OK closes the form, which runs the FormClosed cleanup; Cancel leaves the form open.
        /// Other keys are left to the focused control.
        /// </summary>
        private void PurSupplierWiseForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }
    }
}
