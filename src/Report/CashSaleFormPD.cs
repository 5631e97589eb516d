/*
 * Shows paid bills for one POS code, firm and session across a from–to date range in a Crystal
 * Reports viewer. DPData must be called before the form is shown, because the Load handler reads
 * the dates and other public fields it stores. On one shared connection, Load queries in turn the
 * header switch, the company header text, the admin phone footer and the bill rows. It then binds
 * the rows and four text parameters to one of two report files, chosen by type. Dispose detaches
 * and releases the shown report before the designer components.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public class CashSaleFormPD : Form
    {
        /// <summary>
        /// Rebuilt in the constructor from the DataLAccess connection string; all adapters in Load
        /// share it.
        /// </summary>
        System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Each query step in Load overwrites these with a fresh adapter, DataSet or DataTable.
        /// </summary>
        System.Data.SqlClient.SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// Public inputs set through DPData, plus values Load derives from the database. fromdate
        /// and todate are day/month/year text, matching the style 103 conversion in the queries.
        /// </summary>
        public string fromdate;
        public string poscode;
        public string todate;
        public string Header;
        public string rphead;
        public string active;
        public string session;
        public string firm;
        public string type;
        public string sno;

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// InitializeComponent runs after the connection exists, because it wires the Load handler
        /// that uses it.
        /// </summary>
        public CashSaleFormPD()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Argument order is from date, POS code, to date, session, firm, type, so the second date
        /// comes third, after the POS code. Nothing is queried until Load.
        /// </summary>
        public void DPData(string date, string pcode,string tdate,string ssn,string fm,string tp)
        {
            fromdate = date;
            poscode = pcode;
            todate = tdate;
            session = ssn;
            firm = fm;
            type = tp;
        }
        /// <summary>
        /// Runs once when the form loads. SQL and other errors end up in a message box, and the
        /// form opens with no report if the failure came before ReportSource was assigned.
        /// </summary>
        private void CashSaleFormPD_Load(object sender, EventArgs e)
        {
            try
            {             
                // Uses the raw from and to text, so both appear even when they are the same day.
                Header = "CASH SALE FROM " + fromdate + " TO " + todate;
                string strsql;
                // Reads the same 'Cash/Credit Sale Report' attribute as CashSaleForm, so one
                // setting switches the company header for both forms.
                strsql = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Cash/Credit Sale Report' and Firm=@firm";
                da = new System.Data.SqlClient.SqlDataAdapter(strsql, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // Only the first row counts; no row means the header is off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Only the exact text "True" turns the company header on. No row, a false bit or a
                // null value leaves rphead empty.
                if (active == "True")
                {
                    string strsql1;
                    strsql1 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(strsql1, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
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
                string strs;
                // Unfiltered by POS or firm; the first admin row supplies the phone number for the
                // SNO footer.
                strs = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new System.Data.SqlClient.SqlDataAdapter(strs, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // An empty or null phone gives an empty footer, while a missing admin row
                    // gives the fixed fallback text instead.
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }



                // Both branches run the same query and set the same parameters. type only picks
                // the layout: "Bill" chooses the per-bill file, and any other value, including
                // null, chooses the date file.
                if (type == "Bill")
                {
                    string strsql2;
                    // BETWEEN is inclusive at both ends, and a range whose to date is earlier than
                    // its from date returns no rows. The sort takes the text before the first
                    // digit that follows the bill's Prefix, then the remaining digits as an
                    // integer. With Prefix "S", "S9" and "S10" share text "S" and sort by 9 then
                    // 10.
                    strsql2 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Wallet,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Round_Value,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm where APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status='Paid' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                    da = new System.Data.SqlClient.SqlDataAdapter(strsql2, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode);
                    // Both dates are sent as strings and converted by SQL Server as
                    // day/month/year, so the caller's text format decides which range is read.
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate);
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate);
                    da.SelectCommand.Parameters.AddWithValue("@session", session);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    // Owned by the viewer once assigned below; Dispose is what closes it.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                    // Fixed local path to the per-bill range layout; the names Header, RPHEAD,
                    // FIRM and SNO must exist as parameters in it.
                    rpt.Load(@"C:\JALNOREX\CashSaleReportPD.rpt");
                    rpt.SetDataSource(dt);
                    rpt.SetParameterValue("Header", Header);
                    rpt.SetParameterValue("RPHEAD", rphead);
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rpt;
                }
                else
                {
                    string strsql3;
                    strsql3 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Wallet,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Round_Value,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm where APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status='Paid' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                    da = new System.Data.SqlClient.SqlDataAdapter(strsql3, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate);
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate);
                    da.SelectCommand.Parameters.AddWithValue("@session", session);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The same date layout file that CashSaleForm loads for its non-Bill case.
                    rpt.Load(@"C:\JALNOREX\CASHSALEDATEREPORT.rpt");
                    rpt.SetDataSource(dt);
                    rpt.SetParameterValue("Header", Header);
                    rpt.SetParameterValue("RPHEAD", rphead);
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rpt;
                }
            }

            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            finally
            {
                // Fill manages its own open and close on a closed connection; this Close leaves
                // the connection closed on the exception paths too.
                con.Close();
            }
        }

        /// <summary>
        /// Releases the viewer's report first; the null check on the viewer skips that step if the
        /// viewer was never created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && crystalReportViewer1 != null)
            {
                CrystalDecisions.CrystalReports.Engine.ReportDocument doc = crystalReportViewer1.ReportSource as CrystalDecisions.CrystalReports.Engine.ReportDocument;
                if (doc != null)
                {
                    // The viewer is detached before the document is closed, so it holds no
                    // reference to a closed report.
                    crystalReportViewer1.ReportSource = null;
                    doc.Close();
                    doc.Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// One viewer filling a maximized fixed dialog, with its close, refresh, logo and tool
        /// panel turned off. The Load handler is attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashSaleFormPD));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CashSaleFormPD";
            this.Text = "CASH SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CashSaleFormPD_Load);
            this.ResumeLayout(false);
        }
    }
}
