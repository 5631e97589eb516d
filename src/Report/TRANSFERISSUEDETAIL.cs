/*
 * Shows a transfer-issue register for one location, date range, session and firm in a Crystal
 * Reports viewer. DATA stores the filters, and the Load handler then reads the filters and builds
 * the report. It checks whether the firm has the 'Transfer Issue' attribute active, which decides
 * whether the firm's report header is printed. It then builds the footer credit text, fetches the
 * issue lines joined to item master data and binds them to the report. Errors are shown in a
 * message box, and disposing the form closes the report document.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    /// <summary>
    /// DATA must be called before the form is shown, since the Load handler reads the filters from
    /// the fields it sets.
    /// </summary>
    public class TRANSFERISSUEDETAIL : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        private string location;
        private string fromdt;
        private string todt;
        private string session;
        private string firm;
        private string sno;
        private string header;
        private string active;
        private string rphead;
        /// <summary>
        /// Kept in a field so that Dispose can close it.
        /// </summary>
        private ReportDocument cryRpt;
        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        public TRANSFERISSUEDETAIL()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// The parameter order differs from the trading-account form: session comes before firm
        /// here.
        /// </summary>
        public void DATA(string loc, string fdt, string tdt, string ssn, string fm)
        {
            location = loc;
            fromdt = fdt;
            todt = tdt;
            session = ssn;
            firm = fm;
        }
        private void TRANSFERISSUEDETAIL_Load(object sender, EventArgs e)
        {
            try
            {
                // The firm name is inlined with its single quotes doubled, so it stays inside the
                // SQL string literal.
                string S = "select Active from APOS_ARAttributes where Firm='" + firm.Replace("'","''") + "' and Attributes='Transfer Issue'";
                da = new SqlDataAdapter(S, con);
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
                // Active is compared as text. A bit column read through ToString gives "True" or
                // "False", and a missing attribute row is treated as "False".
                if (active == "True")
                {
                    // When several header rows exist for the firm, only the first one returned is
                    // used.
                    string SS = "select Report_Header from APOS_AllHeader where Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(SS, con);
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
                string S1 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(S1, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by Northwind-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by Northwind-5550100000";
                }
                // The title uses the date strings as given, while the query below parses them with
                // Convert.ToDateTime.
                header = "TRANSFER ISSUE FROM " + fromdt + " TO " + todt + "";
                #region 框
                // Selects lines of non-cancelled transfer issues for the location, joined to the
                // item master on both item code and location to pick up HSN. Sorting splits
                // Reference_No at its first digit: "TI10" gives prefix "TI" and number 10, so
                // "TI2" comes before "TI10", unlike plain text order. A reference with no digit,
                // or with non-digits after its first digit, makes the query fail, and the error is
                // shown in the message box.
                string SS1 = "SELECT  APOS_Transfer_Issue.Location, APOS_Transfer_Issue.Turn_UOM, APOS_Transfer_Issue.Reference_No, APOS_Transfer_Issue.Date,APOS_Transfer_Issue.Remark, APOS_Transfer_Issue.Item_Code, APOS_Transfer_Issue.Item_Description, APOS_Transfer_Issue.UOM, APOS_Transfer_Issue.Rate, APOS_Transfer_Issue.Quantity, APOS_Transfer_Issue.Tax_Code,APOS_Transfer_Issue.Amount,APOS_Transfer_Issue.Cal_Vat,APOS_Transfer_Issue.Cal_Amt,APOS_Transfer_Issue.Item_Remark,APOS_Transfer_Issue.Pur_Cost,APOS_Transfer_Issue.Tax_Amt,APOS_Transfer_Issue.NonTax_Amt,APOS_Transfer_Issue.DiscPer,APOS_Transfer_Issue.DiscAmt,APOS_Transfer_Issue.Firm,APOS_Transfer_Issue.Session,APOS_Transfer_Issue.VT,APOS_Transfer_Issue.VT_Value,APOS_Transfer_Issue.ST,APOS_Transfer_Issue.ST_Value,APOS_Transfer_Issue.CessPer,APOS_Transfer_Issue.CessAmt,APOS_Transfer_Issue.MRP,APOS_PurchaseMaster.HSN FROM  APOS_Transfer_Issue INNER JOIN APOS_PurchaseMaster on APOS_Transfer_Issue.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Transfer_Issue.Location=APOS_PurchaseMaster.Location where APOS_Transfer_Issue.Location=@Location and APOS_Transfer_Issue.Date between @FRMDATE and @TODATE and APOS_Transfer_Issue.TISTATUS<>'Cancelled' and APOS_Transfer_Issue.Session=@Session and APOS_Transfer_Issue.Firm=@Firm order by LEFT(APOS_Transfer_Issue.Reference_No,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Reference_No)-1), CONVERT(INT,SUBSTRING(APOS_Transfer_Issue.Reference_No,PATINDEX('%[0-9]%',APOS_Transfer_Issue.Reference_No),LEN(APOS_Transfer_Issue.Reference_No)))";
                da = new SqlDataAdapter(SS1, con);
                // A null location becomes DBNull, and since "= NULL" matches nothing, the report
                // comes out empty.
                da.SelectCommand.Parameters.AddWithValue("@Location", (object)location ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(fromdt));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                #endregion
                cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                cryRpt.Load(@"C:\JALNOREX\TIREGISTER.rpt");
                cryRpt.SetDataSource(dt);
                cryRpt.SetParameterValue("SNO", sno);
                cryRpt.SetParameterValue("FIRM", firm);
                cryRpt.SetParameterValue("RPHEAD", rphead);
                cryRpt.SetParameterValue("HEADER", header);
                crystalReportViewer1.ReportSource = cryRpt;
            }
            catch (SqlException sex)
            {
                // Only the message is shown and nothing is rethrown, so a failed load leaves the
                // viewer without a report.
                MessageBox.Show(sex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// The report document is closed and released after the base form, and the field is cleared
        /// so that a second Dispose skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing && cryRpt != null)
            {
                cryRpt.Close();
                cryRpt.Dispose();
                cryRpt = null;
            }
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TRANSFERISSUEDETAIL));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // TRANSFERISSUEDETAIL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "TRANSFERISSUEDETAIL";
            this.Text = "TRANSFER ISSUE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TRANSFERISSUEDETAIL_Load);
            this.ResumeLayout(false);

        }
    }
}
