/*
 * Shows a receipt/issue stock summary for one location and firm over a date range, optionally
 * limited to an item-code range, in a Crystal Reports viewer. A caller passes combo boxes and
 * strings to GETDATA and then shows the form. The Load handler reads the footer text, builds the
 * heading, and picks one of four queries that join daily stock rows to purchase-master and
 * item-master rows. "Group Wise" selects the summary layout. Any other value selects the IL
 * layout, which also receives quantity, amount and type columns plus the raw from and to dates.
 * Dispose closes the report the viewer holds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;

namespace POS.Report
{
    public class ReceiptIssueSummaryForm : Form
    {
        /// <summary>
        /// The empty connection created here is replaced in the constructor by one using the shared
        /// connection string. Every adapter in Load reuses it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Filter values written by GETDATA and read by the Load handler. sno and Header are
        /// computed during Load.
        /// </summary>
        string location, Header, CMPHeader,frmdate,todate,frmitem,toitem,firm,sno, reporton;
        /// <summary>
        /// The connection is rebuilt before designer setup, so it is ready before the Load event
        /// fires.
        /// </summary>
        public ReceiptIssueSummaryForm()
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must run before the form is shown. Only each combo box's current Text is copied, so
        /// later changes to the boxes do not affect the report. The date strings are sent to SQL
        /// Server as text and converted there.
        /// </summary>
        public void GETDATA(ComboBox loc, ComboBox cmbfrm, ComboBox cmbto, String cmp, string frmdt, string todt, string fm,string ron)
        {
            location = loc.Text;
            frmitem = cmbfrm.Text;
            toitem = cmbto.Text;
            CMPHeader = cmp;
            frmdate = frmdt;
            todate = todt;
            firm = fm;
            reporton = ron;
        }
        /// <summary>
        /// Builds the footer and heading, runs the chosen query, and binds the layout. Errors are
        /// shown in a message box, and the connection is closed afterwards whatever happens.
        /// </summary>
        private void ReceiptIssueSummaryForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Footer text is built from the first Admin row's Office_PhoneNo. An empty or null
                // value gives an empty footer, a non-empty value is appended to a fixed prefix,
                // and a missing Admin row gives a fixed default line.
                String photo = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(photo, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by Contoso-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by Contoso-0000000000";
                }

                // The dates appear in the heading exactly as passed, without parsing.
                Header = "RECEIPT ISSUE REPORT FROM " + frmdate + " TO " + todate;
                // Exact, case-sensitive comparison. Any other text, including null, takes the else
                // branch with the IL layout.
                if (reporton == "Group Wise")
                {
                    // If either end of the item range is empty, the item filter is dropped
                    // entirely and every item of the location in the date range is reported.
                    if (string.IsNullOrEmpty(frmitem) || string.IsNullOrEmpty(toitem))
                    {
                        // The inner joins on item code, location and firm drop any stock row with
                        // no matching purchase-master or item-master row. Style 103 in Convert
                        // reads the date text as dd/mm/yyyy, so text in another order either fails
                        // to convert or selects different days. BETWEEN includes both end dates.
                        String qoh = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.StockRate,AUTO_STOCK.StockTax,AUTO_STOCK.StockPCost,AUTO_STOCK.StockPTax,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.CreditQty,AUTO_STOCK.CreditValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.TIOut,AUTO_STOCK.TIValue,AUTO_STOCK.TROut,AUTO_STOCK.TRValue,AUTO_STOCK.TINOut,AUTO_STOCK.TINValue,AUTO_STOCK.Firm,AUTO_STOCK.Location,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.UOM,APOS_Item_Master.Rate from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Code=APOS_PurchaseMaster.Item_Code and AUTO_STOCK.Location=APOS_PurchaseMaster.Location and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Item_Master ON AUTO_STOCK.Item_Code=APOS_Item_Master.Item_Code and AUTO_STOCK.Location=APOS_Item_Master.Location and AUTO_STOCK.Firm=APOS_Item_Master.Firm where AUTO_STOCK.StockDate between Convert(DateTime,@FrmDate,103) and Convert(DateTime,@ToDate,103) and AUTO_STOCK.Location=@Location and AUTO_STOCK.Firm=@Firm";
                        da = new SqlDataAdapter(qoh, con);
                        // Null dates are replaced with an empty string before binding; location
                        // and firm are bound as they are.
                        da.SelectCommand.Parameters.AddWithValue("@FrmDate", frmdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rptdoc = new ReportDocument();
                        // Summary layout, loaded from a fixed folder on drive C. It takes
                        // CMPHeader, Header and SNO, set after the data source.
                        rptdoc.Load("C:\\JALNOREX\\ReceiptIssueSummaryReport.rpt");
                        rptdoc.SetDataSource(dt);
                        rptdoc.SetParameterValue("CMPHeader", CMPHeader);
                        rptdoc.SetParameterValue("Header", Header);
                        rptdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdoc;
                    }
                    else
                    {
                        // Item_Code BETWEEN compares codes in sort order and includes both ends.
                        // For example, "I001" to "I010" keeps both of those codes; a from-code
                        // that sorts after the to-code returns no rows.
                        String qoh = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.StockRate,AUTO_STOCK.StockTax,AUTO_STOCK.StockPCost,AUTO_STOCK.StockPTax,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.CreditQty,AUTO_STOCK.CreditValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.TIOut,AUTO_STOCK.TIValue,AUTO_STOCK.TROut,AUTO_STOCK.TRValue,AUTO_STOCK.TINOut,AUTO_STOCK.TINValue,AUTO_STOCK.Firm,AUTO_STOCK.Location,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.UOM,APOS_Item_Master.Rate from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Code=APOS_PurchaseMaster.Item_Code and AUTO_STOCK.Location=APOS_PurchaseMaster.Location and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Item_Master ON AUTO_STOCK.Item_Code=APOS_Item_Master.Item_Code and AUTO_STOCK.Location=APOS_Item_Master.Location and AUTO_STOCK.Firm=APOS_Item_Master.Firm where AUTO_STOCK.Item_Code between @FrmItem and @ToItem and  AUTO_STOCK.StockDate between Convert(DateTime,@FrmDate,103) and Convert(DateTime,@ToDate,103) and AUTO_STOCK.Location=@Location and AUTO_STOCK.Firm=@Firm";
                        da = new SqlDataAdapter(qoh, con);
                        // Parameters are matched by name, so the order in which they are added
                        // does not matter.
                        da.SelectCommand.Parameters.AddWithValue("@FrmItem", frmitem);
                        da.SelectCommand.Parameters.AddWithValue("@ToItem", toitem);
                        da.SelectCommand.Parameters.AddWithValue("@FrmDate", frmdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rptdoc = new ReportDocument();
                        rptdoc.Load("C:\\JALNOREX\\ReceiptIssueSummaryReport.rpt");
                        rptdoc.SetDataSource(dt);
                        rptdoc.SetParameterValue("CMPHeader", CMPHeader);
                        rptdoc.SetParameterValue("Header", Header);
                        rptdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdoc;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(frmitem) || string.IsNullOrEmpty(toitem))
                    {
                        // Same joins and filters as the summary query, plus the Quantity, Amount
                        // and Type columns used by the IL layout.
                        String qoh = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.StockRate,AUTO_STOCK.StockTax,AUTO_STOCK.StockPCost,AUTO_STOCK.StockPTax,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.CreditQty,AUTO_STOCK.CreditValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.TIOut,AUTO_STOCK.TIValue,AUTO_STOCK.TROut,AUTO_STOCK.TRValue,AUTO_STOCK.TINOut,AUTO_STOCK.TINValue,AUTO_STOCK.Quantity,AUTO_STOCK.Amount,AUTO_STOCK.Type,AUTO_STOCK.Firm,AUTO_STOCK.Location,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.UOM,APOS_Item_Master.Rate from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Code=APOS_PurchaseMaster.Item_Code and AUTO_STOCK.Location=APOS_PurchaseMaster.Location and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Item_Master ON AUTO_STOCK.Item_Code=APOS_Item_Master.Item_Code and AUTO_STOCK.Location=APOS_Item_Master.Location and AUTO_STOCK.Firm=APOS_Item_Master.Firm where  AUTO_STOCK.StockDate between Convert(DateTime,@FrmDate,103) and Convert(DateTime,@ToDate,103) and AUTO_STOCK.Location=@Location and AUTO_STOCK.Firm=@Firm";
                        da = new SqlDataAdapter(qoh, con);
                        da.SelectCommand.Parameters.AddWithValue("@FrmDate", frmdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rptdoc = new ReportDocument();
                        // Besides the heading, the IL layout also takes FRM and TO, the raw date
                        // strings as passed in.
                        rptdoc.Load("C:\\JALNOREX\\ReceiptIssueSummaryReportIL.rpt");
                        rptdoc.SetDataSource(dt);
                        rptdoc.SetParameterValue("CMPHeader", CMPHeader);
                        rptdoc.SetParameterValue("Header", Header);
                        rptdoc.SetParameterValue("FRM", frmdate);
                        rptdoc.SetParameterValue("TO", todate);
                        rptdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdoc;
                    }
                    else
                    {
                        // The IL query with the item-code range added. Both ends of the range are
                        // inclusive, as in the summary variant.
                        String qoh = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.StockRate,AUTO_STOCK.StockTax,AUTO_STOCK.StockPCost,AUTO_STOCK.StockPTax,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.CreditQty,AUTO_STOCK.CreditValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.TIOut,AUTO_STOCK.TIValue,AUTO_STOCK.TROut,AUTO_STOCK.TRValue,AUTO_STOCK.TINOut,AUTO_STOCK.TINValue,AUTO_STOCK.Quantity,AUTO_STOCK.Amount,AUTO_STOCK.Type,AUTO_STOCK.Firm,AUTO_STOCK.Location,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.UOM,APOS_Item_Master.Rate from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Code=APOS_PurchaseMaster.Item_Code and AUTO_STOCK.Location=APOS_PurchaseMaster.Location and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Item_Master ON AUTO_STOCK.Item_Code=APOS_Item_Master.Item_Code and AUTO_STOCK.Location=APOS_Item_Master.Location and AUTO_STOCK.Firm=APOS_Item_Master.Firm where AUTO_STOCK.Item_Code between @FrmItem and @ToItem and  AUTO_STOCK.StockDate between Convert(DateTime,@FrmDate,103) and Convert(DateTime,@ToDate,103) and AUTO_STOCK.Location=@Location and AUTO_STOCK.Firm=@Firm";
                        da = new SqlDataAdapter(qoh, con);
                        da.SelectCommand.Parameters.AddWithValue("@FrmItem", frmitem);
                        da.SelectCommand.Parameters.AddWithValue("@ToItem", toitem);
                        da.SelectCommand.Parameters.AddWithValue("@FrmDate", frmdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rptdoc = new ReportDocument();
                        rptdoc.Load("C:\\JALNOREX\\ReceiptIssueSummaryReportIL.rpt");
                        rptdoc.SetDataSource(dt);
                        rptdoc.SetParameterValue("CMPHeader", CMPHeader);
                        rptdoc.SetParameterValue("Header", Header);
                        rptdoc.SetParameterValue("FRM", frmdate);
                        rptdoc.SetParameterValue("TO", todate);
                        rptdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptdoc;
                    }
                }
            }
            catch (SqlException SQLEX)
            {
                // The error text is shown, and the viewer stays without a report or with only part
                // of one set.
                MessageBox.Show(SQLEX.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs after success or failure; closing an already closed connection does
                // nothing.
                this.con.Close();
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer components are disposed first. The viewer's source is then cleared before the
        /// loaded document is closed and disposed, so the viewer never holds a disposed document.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && crystalReportViewer1 != null)
            {
                ReportDocument rptdoc = crystalReportViewer1.ReportSource as ReportDocument;
                crystalReportViewer1.ReportSource = null;
                if (rptdoc != null)
                {
                    rptdoc.Close();
                    rptdoc.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with one viewer filling the maximized form and a bold Tahoma font. The
        /// close button, refresh button and tool panel are hidden. Only the Load event is wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiptIssueSummaryForm));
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
            // ReceiptIssueSummaryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReceiptIssueSummaryForm";
            this.Text = "RECEIPT/ISSUE SUMMARY REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ReceiptIssueSummaryForm_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The viewer whose ReportSource Load sets and Dispose clears.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    }
}
