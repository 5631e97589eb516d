/*
 * Shows the paid bills of one POS code, firm and session for a single day in an embedded Crystal
 * Reports viewer. A caller creates the form, passes the day, POS code, session, firm and a type
 * through DPData, and then shows it. The Load handler reads those public fields, so that call has
 * to come first. Load runs its queries in turn on one shared connection: the header switch, the
 * company header text, the admin phone footer, and then the bill rows. It binds the rows and four
 * text parameters to a report file chosen by type, and Dispose detaches and releases that report.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public class CashSaleForm : Form
    {
        /// <summary>
        /// The constructor replaces this with a connection built from the DataLAccess connection
        /// string. Every adapter in Load uses that one object.
        /// </summary>
        System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Scratch objects reused by every query in Load: each step assigns a new adapter and a new
        /// DataSet or DataTable here, overwriting the previous ones.
        /// </summary>
        System.Data.SqlClient.SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// Inputs stored by DPData and values derived in Load. They are public, so a caller could
        /// also set them directly before the form loads. billdate must be day/month/year text,
        /// because the queries convert it with SQL Server style 103.
        /// </summary>
        public string billdate;
        public string poscode;
        public string Header;
        public string active;
        public string rphead;
        public string session;
        public string firm;
        public string type;
        public string sno;

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// The connection is built before InitializeComponent, so the Load handler wired there
        /// finds a connection string in place.
        /// </summary>
        public CashSaleForm()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Only stores its arguments, and nothing is queried until Load. Calling this after the
        /// form has loaded does not rebuild the report that is already shown.
        /// </summary>
        public void DPData(string date, string pcode,string ssn,string fm,string tp)
        {
            billdate = date;
            poscode = pcode;
            session = ssn;
            firm = fm;
            type = tp;
        }
        /// <summary>
        /// Builds the report in one pass on first load. Any SQL or other exception is shown in a
        /// message box and swallowed, so the form still opens, with an empty viewer if the failure
        /// came before ReportSource was set.
        /// </summary>
        private void CashSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The title is built before any query, so it shows the date text exactly as the
                // caller passed it.
                Header = "CASH SALE ON " + billdate;
                string strsql;
                // Per-POS switch that decides whether the company header prints; a missing row
                // counts as off.
                strsql = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Cash/Credit Sale Report' and Firm=@firm";
                da = new System.Data.SqlClient.SqlDataAdapter(strsql, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // If several rows match, only the first one is read.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // ToString on a bit column's value gives "True" or "False", so this string test is
                // the on check. Any other text, including the empty text of a null value, leaves
                // the header blank.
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
                // This query is not filtered by POS or firm. The first admin row's phone number
                // becomes the footer line passed as SNO.
                strs = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new System.Data.SqlClient.SqlDataAdapter(strs, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // An admin row with an empty or null phone gives an empty footer. No admin row
                    // at all gives the fixed fallback below, so the two cases print differently.
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }



                // type picks the report file, and the two branches phrase the date test
                // differently. Any value other than "Bill", including null, takes the second
                // branch.
                if (type == "Bill")
                {
                    string strsql2;
                    // ORDER BY sorts bill numbers naturally within each prefix. REPLACE blanks the
                    // bill's Prefix with an equal number of spaces, so digits inside the prefix
                    // are skipped. PATINDEX then finds the first digit after it, LEFT keeps the
                    // text before that digit, and the rest is sorted as an integer. With Prefix
                    // "AB", "AB2" (text AB, number 2) sorts before "AB12" (number 12), where plain
                    // text order would put it after.
                    strsql2 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Wallet, APOS_BillPrint.Cust_Credit,APOS_BillPrint.Round_Value,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Bill_Status='Paid' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                    da = new System.Data.SqlClient.SqlDataAdapter(strsql2, con);
                    // The date goes over as text, and Convert with style 103 reads it as
                    // day/month/year, so a month-first string would be misread or rejected.
                    da.SelectCommand.Parameters.AddWithValue("@billdate", billdate);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@session", session);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    // The document is not disposed here; it stays as the viewer's ReportSource
                    // until Dispose releases it.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                    // Absolute local path, so the file has to exist on each machine that opens
                    // this form. The four parameter names set below must exist in that report
                    // file.
                    rpt.Load(@"C:\JALNOREX\CashSaleReport.rpt");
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
                    // Same columns and sort as the Bill branch. BETWEEN with @billdate at both
                    // ends selects the same single day as the equality test, so only the report
                    // file differs.
                    strsql3 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Wallet, APOS_BillPrint.Cust_Credit,APOS_BillPrint.Round_Value,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm where APOS_BillPrint.Date between Convert(DateTime,@billdate,103) and Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Bill_Status='Paid' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                    da = new System.Data.SqlClient.SqlDataAdapter(strsql3, con);
                    da.SelectCommand.Parameters.AddWithValue("@billdate", billdate);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@session", session);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                    // Date-layout file, also used by CashSaleFormPD when its type is not "Bill".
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
                // Fill opens a closed connection and closes it again itself. This Close leaves the
                // shared connection closed on every path, including after an exception.
                con.Close();
            }
        }

        /// <summary>
        /// Releases the report shown in the viewer as well as the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                CrystalDecisions.CrystalReports.Engine.ReportDocument shownReport = crystalReportViewer1.ReportSource as CrystalDecisions.CrystalReports.Engine.ReportDocument;
                if (shownReport != null)
                {
                    // The viewer is cleared before the document is closed, so it never points at a
                    // closed report.
                    crystalReportViewer1.ReportSource = null;
                    shownReport.Close();
                    shownReport.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout of one viewer docked to fill a maximized fixed dialog, with its close, refresh,
        /// logo and tool panel hidden. The Load handler is wired last.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashSaleForm));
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
            this.Name = "CashSaleForm";
            this.Text = "CASH SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CashSaleForm_Load);
            this.ResumeLayout(false);
        }
    }
}
