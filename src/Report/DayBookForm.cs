/*
 * Shows a day book report in a Crystal Reports viewer for one point-of-sale code, firm and session
 * over a date range. The caller first hands over the range and filters through DATEDATA, then
 * shows the form. Its Load handler reads an on/off attribute and a report header, builds a credit
 * line from an admin phone number, and picks one of four queries based on which of type and head
 * were given. The rows and four text parameters go to a report document that becomes the viewer's
 * source, and Dispose later releases that document.
 */
namespace POS.Report
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Windows.Forms;

    /// <summary>
    /// A form that owns its own SqlConnection and adapter state. Every query in the load handler
    /// reuses the same adapter and dataset fields.
    /// </summary>
    public class DayBookForm : Form
    {
        /// <summary>
        /// Replaced with a new adapter before each query, so it only ever holds the most recent
        /// one.
        /// </summary>
        private SqlDataAdapter da;
        private DataTable dt;
        /// <summary>
        /// Recreated before each lookup query and then read through its named table.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Date texts as the caller passed them; they go into the header unchanged and are parsed
        /// to DateTime only for the report query.
        /// </summary>
        public string dt1;
        public string dt2;
        public string Header;
        public string poscode;
        public string session;
        public string firm;
        /// <summary>
        /// Set to "True" only when the attribute row exists and its Active value prints as exactly
        /// that text; otherwise it is "False".
        /// </summary>
        public string active;
        public string rphead;
        /// <summary>
        /// Credit line sent to the report as SNO; it is empty when an admin row exists but has no
        /// phone number.
        /// </summary>
        public string sno;
        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Replaced in the constructor by a connection built from DataLAccess's connection string.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Empty means no head filter; set from the head combo box by DATEDATA.
        /// </summary>
        public string dbhead = "";
        /// <summary>
        /// Empty means no type filter; set from the type combo box by DATEDATA.
        /// </summary>
        public string dbtype = "";

        public DayBookForm()
        {
            // CreateConnection runs before SqlCon is read on the next line.
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, because the Load handler reads these fields.
        /// Only the combo boxes' current Text is copied and trimmed, so later changes in the boxes
        /// do not affect the report.
        /// </summary>
        public void DATEDATA(string fromdate, string todate, ComboBox type, ComboBox head, string pos, string ssn, string fm)
        {
            this.dt1 = fromdate;
            this.dt2 = todate;
            this.dbtype = type.Text.Trim();
            this.dbhead = head.Text.Trim();
            this.poscode = pos;
            this.session = ssn;
            this.firm = fm;
        }

        /// <summary>
        /// Runs once when the form first loads. Any exception, including a date text that
        /// Convert.ToDateTime cannot parse, ends up in a message box and leaves the viewer without
        /// a report.
        /// </summary>
        private void DayBookForm_Load(object sender, EventArgs e)
        {
            try
            {
                string cmdText = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Day Book Management' and Firm=@Firm";
                this.da = new SqlDataAdapter(cmdText, this.con);
                // The lookup queries send an empty string when poscode or firm is null, so these
                // two queries can still run with no match.
                this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.poscode ?? "");
                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm ?? "");
                this.ds = new DataSet();
                this.da.Fill(this.ds, "APOS_ARAttributes");
                // No attribute row counts as inactive, which then leaves the report header empty.
                if (this.ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                {
                    this.active = this.ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.active = "False";
                }
                // The comparison is exact and case-sensitive, so any other text, such as "true" or
                // "1", counts as off.
                if (this.active == "True")
                {
                    // Only the first header row is used when several match.
                    string headerQuery = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    this.da = new SqlDataAdapter(headerQuery, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.poscode ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm ?? "");
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_AllHeader");
                    if (this.ds.Tables["APOS_AllHeader"].Rows.Count > 0)
                    {
                        this.rphead = this.ds.Tables["APOS_AllHeader"].Rows[0]["Report_Header"].ToString();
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
                // The query has no parameters and no ORDER BY, and the first Admin row returned
                // supplies the phone number.
                string phoneQuery = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                this.da = new SqlDataAdapter(phoneQuery, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "PCS_INFO");
                if (this.ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A row with an empty phone gives an empty credit line, while a phone of 12345
                    // gives the fixed text followed by "-12345".
                    this.sno = string.IsNullOrEmpty(this.ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString()) ? "" : ("Developed by ExampleSoft-" + this.ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString());
                }
                else
                {
                    // With no admin row at all, a fixed credit line is used instead of an empty
                    // one.
                    this.sno = "Developed by ExampleSoft-0000000000";
                }
                // Built from the raw date texts, so it shows the dates exactly as the caller
                // formatted them.
                this.Header = "DAYBOOK REPORT FROM " + this.dt1 + " TO " + this.dt2;
                // The emptiness of type and head picks one of four queries. All four return the
                // same columns and differ only in the extra DayBook_Type and DayBook_Head equality
                // conditions.
                if (string.IsNullOrEmpty(this.dbtype))
                {
                    if (string.IsNullOrEmpty(this.dbhead))
                    {
                        // Neither filter is set, so the query covers all rows for the POS code,
                        // session and firm. BETWEEN includes both end dates, and rows whose Status
                        // is either spelling of cancelled are left out.
                        string commandText = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.UPI,APOS_DayBook_Management.PhonePe,APOS_DayBook_Management.GPay,APOS_DayBook_Management.Paytm,APOS_DayBook_Management.Swiggy,APOS_DayBook_Management.Zomato,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Wallet, APOS_DayBook_Management.Amount,APOS_DayBook_Management.ServiceChargePer,APOS_DayBook_Management.ServiceChargeAmt,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.POS_Code=@POS_Code and APOS_DayBook_Management.Date between @FromDate and @ToDate and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                        this.da = new SqlDataAdapter(commandText, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.poscode);
                        // Convert.ToDateTime parses with the current culture, so the date text
                        // must match the machine's date format.
                        this.da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(this.dt1));
                        this.da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(this.dt2));
                        this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        this.dt = new DataTable();
                        this.da.Fill(this.dt);
                        // The same report file and parameter set are used in all four branches.
                        // The names Header, FIRM, RPHEAD and SNO must match parameters defined in
                        // that file, or SetParameterValue throws.
                        ReportDocument document = new ReportDocument();
                        document.Load(@"C:\JALNOREX\DayBookReport.rpt");
                        document.SetDataSource(this.dt);
                        document.SetParameterValue("Header", this.Header);
                        document.SetParameterValue("FIRM", this.firm);
                        document.SetParameterValue("RPHEAD", this.rphead);
                        document.SetParameterValue("SNO", this.sno);
                        // The document is assigned to the viewer and not disposed here; Dispose
                        // releases it when the form closes.
                        this.crystalReportViewer1.ReportSource = document;
                    }
                    else
                    {
                        // Head is set and type is empty, so only the DayBook_Head equality is
                        // added.
                        string headQuery = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.UPI,APOS_DayBook_Management.PhonePe,APOS_DayBook_Management.GPay,APOS_DayBook_Management.Paytm,APOS_DayBook_Management.Swiggy,APOS_DayBook_Management.Zomato,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Wallet, APOS_DayBook_Management.Amount,APOS_DayBook_Management.ServiceChargePer,APOS_DayBook_Management.ServiceChargeAmt,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.POS_Code=@POS_Code and APOS_DayBook_Management.Date between @FromDate and @ToDate and APOS_DayBook_Management.DayBook_Head=@DayBook_Head and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                        this.da = new SqlDataAdapter(headQuery, this.con);
                        this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.poscode);
                        this.da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(this.dt1));
                        this.da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(this.dt2));
                        this.da.SelectCommand.Parameters.AddWithValue("@DayBook_Head", this.dbhead);
                        this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                        this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        this.dt = new DataTable();
                        this.da.Fill(this.dt);
                        ReportDocument headReport = new ReportDocument();
                        headReport.Load(@"C:\JALNOREX\DayBookReport.rpt");
                        headReport.SetDataSource(this.dt);
                        headReport.SetParameterValue("Header", this.Header);
                        headReport.SetParameterValue("FIRM", this.firm);
                        headReport.SetParameterValue("RPHEAD", this.rphead);
                        headReport.SetParameterValue("SNO", this.sno);
                        this.crystalReportViewer1.ReportSource = headReport;
                    }
                }
                else if (string.IsNullOrEmpty(this.dbhead))
                {
                    string typeQuery = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.UPI,APOS_DayBook_Management.PhonePe,APOS_DayBook_Management.GPay,APOS_DayBook_Management.Paytm,APOS_DayBook_Management.Swiggy,APOS_DayBook_Management.Zomato,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Wallet, APOS_DayBook_Management.Amount,APOS_DayBook_Management.ServiceChargePer,APOS_DayBook_Management.ServiceChargeAmt,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.POS_Code=@POS_Code and APOS_DayBook_Management.Date between @FromDate and @ToDate and APOS_DayBook_Management.DayBook_Type=@DBType and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                    this.da = new SqlDataAdapter(typeQuery, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.poscode);
                    this.da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(this.dt1));
                    this.da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(this.dt2));
                    this.da.SelectCommand.Parameters.AddWithValue("@DBType", this.dbtype);
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    ReportDocument typeReport = new ReportDocument();
                    typeReport.Load(@"C:\JALNOREX\DayBookReport.rpt");
                    typeReport.SetDataSource(this.dt);
                    typeReport.SetParameterValue("Header", this.Header);
                    typeReport.SetParameterValue("FIRM", this.firm);
                    typeReport.SetParameterValue("RPHEAD", this.rphead);
                    typeReport.SetParameterValue("SNO", this.sno);
                    this.crystalReportViewer1.ReportSource = typeReport;
                }
                else
                {
                    // Both filters are set, so a row must match the type and the head exactly.
                    string typeHeadQuery = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.UPI,APOS_DayBook_Management.PhonePe,APOS_DayBook_Management.GPay,APOS_DayBook_Management.Paytm,APOS_DayBook_Management.Swiggy,APOS_DayBook_Management.Zomato,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Wallet, APOS_DayBook_Management.Amount,APOS_DayBook_Management.ServiceChargePer,APOS_DayBook_Management.ServiceChargeAmt,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.POS_Code=@POS_Code and APOS_DayBook_Management.Date between @FromDate and @ToDate and APOS_DayBook_Management.DayBook_Type=@DBType and APOS_DayBook_Management.DayBook_Head=@DayBook_Head and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                    this.da = new SqlDataAdapter(typeHeadQuery, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.poscode);
                    this.da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(this.dt1));
                    this.da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(this.dt2));
                    this.da.SelectCommand.Parameters.AddWithValue("@DBType", this.dbtype);
                    this.da.SelectCommand.Parameters.AddWithValue("@DayBook_Head", this.dbhead);
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    ReportDocument typeHeadReport = new ReportDocument();
                    typeHeadReport.Load(@"C:\JALNOREX\DayBookReport.rpt");
                    typeHeadReport.SetDataSource(this.dt);
                    typeHeadReport.SetParameterValue("Header", this.Header);
                    typeHeadReport.SetParameterValue("FIRM", this.firm);
                    typeHeadReport.SetParameterValue("RPHEAD", this.rphead);
                    typeHeadReport.SetParameterValue("SNO", this.sno);
                    this.crystalReportViewer1.ReportSource = typeHeadReport;
                }
            }
            catch (SqlException sqlException)
            {
                MessageBox.Show(sqlException.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes the connection itself when it finds it closed, and Close
                // on a closed SqlConnection does nothing, so this runs harmlessly on every path.
                this.con.Close();
            }
        }

        /// <summary>
        /// Releases the designer components and the ReportDocument set as ReportSource, which is
        /// not part of components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.crystalReportViewer1 != null))
            {
                // Only a ReportDocument source is released here; any other kind of source is left
                // to the viewer.
                ReportDocument report = this.crystalReportViewer1.ReportSource as ReportDocument;
                if (report != null)
                {
                    // The source is detached from the viewer before the document is closed and
                    // disposed.
                    this.crystalReportViewer1.ReportSource = null;
                    report.Close();
                    report.Dispose();
                }
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base class is disposed last, after the report and the designer components.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a viewer that fills the whole client area with its close and refresh buttons,
        /// logo and tool panel hidden, inside a maximized fixed-dialog window. It also hooks up
        /// Load, which is what makes the report query run when the form is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DayBookForm));
            this.crystalReportViewer1 = new CrystalReportViewer();
            base.SuspendLayout();
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new Size(0x14b, 0x11a);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            base.ClientSize = new Size(0x14b, 0x11a);
            base.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "DayBookForm";
            this.Text = "DAY BOOK(LEDGER)";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.DayBookForm_Load);
            base.ResumeLayout(false);
        }
    }
}
