/*
 * Shows a Crystal Reports listing of billed items by customer for one POS code, session, firm and
 * date range, optionally limited to a range of customer codes. The caller passes the filters
 * through Data before showing the form. The Load handler then reads the header switch and header
 * text for the POS code and firm, followed by the footer credit line. Last, it fetches the bill
 * lines and binds them to a report file. SQL orders the rows by customer code and bill number,
 * splitting each into a text prefix and a numeric part. The report document is closed and disposed
 * when the form closes.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public class CustomerWiseSaleForm : Form
    {
        /// <summary>
        /// The empty connection made here is replaced in the constructor by one built from
        /// DataLAccess.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filter values from Data, plus the report texts computed in Load: active, rphead and the
        /// sno footer.
        /// </summary>
        public string poscode, fromcust, tocust, Header, fromdate, todate, session, firm,active,rphead,sno;
        public CustomerWiseSaleForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Releases the report document when the form closes. Dispose below handles only
            // components, so this is where the viewer's report is closed.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }
        /// <summary>
        /// Stores the filters for Load. The dates stay as text and are converted by SQL Server
        /// inside the query.
        /// </summary>
        public void Data(string pcode, string fcust,string tcust,string fdate,string tdate,string ssn,string fm)
        {
            poscode = pcode;
            fromcust = fcust;
            tocust = tcust;
            fromdate = fdate;
            todate = tdate;
            session = ssn;
            firm = fm;
        }
        private void CustomerWiseSaleForm_Load(object sender, EventArgs e)
        {
            try
            {

                // The header switch is looked up per POS code and firm. Only the first row counts,
                // and a missing row means off.
                string qrlu = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Customer Wise Sale Report' and Firm=@Firm";
                da = new SqlDataAdapter(qrlu, con);
                // `?? ""` sends an empty string instead of null for an unset filter; firm has no
                // such default.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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
                // Only the exact text "True" turns the header on; any other value leaves rphead
                // empty.
                if (active == "True")
                {
                    string qrha = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(qrha, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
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
                // Footer credit line: empty when the Admin phone number is blank, and a fixed text
                // when no Admin row exists.
                String query_c = "select Office_PhoneNo from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(query_c, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = String.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550123456";
                }
                // The customer range applies only when both ends are given. If either one is
                // empty, every customer is listed.
                if (String.IsNullOrEmpty(fromcust) || String.IsNullOrEmpty(tocust))
                {
                    Header = "Customer Wise Sale Report from " + fromdate + " to " + todate;
                    // Style 103 reads the date text day first (dd/mm/yyyy), and BETWEEN includes
                    // both ends. The ORDER BY splits each code at its first digit, sorting the
                    // part before it as text and the rest as an integer. For example, Cust_Code
                    // C12 has its first digit at position 2, giving C and 12, so C2 sorts before
                    // C12. For Bill_No, the Prefix is first replaced by the same number of spaces,
                    // so digits inside the prefix are skipped without shifting positions. Bill_No
                    // A1-25 with Prefix A1 becomes "  -25", with its first digit at 4, giving A1-
                    // and 25. A tail that is not all digits makes CONVERT fail, and the message
                    // box shows the error.
                    string qry = "SELECT APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_Billing.POS_Code, APOS_Billing.Date, APOS_Billing.BWeightType,APOS_BillPrint.Amount,APOS_BillPrint.Cashier,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_Identifier FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Location=APOS_BillPrint.Location and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session order by LEFT(APOS_Customer.Cust_Code,PATINDEX('%[0-9]%',REPLACE(APOS_Customer.Cust_Code,'G',SPACE(Len('G'))))-1), CONVERT(INT,SUBSTRING(APOS_Customer.Cust_Code,PATINDEX('%[0-9]%',REPLACE(APOS_Customer.Cust_Code,'G',SPACE(Len('G')))),LEN(APOS_Customer.Cust_Code))), LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_Billing.Bill_No,APOS_Billing.Prefix,SPACE(Len(APOS_Billing.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_Billing.Bill_No,APOS_Billing.Prefix,SPACE(Len(APOS_Billing.Prefix)))),LEN(APOS_Billing.Bill_No)))";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", fromdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    dt = new DataTable();
                    da.Fill(dt);

                    // The report file at a fixed local path receives the table and four
                    // parameters; this report takes no party parameters.
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\JALNOREX\CustomerWiseSaleReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                    // The viewer renders the report once ReportSource is set, and the FormClosed
                    // handler releases it.
                    this.crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {

                    Header = "Customer Wise Sale Report from " + fromdate + " to " + todate;
                    // The joins keep only lines with a matching BillPrint row (same bill, POS,
                    // location, session and firm) and a matching customer row. Cancelled and
                    // Refund bills are dropped. The customer range is a text BETWEEN that includes
                    // both ends, so C10 falls between C1 and C2.
                    string qry = "SELECT APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_Billing.POS_Code, APOS_Billing.Date, APOS_Billing.BWeightType,APOS_BillPrint.Amount,APOS_BillPrint.Cashier,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_Identifier FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Location=APOS_BillPrint.Location and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Customer.Cust_Code between @FromCust and @ToCust and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session order by LEFT(APOS_Customer.Cust_Code,PATINDEX('%[0-9]%',REPLACE(APOS_Customer.Cust_Code,'G',SPACE(Len('G'))))-1), CONVERT(INT,SUBSTRING(APOS_Customer.Cust_Code,PATINDEX('%[0-9]%',REPLACE(APOS_Customer.Cust_Code,'G',SPACE(Len('G')))),LEN(APOS_Customer.Cust_Code))), LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_Billing.Bill_No,APOS_Billing.Prefix,SPACE(Len(APOS_Billing.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_Billing.Bill_No,APOS_Billing.Prefix,SPACE(Len(APOS_Billing.Prefix)))),LEN(APOS_Billing.Bill_No)))";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", fromdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                    // fromcust and tocust are non-empty here, as the check above requires both.
                    da.SelectCommand.Parameters.AddWithValue("@FromCust", fromcust);
                    da.SelectCommand.Parameters.AddWithValue("@ToCust", tocust);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\JALNOREX\CustomerWiseSaleReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                    this.crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException ex)
            {
                // Errors are shown in a message box, and the form stays open without a report.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes the connection itself when it is closed, so this Close
                // only covers a connection left open.
                con.Close();
            }
        }
        /// <summary>
        /// Designer layout: a maximized fixed dialog filled by the viewer. Subscribing Load here is
        /// what triggers the queries.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerWiseSaleForm));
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
            // CustomerWiseSaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CustomerWiseSaleForm";            
            this.Text = "CUSTOMER WISE SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CustomerWiseSaleForm_Load);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Only designer components are released here; the report document is released by the
        /// FormClosed handler set in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    }
}
