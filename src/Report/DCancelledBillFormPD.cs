/*
 * Shows a Crystal Reports view of cancelled bills for one POS code, firm and session across a date
 * range. The caller sets the filter fields through DPData before the form is shown, and the Load
 * handler reads them. Load runs two lookups and then the main query, in that order, reusing the
 * same adapter, DataSet and connection fields. The first lookup decides whether a report header is
 * fetched, and the second builds the footer text. The main query's rows become the report's data
 * source, alongside four named parameters, and the report is released when the form closes.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS.Report
{
    public class DCancelledBillFormPD : Form
    {
        /// <summary>
        /// Reused for every query in turn; each step replaces the adapter and its DataSet instead
        /// of clearing them.
        /// </summary>
        private SqlDataAdapter da;

        private DataTable dt;

        private DataSet ds;

        /// <summary>
        /// Start of the range as text, which the SQL converts with style 103, so it is always read
        /// as day/month/year.
        /// </summary>
        public string cdate;

        public string poscode;

        public string todate;

        public string Header;

        public string rphead;

        /// <summary>
        /// Holds the Active column as text, and only the exact string "True" lets the report header
        /// be fetched.
        /// </summary>
        public string active;

        public string cname;

        public string session;

        public string firm;

        /// <summary>
        /// Footer text passed to the report as SNO, built from the admin row's office phone.
        /// </summary>
        public string sno;

        private IContainer components;

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        private SqlConnection con = new SqlConnection();

        private DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Must run before the form is shown, because the Load handler reads these fields; nothing
        /// here validates them.
        /// </summary>
        public void DPData(string date, string pcode, string tdate, string ssn, string fm)
        {
            cdate = date;
            poscode = pcode;
            todate = tdate;
            session = ssn;
            firm = fm;
        }

        public DCancelledBillFormPD()
        {
            dlac.CreateConnection();
            // Copies the connection string from the DataLAccess object after CreateConnection, so
            // this form opens and closes its own SqlConnection.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // The viewer keeps the loaded ReportDocument as its source, and Dispose(bool) below
            // frees only the designer container, so the report is closed and disposed here when
            // the form closes.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }

        private void AddFilterParameters(SqlCommand command)
        {
            command.Parameters.AddWithValue("@pos", poscode ?? "");
            command.Parameters.AddWithValue("@firm", firm);
            command.Parameters.AddWithValue("@cdate", cdate ?? "");
            command.Parameters.AddWithValue("@todate", todate ?? "");
            command.Parameters.AddWithValue("@session", session ?? "");
        }

        private void DCancelledBillFormPD_Load(object sender, EventArgs e)
        {
            try
            {
                string cmd = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Cancelled Bill Report' and Firm=@firm";
                da = new SqlDataAdapter(cmd, con);
                AddFilterParameters(da.SelectCommand);
                ds = new DataSet();
                da.Fill(ds);
                // If there is no attribute row, the report counts as inactive and the header stays
                // empty.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                if (active == "True")
                {
                    string cmd3 = "select Report_Header from APOS_AllHeader where POS_Code=@pos and Firm=@firm";
                    da = new SqlDataAdapter(cmd3, con);
                    AddFilterParameters(da.SelectCommand);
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
                // Binds no parameters and uses the first Admin row in whatever order the server
                // returns them.
                string cmd4 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(cmd4, con);
                ds = new DataSet();
                da.Fill(ds);
                // If there is no Admin row, the footer is a fixed default. If the row's phone is
                // empty, the footer is empty. Otherwise the phone is appended to the same prefix.
                sno = ((ds.Tables[0].Rows.Count <= 0) ? "Developed by TELRONO-5550100000" : (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : ("Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString())));
                Header = "Bill Cancelled Report from " + cdate + " to " + todate;
                // Keeps rows with Sett_Type 'Bill' and Bill_Status 'Cancelled', and BETWEEN
                // includes both end dates. The join to APOS_Billing on Bill_No gives one result
                // row per billing row of each bill.
                string sql = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, " +
                    "APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_Billing.Sett_Type, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, " +
                    "APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN " +
                    "APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm  INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where " +
                    "APOS_BillPrint.Date between Convert(DateTime,@cdate,103) and Convert(DateTime,@todate,103)   and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status='Cancelled' and APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                da = new SqlDataAdapter(sql, con);
                AddFilterParameters(da.SelectCommand);
                dt = new DataTable();
                // The explicit Open keeps the connection open through Fill, which would otherwise
                // open and close it itself; the finally block closes it again if Fill throws.
                con.Open();
                da.Fill(dt);
                con.Close();
                ReportDocument report = new ReportDocument();
                // The report is loaded from a fixed local path; a missing file throws into the
                // general catch and leaves the viewer empty.
                report.Load("C:\\JALNOREX\\BillCancelReport.rpt");
                report.SetDataSource(dt);
                // These names must match the parameters defined in the report file.
                report.SetParameterValue("FIRM", firm);
                report.SetParameterValue("RPHeader", rphead);
                report.SetParameterValue("Header", Header);
                report.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = report;
            }
            catch (SqlException ex)
            {
                // Errors are only shown in a message box. The form still opens, with no report if
                // the failure came before ReportSource was set.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer to fill a maximized fixed dialog and attaches the Load handler that
        /// builds the report.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DCancelledBillFormPD));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            base.SuspendLayout();
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            base.ClientSize = new System.Drawing.Size(331, 282);
            base.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.Name = "DCancelledBillFormPD";
            this.Text = "CANCELLED BILL REPORT";
            base.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            base.Load += new System.EventHandler(DCancelledBillFormPD_Load);
            base.ResumeLayout(false);
        }
    }
}
