/*
 * Shows a group-wise sales report in a report viewer that fills the form. A caller first passes
 * the filter values through GRPDATA, which only stores them in public fields. The Load handler
 * then reads those fields, so GRPDATA must be called before the form is shown. On load the handler
 * looks up an optional report header and a credit line, then picks one of four sales queries by
 * period type and by whether a group was given. It fills a DataTable and binds it, with four
 * parameters, to a report file loaded from a fixed path, keeping the ReportDocument in reportDoc
 * so Dispose can release it.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
namespace POS.Report
{
    /// <summary>
    /// Summary description for GroupSellForm.
    /// </summary>
    public class GroupSellForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// da, ds and dt are reused by every query in Load, and each step replaces them, so they
        /// hold only the most recent adapter and result.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private CrystalDecisions.CrystalReports.Engine.ReportDocument reportDoc;
        /// <summary>
        /// The initial empty connection is replaced in the constructor by one built from dlac's
        /// connection string, and every adapter in Load shares it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// GRPDATA sets these fields and Load reads them, while Header and the fields on the next
        /// line are computed in Load. type must be exactly "Daily" or "Periodically", and date and
        /// date1 are text handed to SQL Server for conversion.
        /// </summary>
        public string igrp, date, date1, type, Header, pos, session, firm;
        public string active, rphead, sno;
        /// <summary>
        /// The parameter dt is a date string and hides the DataTable field of the same name. No
        /// argument is checked, and pos comes from the combo box's current text. The queries run
        /// only once, in Load, so calling this after the form has loaded does not change the shown
        /// report.
        /// </summary>
        public void GRPDATA(ComboBox cmb, string grp, string dt, string dt1, string tp, string ssn, string fm)
        {
            pos = cmb.Text; igrp = grp; date = dt; date1 = dt1; type = tp; session = ssn; firm = fm;
        }
        public GroupSellForm()
        {
            // CreateConnection must run before SqlCon is read. A separate SqlConnection is then
            // built from its connection string, and Load's finally closes that one.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        private void GroupSellForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The 'Group Report' attribute row for this POS and firm decides whether a custom
                // header is printed, and a missing row counts as inactive.
                string actquery = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Group Report' and Firm=@firm"; ;
                da = new SqlDataAdapter(actquery, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                ds = new DataSet();
                // Fill opens a closed connection for the call and closes it again, so no explicit
                // Open is needed.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // This is a case-sensitive text comparison against how the Active value renders.
                // Any other text, such as "true" or "1", leaves rphead empty.
                if (active == "True")
                {
                    // If several header rows match, only the first is used.
                    string rph = "select Report_Header from APOS_AllHeader where POS_Code=@pos and Firm=@firm";
                    da = new SqlDataAdapter(rph, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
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
                // The credit line comes from the first Admin row, and the lookup is not filtered
                // by POS or firm. A non-empty phone gives the fixed prefix followed by the number.
                // An empty or DBNull phone gives an empty line, because DBNull renders as "". No
                // Admin row gives a fixed fallback text.
                string s = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s, con);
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
                // type selects the date filter. A value that is neither "Daily" nor "Periodically"
                // runs no report query and leaves the viewer empty without a message.
                if (type == "Daily")
                {
                    Header = "Group Wise Sale Report on " + date;
                    // An empty or null igrp means all groups: the query leaves out the Item_Group
                    // condition instead of matching an empty group.
                    if (string.IsNullOrEmpty(igrp) == true)
                    {
                        // The three-way join on Item_Code is narrowed to one POS on both the item
                        // master and billing, and it drops rows whose status is Cancelled, Refund
                        // or Finished. Convert style 103 reads @date as day/month/year text, so a
                        // string in month/day order fails or selects another day.
                        string schar = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description,APOS_Item_Master.Item_Group, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount,APOS_Billing.BWeightType FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Billing.POS_Code=@pos and  APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                        da = new SqlDataAdapter(schar, con);
                        da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        // The document is also stored in reportDoc so Dispose can close it when
                        // the form goes away.
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = reportDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // The report file is read from a fixed absolute path, and if it is missing
                        // the exception is shown by the generic catch. The query's column names,
                        // including the Expr1 alias, are what the report's fields bind to.
                        cryRpt.Load("C:\\JALNOREX\\GroupSellReport.rpt");
                        cryRpt.SetDataSource(dt);
                        crystalReportViewer1.ReportSource = cryRpt;
                        // The report must define parameters named Header, FIRM, RPHEAD and SNO.
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                    }
                    else
                    {
                        // This is the same query as the all-groups case, plus Item_Group=@igrp.
                        string schar = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description,APOS_Item_Master.Item_Group, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount,APOS_Billing.BWeightType FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Item_Group=@igrp and APOS_Billing.POS_Code=@pos and APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                        da = new SqlDataAdapter(schar, con);
                        da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@igrp", igrp ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = reportDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\JALNOREX\\GroupSellReport.rpt");
                        cryRpt.SetDataSource(dt);
                        crystalReportViewer1.ReportSource = cryRpt;
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                    }
                }
                if (type == "Periodically")
                {
                    // The header is built from the raw date strings, and a null date shows as
                    // empty text.
                    Header = "Group Wise Sale Report from " + date + " to " + date1;
                    if (string.IsNullOrEmpty(igrp) == true)
                    {
                        // between includes both end days. If @date is later than @date1, no rows
                        // match and the report is empty.
                        string schar = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description,APOS_Item_Master.Item_Group, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount,APOS_Billing.BWeightType FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Billing.POS_Code=@pos and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                        da = new SqlDataAdapter(schar, con);
                        da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@date1", date1 ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = reportDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\JALNOREX\\GroupSellReport.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        string schar = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description,APOS_Item_Master.Item_Group, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount,APOS_Billing.BWeightType FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Item_Group=@igrp and APOS_Billing.POS_Code=@pos and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                        da = new SqlDataAdapter(schar, con);
                        da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@igrp", igrp ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@date1", date1 ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = reportDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\JALNOREX\\GroupSellReport.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
            }
            
            catch (SqlException sqlEx)
            {
                // Database errors are caught here before the general handler. Both handlers only
                // show the message, so the form still opens, possibly with no report.
                MessageBox.Show(sqlEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close runs on every path, including after an exception, and closing an
                // already-closed connection does nothing.
                con.Close();
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // reportDoc stays null when no query branch ran. The viewer is detached first so
                // it no longer refers to the document being closed.
                if (reportDoc != null)
                {
                    crystalReportViewer1.ReportSource = null;
                    reportDoc.Close();
                    reportDoc.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupSellForm));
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
            // GroupSellForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GroupSellForm";
            this.Text = "GROUP/SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GroupSellForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
