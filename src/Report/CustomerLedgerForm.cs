/*
 * Shows a Crystal Reports ledger of customer settlements for one POS code, session and firm over a
 * date range, either for every customer or for one. A caller creates the form, passes the filters
 * through Data and then shows it. The Load handler reads those fields, so Data must run before the
 * form is shown. Load runs its queries in turn on one shared connection: the footer credit line,
 * whether a report header is enabled for the firm, the chosen customer's details and then the
 * settlement rows. It binds those rows to a report file together with header and party parameters.
 * Dispose takes the report back from the viewer and releases it.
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
    public class CustomerLedgerForm : Form
    {      
        /// <summary>
        /// Built in the constructor from the DataLAccess connection string; every adapter in Load
        /// uses it, and Load closes it in its finally block.
        /// </summary>
        private SqlConnection con;
        /// <summary>
        /// Scratch objects reused by each query in Load: da and ds are replaced every time, so each
        /// value must be copied out before the next query runs.
        /// </summary>
        private SqlDataAdapter da;
        private DataTable dt;
        /// <summary>
        /// dsPARTYDETAIL keeps the customer lookup apart from the reused ds.
        /// </summary>
        private DataSet ds, dsPARTYDETAIL ;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filter values set by Data, plus the report texts worked out in Load: sno for the footer,
        /// active for the header switch and rphead for the header text.
        /// </summary>
        public string poscode, fromdate, todate,Header,Header1, session, firm,active,rphead,sno;
        /// <summary>
        /// Customer details sent as report parameters; they start empty, so when no matching
        /// customer row is found the report receives empty strings.
        /// </summary>
        public string custcode = "", partyname = "", partytitle = "", partyaddress = "", partylocality = "", partycity = "", partystate = "", partystatecode = "", partycountry = "", partypincode = "", partyphoneno = "", partymobileno = "", partygstinno = "", partyemailid = "";
        public CustomerLedgerForm()
        {
            // CreateConnection runs before SqlCon is read, because the connection string is taken
            // from it.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // InitializeComponent subscribes the Load handler, so no query runs until the form is
            // shown.
            InitializeComponent();
        }
        /// <summary>
        /// Copies the filters into fields for Load. The POS code is the trimmed text of the combo
        /// box, and the dates stay as text until Load parses them. An empty or null ccode selects
        /// the ledger for all customers.
        /// </summary>
        public void Data(ComboBox cmbPOS, string fdate, string tdate, string ccode,string ssn, string fm)
        {
            poscode = cmbPOS.Text.Trim();
            fromdate = fdate;
            todate = tdate;
            custcode = ccode;
            session = ssn;
            firm = fm;
        }
        
        private void CustomerLedgerForm_Load(object sender, EventArgs e)
        {
            // Any failure ends Load at the failing step and shows its message, with no report in
            // the viewer. This includes a date string that Convert.ToDateTime cannot parse.
            try
            {
                // Only the first Admin row's Office_PhoneNo is used to build the footer credit
                // line.
                String query_c= "select Office_PhoneNo from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(query_c, con);                
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    // A blank phone number gives an empty credit line rather than the prefix on
                    // its own.
                    sno = String.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables["IXRORIO_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    // When there is no Admin row at all, a fixed credit line is used instead.
                    sno = "Developed by TELRONO-5550123456";
                }

                // Looks up whether the custom report header is switched on for this firm; if
                // several rows match, only the first counts.
                string qrlu = "select Active from APOS_ARAttributes where Firm=@Firm and Attributes='Customer Ledger'";
                da = new SqlDataAdapter(qrlu, con);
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
                // Compared as exact, case-sensitive text: only "True" turns the header on. A
                // missing row, set to "False" above, or any other value leaves rphead empty.
                if (active == "True")
                {
                    string qrha = "select Report_Header from APOS_AllHeader where Firm=@Firm";
                    da = new SqlDataAdapter(qrha, con);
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
                // Looks up the customer while skipping rows whose status is InActive. The first
                // match fills the party fields that the report prints as the customer block.
                string payqry = "select Title,Cust_Name,Cust_Address,Cust_Locality,Cust_City,Cust_State,Cust_StateCode,Cust_Country,Cust_PinCode,Cust_PhoneNo,Cust_MobileNo,Cust_TINNO,Cust_EmailId from APOS_Customer where Cust_Code=@Cust_Code and Cust_Status<>@Cust_Status";
                da = new SqlDataAdapter(payqry, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Code", custcode);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                dsPARTYDETAIL = new DataSet();
                da.Fill(dsPARTYDETAIL, "APOS_Customer");
                if (dsPARTYDETAIL.Tables["APOS_Customer"].Rows.Count > 0)
                {
                    partytitle = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Title"].ToString();
                    partyname = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Name"].ToString();
                    partyaddress = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Address"].ToString();
                    partylocality = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Locality"].ToString();
                    partycity = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_City"].ToString();
                    partystate = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_State"].ToString();
                    partystatecode = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_StateCode"].ToString();
                    partycountry = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_Country"].ToString();
                    partypincode = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_PinCode"].ToString();
                    partyphoneno = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_PhoneNo"].ToString();
                    partymobileno = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_MobileNo"].ToString();
                    partygstinno = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_TINNO"].ToString();
                    partyemailid = dsPARTYDETAIL.Tables["APOS_Customer"].Rows[0]["Cust_EmailId"].ToString();
                }
                // Both branches build the same Header and send the same parameters. The only
                // difference is that the second query adds a Cust_Code filter.
                if (String.IsNullOrEmpty(custcode))
                {
                    Header = "Customer Ledger from " + fromdate + " to " + todate;                    

                    // BETWEEN includes both end dates. Cancelled settlements and InActive
                    // customers are left out, and the inner join drops settlements whose customer
                    // code has no APOS_Customer row.
                    string qry = "SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date,APOS_AR_CustSettlement.ACR,APOS_AR_CustSettlement.Member_Credit,APOS_AR_CustSettlement.MemParty_Credit,APOS_AR_CustSettlement.Staff_Credit,APOS_AR_CustSettlement.Paid_Coupon,APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Transfer_Amt,APOS_AR_CustSettlement.GPay,APOS_AR_CustSettlement.Paytm,APOS_AR_CustSettlement.PhonePe,APOS_AR_CustSettlement.UPI,APOS_AR_CustSettlement.DR,APOS_AR_CustSettlement.CR,APOS_AR_CustSettlement.SPReturnNo,APOS_AR_CustSettlement.SPReturn,APOS_AR_CustSettlement.CNNo,APOS_AR_CustSettlement.CNAmt,APOS_AR_CustSettlement.Location,APOS_Customer.Cust_Identifier FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer on APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code where APOS_AR_CustSettlement.POS_Code=@POS_Code and APOS_AR_CustSettlement.Received_Date between @FromDate and @ToDate and APOS_AR_CustSettlement.Status<>'Cancelled' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_AR_CustSettlement.Session=@Session and APOS_AR_CustSettlement.Firm=@Firm";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    // The dates are parsed on the client under the current culture, so the text
                    // passed to Data must match the machine's date format.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    // The report file is loaded from a fixed local path. Its fields must match the
                    // query's column names, and its parameters must match the names passed to
                    // SetParameterValue.
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\JALNOREX\CustomerLedgerReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                    
                    cryRpt.SetParameterValue("PARTYTITLE", partytitle);
                    // In this branch custcode is empty, so PARTYCODE is blank and the party values
                    // are whatever the lookup above left.
                    cryRpt.SetParameterValue("PARTYCODE", custcode);
                    cryRpt.SetParameterValue("PARTYNAME", partyname);
                    cryRpt.SetParameterValue("PARTYADDRESS", partyaddress);
                    cryRpt.SetParameterValue("PARTYLOCALITY", partylocality);
                    cryRpt.SetParameterValue("PARTYCITY", partycity);
                    cryRpt.SetParameterValue("PARTYSTATE", partystate);
                    cryRpt.SetParameterValue("PARTYSTATECODE", partystatecode);
                    cryRpt.SetParameterValue("PARTYCOUNTRY", partycountry);
                    cryRpt.SetParameterValue("PARTYPINCODE", partypincode);
                    cryRpt.SetParameterValue("PARTYPHONENO", partyphoneno);
                    cryRpt.SetParameterValue("PARTYMOBILENO", partymobileno);
                    cryRpt.SetParameterValue("PARTYGSTINNO", partygstinno);
                    cryRpt.SetParameterValue("PARTYEMAILID", partyemailid);
                    // Setting ReportSource makes the viewer render the report; Dispose later takes
                    // it back from here.
                    this.crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    Header = "Customer Ledger from " + fromdate + " to " + todate;

                    // The same columns and filters as the all-customers query, plus
                    // APOS_AR_CustSettlement.Cust_Code=@Cust_Code.
                    string qry = "SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date,APOS_AR_CustSettlement.ACR,APOS_AR_CustSettlement.Member_Credit,APOS_AR_CustSettlement.MemParty_Credit,APOS_AR_CustSettlement.Staff_Credit,APOS_AR_CustSettlement.Paid_Coupon,APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Transfer_Amt,APOS_AR_CustSettlement.GPay,APOS_AR_CustSettlement.Paytm,APOS_AR_CustSettlement.PhonePe,APOS_AR_CustSettlement.UPI,APOS_AR_CustSettlement.DR,APOS_AR_CustSettlement.CR,APOS_AR_CustSettlement.SPReturnNo,APOS_AR_CustSettlement.SPReturn,APOS_AR_CustSettlement.CNNo,APOS_AR_CustSettlement.CNAmt,APOS_AR_CustSettlement.Location,APOS_Customer.Cust_Identifier FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer on APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code where APOS_AR_CustSettlement.POS_Code=@POS_Code and APOS_AR_CustSettlement.Cust_Code=@Cust_Code and APOS_AR_CustSettlement.Received_Date between @FromDate and @ToDate and APOS_AR_CustSettlement.Status<>'Cancelled' and APOS_Customer.Cust_Status<>@Cust_Status and APOS_AR_CustSettlement.Session=@Session and APOS_AR_CustSettlement.Firm=@Firm";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", custcode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\JALNOREX\CustomerLedgerReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("SNO", sno);
                    cryRpt.SetParameterValue("PARTYTITLE", partytitle);
                    cryRpt.SetParameterValue("PARTYCODE", custcode);
                    cryRpt.SetParameterValue("PARTYNAME", partyname);
                    cryRpt.SetParameterValue("PARTYADDRESS", partyaddress);
                    cryRpt.SetParameterValue("PARTYLOCALITY", partylocality);
                    cryRpt.SetParameterValue("PARTYCITY", partycity);
                    cryRpt.SetParameterValue("PARTYSTATE", partystate);
                    cryRpt.SetParameterValue("PARTYSTATECODE", partystatecode);
                    cryRpt.SetParameterValue("PARTYCOUNTRY", partycountry);
                    cryRpt.SetParameterValue("PARTYPINCODE", partypincode);
                    cryRpt.SetParameterValue("PARTYPHONENO", partyphoneno);
                    cryRpt.SetParameterValue("PARTYMOBILENO", partymobileno);
                    cryRpt.SetParameterValue("PARTYGSTINNO", partygstinno);
                    cryRpt.SetParameterValue("PARTYEMAILID", partyemailid);
                    this.crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException ex)
            {
                // Both handlers only show the message and leave the form open with an empty
                // viewer.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes a closed connection on its own, so this Close only matters
                // when the connection was left open.
                con.Close();
            }
        }
        /// <summary>
        /// Designer layout: one Crystal viewer fills a maximized fixed dialog, with the close
        /// button, refresh button, logo and tool panel hidden. It also subscribes the Load handler
        /// that fetches the data.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerLedgerForm));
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
            // CustomerLedgerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CustomerLedgerForm";
            this.Text = "CUSTOMER LEDGER REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CustomerLedgerForm_Load);
            this.ResumeLayout(false);
        }
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only when the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The report is detached from the viewer before it is closed and disposed, so the
            // viewer no longer points at a closed document.
            if (disposing && crystalReportViewer1 != null)
            {
                ReportDocument rpt = crystalReportViewer1.ReportSource as ReportDocument;
                if (rpt != null)
                {
                    crystalReportViewer1.ReportSource = null;
                    rpt.Close();
                    rpt.Dispose();
                }
            }
            // The base call runs last, after the report has been released.
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    }
}
