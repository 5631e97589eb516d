/*
 * Shows a Crystal Reports stock check list of billing lines joined to their item master rows for
 * one location, optionally limited to a range of item codes. The caller sets the filters with
 * GETDATA before the form is shown. The Load handler then reads a credit line from PCS_INFO, runs
 * one of two parameterised queries, and binds the result and three parameters to the report file
 * in the viewer. Closing the form closes and disposes the report the viewer holds.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS.Report
{
    public class StockItemCheckListForm : Form
    {
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        public string frmitem;
        public string toitem;
        public string date;
        public string cmpnm;
        public string Header;
        public string location;
        /// <summary>
        /// Credit text sent to the report's SNO parameter; it is empty when the admin row's phone
        /// number is blank.
        /// </summary>
        public string sno;
        DataLAccess dlac = new DataLAccess();
        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public StockItemCheckListForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // The viewer's source is set at most once per Load, so closing and disposing that one
            // report on close frees the report engine's hold on the loaded file and data.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }

        /// <summary>
        /// Must run before the form is shown, because the Load handler reads these fields; the date
        /// only goes into the header text, not into the query.
        /// </summary>
        public void GETDATA(ComboBox cmbfrmItem, ComboBox cmbtoItem, string dt, string cmp, ComboBox cmbloc)
        {
            frmitem = cmbfrmItem.Text;
            toitem = cmbtoItem.Text;
            date = dt;
            cmpnm = cmp;
            location = cmbloc.Text;
        }

        private void StockItemCheckListForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first admin row counts: a non-empty phone number gives the credit line,
                // a blank one gives an empty string, and no admin row gives the fixed default
                // text.
                string mno = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(mno, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString())) ? "" : "Developed by Example Soft-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString() + "";
                }
                else
                {
                    sno = "Developed by Example Soft-5550100000";
                }

                Header = "Stock Check List as on " + date;

                // An empty bound on either side drops the item range and lists every billed item
                // at the location. If GETDATA never ran, both fields are null, which is not equal
                // to "", so the range branch runs with both bounds as "".
                if (frmitem == "" || toitem == "")
                {
                    // The join matches on both item code and location, so billing lines whose item
                    // has no master row at that location are left out.
                    string st = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Opening_Balance, APOS_Billing.Bill_No, APOS_PurchaseMaster.FQOH," +
                    " APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Date, APOS_PurchaseMaster.Location, APOS_Billing.Rate, APOS_Billing.Item_Code AS Expr3, APOS_Billing.Item_Description AS Expr4" +
                    " FROM APOS_Billing INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location where APOS_Billing.Location=@location";
                    da = new SqlDataAdapter(st, con);
                    da.SelectCommand.Parameters.AddWithValue("@location", location ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rptdoc = new ReportDocument();
                    rptdoc.Load(@"C:\JALNOREX\StockItemCheckListReport.rpt");
                    rptdoc.SetDataSource(dt);
                    rptdoc.SetParameterValue("Header", Header);
                    rptdoc.SetParameterValue("CMPHeader", cmpnm);
                    rptdoc.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = rptdoc;
                }
                else
                {
                    // BETWEEN is inclusive and compares codes as strings under the column
                    // collation, so a range from A100 to A200 also takes A1999 but not A2000.
                    string st1 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Opening_Balance, APOS_Billing.Bill_No, APOS_PurchaseMaster.FQOH," +
                    " APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Date, APOS_PurchaseMaster.Location, APOS_Billing.Rate, APOS_Billing.Item_Code AS Expr3, APOS_Billing.Item_Description AS Expr4" +
                    " FROM APOS_Billing INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location where APOS_Billing.Item_Code between @frmitem and @toitem and APOS_Billing.Location=@location";
                    da = new SqlDataAdapter(st1, con);
                    da.SelectCommand.Parameters.AddWithValue("@frmitem", frmitem ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@toitem", toitem ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@location", location ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rptdoc = new ReportDocument();
                    // The three parameter names must match those defined in the report file;
                    // otherwise SetParameterValue throws, and the general catch below shows the
                    // message.
                    rptdoc.Load(@"C:\JALNOREX\StockItemCheckListReport.rpt");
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
                MessageBox.Show(this, se.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                string s = ex.ToString();
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Fill opens and closes the connection on its own when it finds it closed, so this
                // only matters if the connection was left open.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StockItemCheckListForm));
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
            // StockItemCheckListForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StockItemCheckListForm";
            this.Text = "STOCK ITEM CHECK LIST REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.StockItemCheckListForm_Load);
            this.ResumeLayout(false);
        }
    }
}
