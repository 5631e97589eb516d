/*
 * Shows a Crystal Reports list of item master details for one location and firm, optionally
 * narrowed to a category range. The caller passes its selections through CATDATA before the form
 * loads. Load builds a footer from the admin phone number and checks the firm's 'Item List'
 * attribute to decide whether to fetch a report header. It then runs one of two joined queries and
 * binds the rows and three parameters to a report loaded from a fixed local path. The report
 * document is closed and disposed in a FormClosed handler rather than in Dispose.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public class CategoryItemListForm : Form
    {
        /// <summary>
        /// The constructor replaces this empty connection with one built from the DataLAccess
        /// connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        DataTable dt;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Filled by CATDATA and read in Load. Session is stored but not used by any shown query.
        /// </summary>
        string location; string frmcat; string tocat; string firm; string session;
        /// <summary>
        /// Both start empty, so the report receives "" whenever the lookups in Load leave them
        /// unset.
        /// </summary>
        string sno = ""; string rphead = "";
        public CategoryItemListForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Releases the report when the form closes. Dispose below does not touch the report
            // document, so this handler is where it gets closed.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }

        /// <summary>
        /// The category bounds come from text boxes here, and firm comes before session in the
        /// argument order. An empty text in either bound removes the category filter.
        /// </summary>
        public void CATDATA(ComboBox loc, TextBox fcat, TextBox tcat,string fm,string ssn)
        {
            location = loc.Text; frmcat = fcat.Text; tocat = tcat.Text; firm = fm; session = ssn;
        }

        private void CategoryItemListForm_Load(object sender, EventArgs e)
        {
            try
            {
                string sn = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sn, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) == true)
                    { sno = ""; }
                    else
                    {
                        sno = "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                    }
                }
                else
                {
                    sno = "Developed by TELRONO-5550100200";
                }
                // The attribute is checked by firm only, with no POS code involved. glo is reused
                // to hold the Active text, and a missing row counts as "False".
                string glo = "select Active from APOS_ARAttributes where Attributes='Item List' and Firm=@Firm";
                da = new SqlDataAdapter(glo, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    glo = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    glo = "False";
                }
                if (glo == "True")
                {
                    // The header is looked up by firm only, and the first returned row is used. If
                    // no row exists, rphead keeps its initial "".
                    string gl = "select Report_Header from APOS_ALLHeader where Firm=@Firm";
                    da = new SqlDataAdapter(gl, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                }
                else
                {
                    rphead = "";
                }
                // Every branch filters on location. An empty location text is sent as "" and
                // matches only rows whose Location is an empty string.
                if (string.IsNullOrEmpty(frmcat) || string.IsNullOrEmpty(tocat))
                {
                    string q = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Item_Category,APOS_Item_Master.Description,APOS_Item_Master.Item_Group,APOS_Item_Master.UOM,APOS_Item_Master.BarCode,APOS_Item_Master.Purchase_Cost,APOS_Item_Master.Brand,APOS_Item_Master.Tax_Type,APOS_Item_Master.POS_Code,APOS_Item_Master.Tax,APOS_Item_Master.Rate,APOS_Item_Master.Active,APOS_PurchaseMaster.Category from APOS_Item_Master INNER JOIN APOS_PurchaseMaster on APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Item_Category=APOS_PurchaseMaster.Category and APOS_Item_Master.Location=APOS_PurchaseMaster.Location and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm where APOS_Item_Master.Location=@Location and APOS_Item_Master.Firm=@Firm";
                    da = new SqlDataAdapter(q, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location",location);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // The report is assigned even when dt has no rows, so the viewer shows an
                    // empty report instead of a blank viewer.
                    var cryrpt = new ReportDocument();
                    cryrpt.Load("C:\\JALNOREX\\CategoryItemInfoReport.rpt");
                    cryrpt.SetDataSource(dt);
                    // The parameters below are set on the same document object after it has been
                    // handed to the viewer.
                    this.crystalReportViewer1.ReportSource = cryrpt;
                    cryrpt.SetParameterValue("RPHEAD",rphead);
                    cryrpt.SetParameterValue("FIRM", firm);
                    cryrpt.SetParameterValue("SNO",sno);
                }
                else
                {
                    // The range applies to PurchaseMaster.Category, which the join keeps equal to
                    // Item_Category. BETWEEN is inclusive text comparison: "A" to "C" includes "C"
                    // but not "Cables".
                    string q = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Item_Category,APOS_Item_Master.Description,APOS_Item_Master.Item_Group,APOS_Item_Master.UOM,APOS_Item_Master.BarCode,APOS_Item_Master.Purchase_Cost,APOS_Item_Master.Brand,APOS_Item_Master.Tax_Type,APOS_Item_Master.POS_Code,APOS_Item_Master.Tax,APOS_Item_Master.Rate,APOS_Item_Master.Active,APOS_PurchaseMaster.Category from APOS_Item_Master INNER JOIN APOS_PurchaseMaster on APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Item_Category=APOS_PurchaseMaster.Category and APOS_Item_Master.Location=APOS_PurchaseMaster.Location and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm where APOS_Item_Master.Location=@Location and APOS_PurchaseMaster.Category between @FRMCAT and @TOCAT and APOS_Item_Master.Firm=@Firm";
                    da = new SqlDataAdapter(q, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    da.SelectCommand.Parameters.AddWithValue("@FRMCAT", frmcat);
                    da.SelectCommand.Parameters.AddWithValue("@TOCAT", tocat);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    var cryrpt = new ReportDocument();
                    cryrpt.Load("C:\\JALNOREX\\CategoryItemInfoReport.rpt");
                    cryrpt.SetDataSource(dt);
                    this.crystalReportViewer1.ReportSource = cryrpt;
                    cryrpt.SetParameterValue("RPHEAD", rphead);
                    cryrpt.SetParameterValue("FIRM", firm);
                    cryrpt.SetParameterValue("SNO", sno);
                }
            }
            catch (SqlException se)
            { MessageBox.Show(se.Message); }
            catch (Exception exc)
            { MessageBox.Show(exc.Message); }
            finally
            { con.Close(); }
        }

        /// <summary>
        /// Only the designer components are released here; the report document is closed in the
        /// FormClosed handler.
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
        /// Designer layout: the viewer fills the form, and its close and refresh buttons and tool
        /// panel are hidden. The form opens maximized.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryItemListForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(419, 324);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CategoryItemListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(419, 324);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CategoryItemListForm";
            this.Text = "Category Wise Item List";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CategoryItemListForm_Load);
            this.ResumeLayout(false);

        }

    }

}
