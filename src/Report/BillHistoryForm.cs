/*
 * Shows a Crystal Reports item bill history for one POS code, firm and session over a date range,
 * optionally narrowed to an item code range. A caller creates the form, passes the filters through
 * DATA, then shows it. The Load handler reads those stored filters, so DATA must be called first.
 * Load runs its queries in turn on one shared connection: an attribute flag decides whether a
 * report header is fetched, an admin phone row builds a footer line, and the billing rows fill a
 * table bound to a report file. The report document is released when the form closes.
 */
namespace POS.Report
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using System.Drawing;

    public class BillHistoryForm : System.Windows.Forms.Form
    {
 
        /// <summary>
        /// The connection is built from the data access object's connection string after
        /// CreateConnection, so this form works on its own SqlConnection instance.
        /// </summary>
        public BillHistoryForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
         
            InitializeComponent();
            // The loaded ReportDocument is closed and disposed when the form closes. If Load
            // failed before binding, ReportSource is null and nothing is released.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }

        /// <summary>
        /// Only copies the combo boxes' current Text and the given strings into fields, with no
        /// validation. Empty from or to codes later choose the query without an item code filter.
        /// Dates must be parseable by Convert.ToDateTime, or Load shows the resulting error
        /// message.
        /// </summary>
        public void DATA(System.Windows.Forms.ComboBox cmbPOS,string fdate,string tdate,System.Windows.Forms.ComboBox fcode,System.Windows.Forms.ComboBox tcode,string ssn,string fm)
        {
           poscode=cmbPOS.Text;
            frmdate=fdate;
            todate=tdate;
            frmcode=fcode.Text;
            tocode=tcode.Text;
            session=ssn;
            firm=fm;
        }
        
        private void BillHistoryForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Reads the Active flag of the BILL HISTORY attribute. A missing row counts as
                // "False", so no report header is fetched.
                string attr = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='BILL HISTORY' and Firm=@Firm";
                da = new SqlDataAdapter(attr, con);
                da.SelectCommand.Parameters.AddWithValue("@POs_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_ARAttributes");

                if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                {
                    active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // Active is compared as text, so it matches the string form of a true boolean
                // column, "True". Any other value leaves rphead empty.
                if (active == "True")
                {
                    string rhd = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(rhd, con);
                    da.SelectCommand.Parameters.AddWithValue("@POs_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_AllHeader");

                    if (ds.Tables["APOS_AllHeader"].Rows.Count > 0)
                    {
                        rphead = ds.Tables["APOS_AllHeader"].Rows[0]["Report_Header"].ToString();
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

                // The first admin row's office phone feeds the SNO footer parameter. An empty
                // phone gives an empty footer, and no admin row gives a fixed fallback line.
                string nu = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(nu, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");

                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }

                Header = "ITEM BILL HISTORY FROM " + frmdate +" TO" + todate;

                // If either code is empty, the whole date range is reported. Otherwise the second
                // query also limits rows to an item code range.
                if (string.IsNullOrEmpty(frmcode) || string.IsNullOrEmpty(tocode))
                {
                    // Rows whose bill status is Cancelled, Refund or Finished are excluded. The
                    // sort splits each code at its first digit. For ITM12, PATINDEX gives 4, so
                    // the prefix is ITM and the number is 12. This puts ITM9 before ITM12, where a
                    // plain text sort would put it after. Bill numbers are sorted the same way
                    // within each item.
                    string qry = "SELECT  APOS_Billing.NetAmount,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.Rate,APOS_Billing.MRP,APOS_Billing.Item_Rate,APOS_Billing.Tax_Code,APOS_Billing.Pur_Cost,APOS_Billing.Pur_GST,APOS_Billing.APur_Cost,APOS_Billing.Bill_No,APOS_Customer.Cust_Name FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Location=APOS_BillPrint.Location and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code),LEN(APOS_Billing.Item_Code))), LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    // Dates are parsed in the current culture before being sent, so BETWEEN
                    // compares DateTime values rather than text.
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();                  
                    da.Fill(dt);

                    ReportDocument report = new ReportDocument();
                    // The layout is loaded from a fixed absolute path. Its parameter names must
                    // match Header, FIRM, RPHEAD and SNO as set below.
                    report.Load(@"C:\JALNOREX\BillHistoryReport.rpt");
                    report.SetDataSource(dt);
                    report.SetParameterValue("Header", Header);
                    report.SetParameterValue("FIRM", firm);
                    report.SetParameterValue("RPHEAD", rphead);
                    report.SetParameterValue("SNO", sno);
                    // Assigning ReportSource displays the report. This same document is released
                    // by the FormClosed handler.
                    crystalReportViewer1.ReportSource = report;
                }
                else
                {
                    // Same as the query above, but it also keeps item codes between the from and
                    // to codes, which SQL casts to integers.
                    string qry = "SELECT  APOS_Billing.NetAmount,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.Rate,APOS_Billing.MRP,APOS_Billing.Item_Rate,APOS_Billing.Tax_Code,APOS_Billing.Pur_Cost,APOS_Billing.Pur_GST,APOS_Billing.APur_Cost,APOS_Billing.Bill_No,APOS_Customer.Cust_Name FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Location=APOS_BillPrint.Location and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Item_Code between Cast(@FROMCODE as Int) and Cast(@TOCODE as Int) and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Item_Code,PATINDEX('%[0-9]%',APOS_Billing.Item_Code),LEN(APOS_Billing.Item_Code))), LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@FROMCODE",frmcode);
                    da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();                  
                    da.Fill(dt);

                    ReportDocument report = new ReportDocument();
                    report.Load(@"C:\JALNOREX\BillHistoryReport.rpt");
                    report.SetDataSource(dt);
                    report.SetParameterValue("Header", Header);
                    report.SetParameterValue("FIRM", firm);
                    report.SetParameterValue("RPHEAD", rphead);
                    report.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = report;                    
                }               

            }
            catch (SqlException ex)
            {
                // SQL errors and other errors, such as an unparseable date or a missing report
                // file, are shown in a message box and the viewer stays empty.
                MessageBox.Show(ex.Message);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
            }
            finally
            {
                // Runs whether or not a query failed. Fill opens a closed connection itself and
                // closes it again, so this matters only if the connection was left open.
                con.Close();
            }
        }

        /// <summary>
        /// Releases designer components only; the report document is disposed separately on
        /// FormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a full-window viewer with close, refresh and logo hidden, and wires Load to
        /// BillHistoryForm_Load, which starts the queries.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BillHistoryForm));
            crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            SuspendLayout();
            crystalReportViewer1.ActiveViewIndex = -1;
            crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            crystalReportViewer1.Cursor = Cursors.Default;
            crystalReportViewer1.Dock = DockStyle.Fill;
            crystalReportViewer1.Location = new Point(0, 0);
            crystalReportViewer1.Name = "crystalReportViewer1";
            crystalReportViewer1.ShowCloseButton = false;
            crystalReportViewer1.ShowLogo = false;
            crystalReportViewer1.ShowRefreshButton = false;
            crystalReportViewer1.Size = new Size(331, 282);
            crystalReportViewer1.TabIndex = 0;
            crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            AutoScaleDimensions = new SizeF(7f, 14f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ButtonHighlight;
            ClientSize = new Size(331, 282);
            Controls.Add(crystalReportViewer1);
            Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "BillHistoryForm";
            Text = "ITEM BILL HISTORY";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(BillHistoryForm_Load);
            ResumeLayout(false);
        }
             
        /// <summary>
        /// da and ds are replaced for each query, so after Load they hold only the last result.
        /// </summary>
        private SqlDataAdapter da;
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();

        private DataSet ds;
        private DataTable dt;

        /// <summary>
        /// Filter values stored by DATA and read during Load. Header is built in Load from the two
        /// dates.
        /// </summary>
        private string frmdate, todate,poscode, Header, frmcode, tocode,session,firm;
        /// <summary>
        /// Report parameter values worked out during Load from the attribute, header and admin
        /// queries.
        /// </summary>
        private string active, rphead, sno;

        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    }
}
