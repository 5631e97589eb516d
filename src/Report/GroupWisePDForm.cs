/*
 * Shows sales for one item group over a date range in a viewer that fills the form. GroupData
 * stores the filters in public fields, and the Load handler reads them, so GroupData must be
 * called before the form is shown. Load looks up an optional header and a credit line, runs one
 * query that always filters by the given group, and binds the result with four parameters to a
 * report file read from a fixed path. The ReportDocument is held only as the viewer's source, and
 * a FormClosed handler set in the constructor releases it.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
namespace POS.Report
{
    /// <summary>
    /// Summary description for GroupWisePDForm.
    /// </summary>
    public class GroupWisePDForm : System.Windows.Forms.Form
    {
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// GroupData sets the filter fields; Load copies poscode into pos and computes Header,
        /// active, rphead and sno.
        /// </summary>
        public string poscode, fdate, todate, groupcode, Header, pos, session, firm;
        public string active, rphead, sno;
        /// <summary>
        /// The arguments are stored without checks, and the POS code arrives as a plain string
        /// rather than from a combo box.
        /// </summary>
        public void GroupData(string pcode, string date, string tdate, string gcode, string ssn, string fm)
        {
            poscode = pcode; fdate = date; todate = tdate; groupcode = gcode; session = ssn; firm = fm;
        }
        public GroupWisePDForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // No field holds the report, so this handler reads it back from the viewer. The as
            // cast yields null when nothing was loaded, for example after a failed query, and then
            // nothing is closed.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }
        private void GroupWisePDForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                Header = "Group Wise Sale From " + fdate + " To " + todate;
                pos = poscode;
                // The flag used here is 'Category Wise Sale Report'. Neither this lookup nor the
                // header lookup filters by firm, so the first row for the POS is used whatever its
                // firm.
                string actquery = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Category Wise Sale Report'"; ;
                da = new SqlDataAdapter(actquery, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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
                if (active == "True")
                {
                    string rph = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(rph, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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
                string s = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A non-empty phone gives the prefix followed by the number, an empty or
                    // DBNull phone gives "", and no Admin row gives the fixed text below.
                    sno=string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString())?"": "Developed by Contoso-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by Contoso-0000000000";
                }
                // The group filter is always applied, so an empty groupcode is sent as "" and
                // matches only items whose Item_Group is empty text. The purchase master must also
                // share the billing row's Firm. Both dates are day/month/year text (style 103),
                // and both end days are included.
                string gtp = "SELECT  APOS_PurchaseMaster.Item_Code AS Expr1, APOS_PurchaseMaster.Item_Description,APOS_Item_Master.Item_Group, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.Date FROM APOS_PurchaseMaster INNER JOIN APOS_Billing ON APOS_PurchaseMaster.Item_Code = APOS_Billing.Item_Code and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Billing.POS_Code=@poscode and APOS_Item_Master.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_Item_Master.Item_Group=@groupcode and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                da = new SqlDataAdapter(gtp, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@groupcode", groupcode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                dt = new DataTable();
                da.Fill(dt);
                // ReportSource is the only reference to this document, and the FormClosed handler
                // relies on that to release it.
                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                cryRpt.Load("C:\\JALNOREX\\GroupWiseReportPD.rpt");
                cryRpt.SetDataSource(dt);
                cryRpt.SetParameterValue("FIRM", firm);
                cryRpt.SetParameterValue("Header", Header);
                cryRpt.SetParameterValue("RPHEAD", rphead);
                cryRpt.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = cryRpt;

            }
            catch (SqlException myex)
            {
                MessageBox.Show(myex.Message);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The shared connection is closed on every path, whether the queries succeeded or
                // not.
                con.Close();
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components are released here, because the report is closed by the
            // FormClosed handler.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupWisePDForm));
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
            // GroupWisePDForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GroupWisePDForm";
            this.Text = "GROUP WISE REPORT(PERIODICALLY)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GroupWisePDForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
