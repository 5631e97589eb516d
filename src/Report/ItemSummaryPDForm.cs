/*
 * Builds and shows an item sales report for one POS code, session and firm over a date range that
 * includes both end dates. The caller stores the filters through SummaryData before showing the
 * form. The Load handler then reads the enabled flag and report header, the credit line, and the
 * sales rows, with no item filter or limited to an item code range. Each Load builds a new Crystal
 * Reports document with the rows and parameters and gives it to the viewer, and the FormClosed
 * handler closes and disposes it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public class ItemSummaryPDForm : Form
    {
        /// <summary>
        /// Replaced in the constructor with a connection built from DataLAccess. Every query in the
        /// Load handler shares it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// The adapter and the DataSet are reused and overwritten by each query step.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// SummaryData sets the filter fields, and frmdate and todate are the two ends of the date
        /// range. The Load handler fills in the rest.
        /// </summary>
        public string poscode, frmdate, todate, fromcode, tocode, rphead, active,session,firm,header,sno;
        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        public ItemSummaryPDForm()
        {
            // Must come before the next line, which reads the connection string that
            // CreateConnection sets up.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Each Load creates a new report document, and this handler frees the one the viewer
            // holds when the form closes.
            FormClosed += (s, ev) => { CrystalDecisions.CrystalReports.Engine.ReportDocument rd = crystalReportViewer1.ReportSource as CrystalDecisions.CrystalReports.Engine.ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }
        /// <summary>
        /// Stores the values without checking them. It must run before the form is shown, because
        /// the Load handler reads the fields.
        /// </summary>
        public void SummaryData(string pcode, string date, string tdate, string ficode, string ticode,string ssn,string fm)
        {
            poscode = pcode;
            frmdate = date;
            todate = tdate;
            fromcode = ficode;
            tocode = ticode;
            session = ssn;
            firm = fm;
        }
        private void ItemSummaryPDForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Looks up whether the header is enabled for this POS code.
                string sqlquery = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Item Sales Report'";
                da = new SqlDataAdapter(sqlquery, con);
                // A null POS code is replaced by an empty string, so the parameter always has a
                // value.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode ?? "");
                ds = new DataSet();
                da.Fill(ds);
                // A missing row counts as disabled.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Only the exact text True prints the stored header. Every other value leaves it
                // blank.
                if (active == "True")
                {
                    string sqlquery1 = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(sqlquery1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // If more than one header row matches, only the first is used.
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
                // Takes the phone number from the first Admin row and uses no parameters.
                string sqlry = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sqlry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // An empty phone gives a blank credit line, and a non-empty one is appended to
                    // the credit text. The fixed text below is used only when there is no Admin
                    // row.
                    sno = (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString())) ? "" : "Developed by ExampleSoft-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by ExampleSoft-0000000000";
                }
                // Both ends of the range are shown in the heading, in the text form the caller
                // passed in.
                header = "Item Sale From " +frmdate+ " To " + todate;
      
                // When either item code is missing, every item in the date range is included.
                if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                {
                    // BETWEEN includes both dates, so a range whose two ends are the same day
                    // gives a single-day report. This query also returns BWeightType. Cancelled
                    // and Refund bills are excluded. Rows are ordered by the Item_Code text before
                    // its first digit and then by the remaining part read as an integer, so B2
                    // comes before B15.
                    string sqlquery2 = "SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.BWeightType, APOS_SaleInfo.POS_Code,APOS_Billing.Date FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code),LEN(APOS_Billing.Item_Code)))";
                    da = new SqlDataAdapter(sqlquery2, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    // Both date strings are converted here. A string that cannot be parsed throws
                    // an exception, which the general catch shows to the user.
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument CD = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // Both branches load the same report file. The parameter names below must
                    // exist in that report.
                    CD.Load(@"C:\JALNOREX\ItemSummaryReport.rpt");
                    CD.SetDataSource(dt);
                    CD.SetParameterValue("FIRM",firm);
                    CD.SetParameterValue("RPHEAD",rphead);
                    CD.SetParameterValue("Header", header);
                    CD.SetParameterValue("SNO", sno);
                    // From here the viewer holds the document until the FormClosed handler
                    // disposes it.
                    crystalReportViewer1.ReportSource = CD;
                }
                else
                {
                    
                    // Adds an Item_Code range to the date-range query. The codes are cast to int
                    // on the server, so a non-numeric code causes a SQL error that the first catch
                    // shows.
                    string sqlquery1 = "SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.BWeightType, APOS_SaleInfo.POS_Code,APOS_Billing.Date FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Item_Code between Cast(@FROMCODE as Int) and Cast(@TOCODE as Int) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code),LEN(APOS_Billing.Item_Code)))";
                    da = new SqlDataAdapter(sqlquery1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@FROMCODE", fromcode);
                    da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument CD = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    CD.Load(@"C:\JALNOREX\ItemSummaryReport.rpt");
                    CD.SetDataSource(dt);
                    CD.SetParameterValue("FIRM",firm);
                    CD.SetParameterValue("RPHEAD", rphead);
                    CD.SetParameterValue("Header", header);
                    CD.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = CD;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the shared connection after success or failure alike.
                con.Close();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets up a viewer that fills the form without refresh or close buttons, opens the form
        /// maximized and attaches the Load handler that builds the report.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemSummaryPDForm));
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
            // ItemSummaryPDForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ItemSummaryPDForm";
            this.Text = "ITEM SUMMARY REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ItemSummaryPDForm_Load);
            this.ResumeLayout(false);
        }
    }
}
