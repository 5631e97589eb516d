/*
 * A Windows Forms dialog that shows a stock register as a Crystal report. The caller passes the
 * POS code and the from/to item codes through FIDATA before the form loads. On Load, the form
 * reads an admin phone number for the footer text. It then runs one of four joined
 * item/billing/purchase queries, chosen by which of those codes are blank. The result is bound to
 * a report file, which is shown in the docked viewer and disposed when the form closes.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
namespace POS.Report
{
    public class StockRegisterForm : Form
    {
        /// <summary>
        /// The constructor replaces this initial instance with a connection built from the
        /// connection string that dlac prepares.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The adapter, table and dataset are reused by each query in the Load handler rather than
        /// held per query.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// These stay null until FIDATA runs; Load compares them with "" and binds them with ?? "",
        /// so a null code takes the filtered branches with an empty-string value.
        /// </summary>
        string fcode, tcode, pcode;
        /// <summary>
        /// Footer text passed to the report's SNO parameter; it is set once per Load from the admin
        /// phone lookup.
        /// </summary>
        string sno;
        public StockRegisterForm()
        {
            // The connection must be created here before its string is copied into con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // The viewer does not own its source, so the report document is closed and disposed
            // here once the form is gone.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }
        /// <summary>
        /// Call this before showing the form, because the Load handler reads the three codes
        /// exactly once.
        /// </summary>
        public void FIDATA(ComboBox cmbPOSCode, ComboBox cmbFCode, ComboBox cmbTCode)
        {
            pcode = cmbPOSCode.Text;
            fcode = cmbFCode.Text;
            tcode = cmbTCode.Text;
        }
        private void StockRegisterForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first returned admin row is used if several match.
                string sqlcomc = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sqlcomc, con);
                ds = new DataSet();
                da.Fill(ds);
                // With an admin row, an empty phone gives empty footer text and a non-empty one is
                // appended to a fixed prefix; with no row at all, a fixed fallback text is used.
                if (ds.Tables[0].Rows.Count > 0)
                    sno = (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString())) ? ("") : ("Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString());
                else
                    sno = "Developed by TELRONO-0000000000";


                // Branches: no POS code and no range gives all rows, no POS code gives a range
                // only, a POS code with no range filters by POS, and otherwise both filters apply.
                // If only one range bound is filled, the other is bound as an empty string.
                if (pcode == "")
                {
                    if (fcode == "" && tcode == "")
                    {
                        // Billing rows join on both item and POS code, while purchase rows join on
                        // item code alone, so each billing row repeats once per matching purchase
                        // row.
                        string sql = "SELECT APOS_Item_Master.Item_Code,APOS_Item_Master.POS_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Opening_Balance, APOS_Billing.Quantity,  APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Item_Category_Master.Item_Code FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN  APOS_PurchaseEntry ON APOS_Item_Master.Item_Code=APOS_PurchaseEntry.Item_Code INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category=APOS_Item_Category_Master.Item_Description ";
                        da = new SqlDataAdapter(sql, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        // Every branch loads the same report file and fills it only from the
                        // query's DataTable, so the table's columns must match the report's
                        // fields.
                        cryRpt.Load(@"C:\JALNOREX\StockRegisterrpt.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("SNO", sno);
                        // Assigning the source displays the report, and the FormClosed handler
                        // later disposes this same document.
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // BETWEEN is inclusive at both ends; for example, fcode "100" and tcode
                        // "200" keep item codes from "100" through "200" under the column's
                        // comparison rules. This select leaves out the POS_Code column that the
                        // unfiltered one includes.
                        string sql = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Opening_Balance, APOS_Billing.Quantity,  APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Item_Category_Master.Item_Code FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN  APOS_PurchaseEntry ON APOS_Item_Master.Item_Code=APOS_PurchaseEntry.Item_Code INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category=APOS_Item_Category_Master.Item_Description where APOS_Item_Master.Item_Code between @fcode and @tcode";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@fcode", fcode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@tcode", tcode ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\JALNOREX\StockRegisterrpt.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else if (fcode == "" && tcode == "")
                {
                    // Same columns as the unfiltered query, limited to a single POS code.
                    string sql = "SELECT APOS_Item_Master.Item_Code,APOS_Item_Master.POS_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Opening_Balance, APOS_Billing.Quantity,  APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Item_Category_Master.Item_Code FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN  APOS_PurchaseEntry ON APOS_Item_Master.Item_Code=APOS_PurchaseEntry.Item_Code INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category=APOS_Item_Category_Master.Item_Description where APOS_Item_Master.POS_Code=@pcode";
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@pcode", pcode ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\JALNOREX\StockRegisterrpt.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    // Both filters are combined with AND, so rows must be in the code range and at
                    // the given POS.
                    string sql = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Opening_Balance, APOS_Billing.Quantity,  APOS_Billing.Bill_No, APOS_Billing.NetAmount, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Quantity AS Expr1, APOS_PurchaseEntry.Amount, APOS_Item_Category_Master.Item_Code FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN  APOS_PurchaseEntry ON APOS_Item_Master.Item_Code=APOS_PurchaseEntry.Item_Code INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category=APOS_Item_Category_Master.Item_Description where APOS_Item_Master.Item_Code between @fcode and @tcode and APOS_Item_Master.POS_Code=@pcode";
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@fcode", fcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@tcode", tcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@pcode", pcode ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\JALNOREX\StockRegisterrpt.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message, "STOCK REGISTER REPORT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "STOCK REGISTER REPORT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after every branch and after any error, leaving the shared connection
                // closed.
                con.Close();
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check skips and the report
            // document is released by the FormClosed handler instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockRegisterForm));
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
            // StockRegisterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StockRegisterForm";
            this.Text = "STOCK REGISTER REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.StockRegisterForm_Load);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Fills the whole form; its refresh and close buttons are hidden, so the report reflects
        /// only the one query run at Load.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        #endregion
    }
}
