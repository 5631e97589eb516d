/*
 * Shows an item sales report for one POS code in the form's Crystal Reports viewer, filtered by
 * date range and session and firm, and optionally by order type and item code range. The caller
 * fills the filter fields through OTDATA before the form is shown, and the Load handler reads
 * them. The handler first builds three report texts (header line, title, footer line) from
 * lookups. It then runs one of four queries into a DataTable, binds that table to a report file
 * and hands the report to the viewer. One SqlConnection is shared by every adapter, and the loaded
 * report document is released when the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class OrderTypeItemSaleForm : Form
    {
        /// <summary>
        /// Supplies the connection string; CreateConnection must run before SqlCon is read in the
        /// constructor.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Adapter and result holders are reused: each lookup in Load replaces the previous
        /// instance, so none of them keeps data from an earlier step.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Replaced in the constructor by a connection built from the data access object's
        /// connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// The fields from poscode through firm hold caller-supplied filters set by OTDATA; rphead,
        /// active, header and sno are computed in Load.
        /// </summary>
        public string poscode;
        public string frmdate;
        public string todate;
        public string fromcode;
        public string tocode;
        public string ordertype;
        public string rphead;
        public string active;
        public string session;
        public string firm;
        public string header;
        public string sno;


        /// <summary>
        /// Builds the connection before InitializeComponent so the Load handler, wired up there,
        /// always finds a usable connection.
        /// </summary>
        public OrderTypeItemSaleForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Closes and disposes whatever ReportDocument the viewer holds once the form is
            // closed; if no report was bound (for example after an error), ReportSource is not a
            // ReportDocument and nothing happens.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }

        /// <summary>
        /// Copies the current text of the combo boxes and the passed strings into fields; it does
        /// no validation, so empty text is stored as-is and later picks which query runs.
        /// </summary>
        public void OTDATA(ComboBox pcode, string date, string tdate, ComboBox ficode, ComboBox ticode, ComboBox otype, string ssn, string fm)
        {
            poscode = pcode.Text;
            frmdate = date;
            todate = tdate;
            fromcode = ficode.Text;
            tocode = ticode.Text;
            ordertype = otype.Text;
            session = ssn;
            firm = fm;

        }

        /// <summary>
        /// Runs once on load. All work is in one try block, so a failure at any step stops the
        /// remaining steps and leaves the viewer empty.
        /// </summary>
        private void OrderTypeItemSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Looks up whether the report header is enabled for this POS code; only the first
                // matching row is used and a missing row counts as disabled.
                string actqry = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Item Sales Report'";
                da = new SqlDataAdapter(actqry, con);
                // A null POS code is sent as an empty string, so the lookup still runs and simply
                // finds no row for it.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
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

                // Exact string comparison: a bit column renders as "True", and any other text,
                // such as "true" or "1", turns the header off.
                if (active == "True")
                {
                    // Header text is the first Report_Header row for the POS code, or empty when
                    // there is none.
                    string rphquery = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(rphquery, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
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

                // Builds the footer line from the first Admin row's office phone number.
                string snoqry = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(snoqry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // An empty phone value gives an empty footer rather than the prefixed text.
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    // With no Admin row at all, a fixed footer text is used instead.
                    sno = "Developed by TELRONO-5550100000";
                }

                // Uses the date strings exactly as passed, e.g. "01/03/2024" and "31/03/2024"
                // appear unformatted in the title.
                header = "Item Sale(Order Type) From " + frmdate + " To " + todate;
    

                // Four branches: order type empty or given, crossed with item range incomplete or
                // complete. Example: ordertype "", fromcode "5", tocode "" takes the first query
                // (no order-type or item filter), because both codes are needed for a range.
                if (string.IsNullOrEmpty(ordertype))
                {
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        // Cancelled and refunded bills are excluded. Rows sort by the text before
                        // the first digit of Item_Code, then by the digits as a number, so A2,
                        // A10, B1 sort in that order rather than A10, A2, B1.
                        string allq = "SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.BWeightType, APOS_SaleInfo.POS_Code,APOS_Billing.Date,APOS_Billing.BOrderType FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code),LEN(APOS_Billing.Item_Code)))";
                        da = new SqlDataAdapter(allq, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        // Convert.ToDateTime parses with the current culture; text it cannot parse
                        // throws FormatException, which the general catch below shows in a message
                        // box.
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session",session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Loads the report layout from a fixed file path; the data source must be
                        // set before the parameters, and the parameter names must match those
                        // defined in the report file.
                        ReportDocument cryrpt = new ReportDocument();
                        cryrpt.Load("C:\\JALNOREX\\OrderTypeItemSaleReport.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("Header", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        // The viewer now owns the document, which the FormClosed handler disposes.
                        crystalReportViewer1.ReportSource = cryrpt;

                    }
                    else
                    {
                        // Adds an inclusive item code range whose bounds are cast to int on the
                        // server; a non-numeric bound raises a SqlException, shown by the first
                        // catch.
                        string qryq = "SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.BWeightType, APOS_SaleInfo.POS_Code,APOS_Billing.Date,APOS_Billing.BOrderType FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Item_Code between Cast(@FROMCODE as Int) and Cast(@TOCODE as Int) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code),LEN(APOS_Billing.Item_Code)))";
                        da = new SqlDataAdapter(qryq, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        // The codes are passed as text and converted only by the Cast in the
                        // query.
                        da.SelectCommand.Parameters.AddWithValue("@FROMCODE", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryrpt = new ReportDocument();
                        cryrpt.Load("C:\\JALNOREX\\OrderTypeItemSaleReport.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("Header", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryrpt;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        // Same as the first query, plus an exact match on the selected order type.
                        string allq = "SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.BWeightType, APOS_SaleInfo.POS_Code,APOS_Billing.Date,APOS_Billing.BOrderType FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.BOrderType=@BOrderType and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code),LEN(APOS_Billing.Item_Code)))";
                        da = new SqlDataAdapter(allq, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        // Matches the combo box text exactly, so the displayed text must equal the
                        // stored BOrderType value.
                        da.SelectCommand.Parameters.AddWithValue("@BOrderType", ordertype);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session",session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryrpt = new ReportDocument();
                        cryrpt.Load("C:\\JALNOREX\\OrderTypeItemSaleReport.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("Header", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryrpt;

                    }
                    else
                    {
                        // Most selective variant: order type and item code range together.
                        string qryq = "SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.BWeightType, APOS_SaleInfo.POS_Code,APOS_Billing.Date,APOS_Billing.BOrderType FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.BOrderType=@BOrderType and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Item_Code between Cast(@FROMCODE as Int) and Cast(@TOCODE as Int) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code),LEN(APOS_Billing.Item_Code)))";
                        da = new SqlDataAdapter(qryq, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@BOrderType", ordertype);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@FROMCODE", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Session",session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryrpt = new ReportDocument();
                        // Report file and parameters are set up the same way in all four branches,
                        // so a change to one must be made in each.
                        cryrpt.Load("C:\\JALNOREX\\OrderTypeItemSaleReport.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("Header", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryrpt;

                    }
                }
            }
            catch (SqlException ex)
            {
                // Database errors surface here with the server's message; the viewer keeps no
                // report.
                MessageBox.Show(ex.Message);
            }
            catch (Exception exp)
            {
                // Catches everything else, such as date parse errors or a report file that fails
                // to load.
                MessageBox.Show(exp.Message);
            }
            finally
            {
                // SqlDataAdapter.Fill opens and closes a closed connection itself, so this Close
                // is a final guarantee that the shared connection is not left open after any path.
                con.Close();
            }
        }
    }
}
