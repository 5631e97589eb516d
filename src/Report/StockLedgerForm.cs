/*
 * Shows a Crystal Reports item stock ledger that puts each item's billing lines next to its
 * purchase entries for a billing date range, optionally limited to a range of item codes. The
 * caller fills the filter fields through GETDATA before showing the form. The Load handler reads a
 * credit line from PCS_INFO, builds the header from the two dates, runs one of two parameterised
 * queries and binds the rows and three parameters to the report file. The FormClosed handler
 * closes and disposes the report the viewer holds.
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
    public class StockLedgerForm : Form
    {
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        public string frmitem;
        public string toitem;
        /// <summary>
        /// Date bounds kept as text; the query parses them in day/month/year order, so they must be
        /// passed in that form.
        /// </summary>
        public string frmdate;
        public string todate;
        public string cmpnm;
        public string Header;
        public string sno;
        DataLAccess dlac = new DataLAccess();
        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public StockLedgerForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Disposing on close frees the report engine's hold on the loaded file and the bound
            // table; only the report set in Load can be the source.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }

        /// <summary>
        /// Must be called before the form is shown, since the Load handler reads these fields and
        /// never calls back to the caller.
        /// </summary>
        public void GETDATA(ComboBox cmbFrmItem, ComboBox cmbToItem, string fdt, string tdt, string cmp)
        {
            frmitem = cmbFrmItem.Text;
            toitem = cmbToItem.Text;
            frmdate = fdt;
            todate = tdt;
            cmpnm = cmp;
        }

        private void StockLedgerForm_Load(object sender, EventArgs e)
        {
            try
            {
                string mno = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(mno, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A non-empty phone number on the first admin row gives the credit line, a
                    // blank one gives an empty string, and no admin row gives the fixed default
                    // text.
                    sno = (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString())) ? "" : "Developed by Example Soft-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString() + "";
                }
                else
                {
                    sno = "Developed by Example Soft-5550100000";
                }

                Header = "Item Stock Ledger Report from " + frmdate + " To " + todate;

                // If either item bound is empty, only the date range filters the rows. If GETDATA
                // never ran, the fields are null rather than "", so the range branch runs with
                // both bounds as "".
                if (frmitem == "" || toitem == "")
                {
                    // Purchase entries join on item code alone, so each billing line repeats once
                    // per purchase entry of its item: an item with 3 bills and 2 entries yields 6
                    // rows. Only the billing date is filtered; purchase entry dates are not
                    // limited.
                    string st = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Opening_Balance, APOS_Billing.Bill_No," +
                    " APOS_PurchaseMaster.FQOH, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Billing.Date," +
                    " APOS_PurchaseEntry.Date AS Expr2 FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_PurchaseEntry on" +
                    " APOS_PurchaseMaster.Item_Code=APOS_PurchaseEntry.Item_Code where APOS_Billing.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) order by APOS_Billing.Date";
                    da = new SqlDataAdapter(st, con);
                    da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rptdoc = new ReportDocument();
                    rptdoc.Load(@"C:\JALNOREX\StockLedgerReport.rpt");
                    rptdoc.SetDataSource(dt);
                    rptdoc.SetParameterValue("Header", Header);
                    rptdoc.SetParameterValue("CMPHeader", cmpnm);
                    rptdoc.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rptdoc;
                }
                else
                {
                    string st1 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Opening_Balance, APOS_Billing.Bill_No," +
                    " APOS_PurchaseMaster.FQOH, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Billing.Date," +
                    " APOS_PurchaseEntry.Date AS Expr2 FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_PurchaseEntry on" +
                    " APOS_PurchaseMaster.Item_Code=APOS_PurchaseEntry.Item_Code where APOS_PurchaseMaster.Item_Code between @frmitem and @toitem and APOS_Billing.Date" +
                    " between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) order by APOS_Billing.Date";
                    da = new SqlDataAdapter(st1, con);
                    da.SelectCommand.Parameters.AddWithValue("@frmitem", frmitem ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@toitem", toitem ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rptdoc = new ReportDocument();
                    rptdoc.Load(@"C:\JALNOREX\StockLedgerReport.rpt");
                    // Both branches load the same report file, so its Header, CMPHeader and SNO
                    // parameters are set the same way in either case.
                    rptdoc.SetDataSource(dt);
                    rptdoc.SetParameterValue("Header", Header);
                    rptdoc.SetParameterValue("CMPHeader", cmpnm);
                    rptdoc.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rptdoc;
                }
            }
            catch (SqlException se)
            {
                string st = se.ToString();
                // The error is shown without an owner window, and the viewer stays empty because
                // ReportSource is never assigned.
                MessageBox.Show(se.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                string s = ex.ToString();
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Fill opens and closes a closed connection itself, so this Close only matters if
                // the connection was left open.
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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StockLedgerForm));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // StockLedgerForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StockLedgerForm";
            this.Text = "STOCK LEDGER REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.StockLedgerForm_Load);
            this.ResumeLayout(false);
        }
    }
}
