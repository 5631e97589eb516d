/*
 * Shows item-level sale lines for one POS code, firm and session over a date range in a Crystal
 * Reports viewer, optionally narrowed to a span of item categories. GETDATA copies the current
 * text of three combo boxes and the other arguments into public fields, and it must run before the
 * form loads. Load reads the header switch, the company header text and the admin phone footer. It
 * then fills the sale lines and binds them, with four text parameters, to an A4 or thermal layout.
 * A FormClosed handler registered in the constructor closes and disposes the shown report, while
 * Dispose only releases the designer components.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public class CategorySaleForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string; every query in Load uses it.
        /// </summary>
        System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Scratch objects that each query step in Load overwrites.
        /// </summary>
        System.Data.SqlClient.SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// fcat and tcat bound the category span, and date and date1 are the from and to dates as
        /// day/month/year text. The remaining fields are either caller inputs or values derived in
        /// Load.
        /// </summary>
        public string fcat;
        public string tcat;
        public string date;
        public string date1;
        public string type;
        public string Header;
        public string pos;
        public string session;
        public string firm;
        public string rphead;
        public string active;
        public string sno;

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public CategorySaleForm()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // The report is released when the form closes rather than in Dispose. The handler
            // closes whatever document the viewer holds at that moment, if any.
            FormClosed += (s, ev) => { CrystalDecisions.CrystalReports.Engine.ReportDocument rd = crystalReportViewer1.ReportSource as CrystalDecisions.CrystalReports.Engine.ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }

        /// <summary>
        /// Reads each combo's Text at call time: cmb gives the POS code, cmb1 the first category
        /// and cmb2 the last, so later edits to the combos do not reach the report. Inside this
        /// method, the dt parameter is a date string and hides the dt field.
        /// </summary>
        public void GETDATA(ComboBox cmb, ComboBox cmb1, ComboBox cmb2, string dt, string dt1,string tp,string ssn,string fm)
        {
            pos = cmb.Text;
            fcat = cmb1.Text;
            tcat = cmb2.Text;
            date = dt;
            date1 = dt1;
            type = tp;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Builds the report once on first load. Errors are shown in a titled error box and
        /// swallowed, so the form still opens.
        /// </summary>
        private void CategorySaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                string strsql;
                // Uses the 'Category/Sale Report' attribute, a different switch from the one the
                // cash sale forms use.
                strsql = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Category/Sale Report' and Firm=@firm";
                da = new System.Data.SqlClient.SqlDataAdapter(strsql, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", pos);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // Only the first matching row is read; a missing row turns the header off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // The bit value's text must be exactly "True"; anything else, including a null
                // value, leaves rphead empty.
                if (active == "True")
                {
                    string strsql1;
                    strsql1 = "select Report_Header from APOS_AllHeader where POS_Code=@pos and Firm=@firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(strsql1, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos);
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
                // Not filtered by POS or firm; the first admin row's phone number forms the SNO
                // footer.
                strs = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new System.Data.SqlClient.SqlDataAdapter(strs, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // An empty or null phone yields an empty footer, while no admin row at all
                    // yields the fixed fallback.
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }
                // Built from the raw date text; with empty dates the title still reads FROM and TO
                // with nothing between.
                Header = "CATEGORY WISE ITEM SALE REPORT FROM " + date +" TO " + date1;

                // If either category box is empty, the category filter is dropped entirely. So one
                // blank end means all categories, not an open-ended range.
                if (string.IsNullOrEmpty(fcat) || string.IsNullOrEmpty(tcat))
                {
                    string strsql2;
                    // Joins each billed line to its purchase record and item master by Item_Code,
                    // and requires both the item master row and the bill line to belong to @pos.
                    // Lines with status Cancelled, Refund or Finished are left out, and every
                    // other status is kept. A billed line whose Item_Code matches more than one
                    // joined row appears once per match.
                    strsql2 = " SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate,APOS_Billing.Bill_No, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1,APOS_Billing.Discount,APOS_Billing.Discount_Percentage, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Billing.POS_Code=@pos  and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(strsql2, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos);
                    da.SelectCommand.Parameters.AddWithValue("@date", date);
                    da.SelectCommand.Parameters.AddWithValue("@date1", date1);
                    da.SelectCommand.Parameters.AddWithValue("@session", session);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                    // "A4" picks the full-page layout; any other value, including null, picks the
                    // thermal layout.
                    if (type == "A4")
                    {
                        rpt.Load(@"C:\JALNOREX\CategorySaleReport.rpt");
                    }
                    else
                    {
                        rpt.Load(@"C:\JALNOREX\CategorySaleReportThermal.rpt");
                    }
                    // Both layouts receive the same column set and the same four parameters.
                    rpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = rpt;
                    rpt.SetParameterValue("Header", Header);
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("RPHEAD", rphead);
                    rpt.SetParameterValue("SNO", sno);
                }
                else
                {
                    string strsql1;
                    // The same query plus a category BETWEEN, which compares text and includes
                    // both ends. With fcat "A" and tcat "C", "Bakery" and "C" are in, but "Cakes"
                    // is out because it sorts after "C". If fcat sorts after tcat, no rows come
                    // back.
                    strsql1 = " SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate,APOS_Billing.Bill_No, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1,APOS_Billing.Discount,APOS_Billing.Discount_Percentage, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Item_Category between @fcat and @tcat and APOS_Billing.POS_Code=@pos  and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(strsql1, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos);
                    // Categories are sent as plain strings, so the comparison follows the column's
                    // collation on the server.
                    da.SelectCommand.Parameters.AddWithValue("@fcat", fcat);
                    da.SelectCommand.Parameters.AddWithValue("@tcat", tcat);
                    da.SelectCommand.Parameters.AddWithValue("@date", date);
                    da.SelectCommand.Parameters.AddWithValue("@date1", date1);
                    da.SelectCommand.Parameters.AddWithValue("@session", session);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    if (type == "A4")
                    {
                        rpt.Load(@"C:\JALNOREX\CategorySaleReport.rpt");
                    }
                    else
                    {
                        rpt.Load(@"C:\JALNOREX\CategorySaleReportThermal.rpt");
                    }

                    rpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = rpt;
                    rpt.SetParameterValue("Header", Header);
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("RPHEAD", rphead);
                    rpt.SetParameterValue("SNO", sno);
                }

            }

            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                // Titled error box; after it, Load ends and the viewer keeps whatever it already
                // had.
                MessageBox.Show(sqlEx.Message, "CATEGORY SALE REPORT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sqlEx.ToString();              
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CATEGORY SALE REPORT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ex.ToString();
               
            }

            finally
            {
                // Fill opens and closes a closed connection on its own; this Close makes sure the
                // connection is closed after every path.
                con.Close();
            }
        }

        /// <summary>
        /// Only the designer container is released here; the report document is closed by the
        /// FormClosed handler registered in the constructor.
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
        /// A maximized fixed dialog with one docked viewer whose close, refresh, logo and tool
        /// panel are hidden. The Load handler is wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategorySaleForm));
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
            this.Name = "CategorySaleForm";
            this.Text = "CATEGORY SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CategorySaleForm_Load);
            this.ResumeLayout(false);
        }
    }
}
