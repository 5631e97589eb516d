/*
 * Shows a Crystal Reports item list with product images for one firm, optionally narrowed to a
 * location and a category range. The caller hands over its selections through CATDATA before the
 * form is shown, and the Load handler reads them. Load then runs a chain of lookups: a footer
 * built from the admin phone number, the POS code assigned to the chosen location, and that POS
 * code's 'Category Image Item List' attribute, which decides whether a report header is fetched.
 * Finally it runs one of four item queries and binds the rows and four parameters to a report file
 * loaded from a fixed local path. Dispose detaches, closes and releases that report document along
 * with the designer components.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class CATEGORYITEMLISTIMAGEFORM : Form
    {
        /// <summary>
        /// Built in the constructor from the DataLAccess connection string and shared by every
        /// adapter in Load, which closes it in its finally block.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Each lookup in Load replaces this adapter and the data set below, so only the latest
        /// query's result is held at any time.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private System.ComponentModel.IContainer components = null;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// pcode, fromcat, tocat, session and firm come from CATDATA. sno, getpos, active, rphead
        /// and header are filled during Load and either feed later queries or go to the report as
        /// parameters.
        /// </summary>
        public string fromcat, tocat, pcode, session, firm,date,sno,rtype,header,active,rphead,getpos;
        public string papersize = "A4";
        /// <summary>
        /// DataLAccess prepares the connection string, and this form opens its own SqlConnection
        /// from it before the designer builds the viewer.
        /// </summary>
        public CATEGORYITEMLISTIMAGEFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Copies the Text of the three combo boxes, plus the session and firm strings, into
        /// fields. It has to run before the form loads, because Load reads these fields. An empty
        /// location selects the all-locations queries, and an empty text in either category box
        /// drops the category filter.
        /// </summary>
        public void CATDATA(ComboBox poscode, ComboBox frmcategory, ComboBox tocategory, string ssn, string fm)
        {
            pcode = poscode.Text; fromcat = frmcategory.Text; tocat = tocategory.Text; session = ssn; firm = fm;
        }
        private void CATEGORYITEMLISTIMAGEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Footer text: a non-empty phone number on the first Admin row is appended to a
                // fixed prefix. An empty phone gives an empty footer, and no Admin row at all
                // gives the prefix with a built-in number.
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
                // Maps the chosen location to its POS code for this firm. If no row matches,
                // getpos keeps its previous value, which is null the first time the form loads.
                string glo = "select POS_Code from APOS_LocationAssign where Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(glo, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    getpos = ds.Tables["APOS_LocationAssign"].Rows[0]["POS_Code"].ToString();
                }
                string gl = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Category Image Item List' and Firm=@Firm";
                da = new SqlDataAdapter(gl, con);
                // A null getpos is sent as DBNull. Comparing with NULL matches no rows, so in that
                // case active falls back to "False".
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)getpos ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds,"APOS_ARAttributes");
                if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                {
                    active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // This is a case-sensitive text comparison on Active's string form. Any other
                // text, or a missing row, leaves rphead empty.
                if (active == "True")
                {
                    string gl1 = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(gl1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code",getpos);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds,"APOS_AllHeader");
                    if (ds.Tables["APOS_AllHeader"].Rows.Count > 0)
                    {
                        rphead = ds.Tables["APOS_AllHeader"].Rows[0]["Report_Header"].ToString();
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
                // The header is a fixed title passed as the HEADER parameter; it does not depend
                // on any lookup.
                header = "CATEGORY WISE ITEM LIST";
                // There are four branches: location empty or set, crossed with category range
                // incomplete or complete. For example, pcode "" with fromcat "A" and tocat "C"
                // runs the firm-plus-category query across every location.
                if (string.IsNullOrEmpty(pcode))
                {
                    if (string.IsNullOrEmpty(fromcat) || string.IsNullOrEmpty(tocat))
                    {
                        // Joins purchase rows to the item master on code, category, location and
                        // firm. Rate comes from the master, while PRDIMAGE carries each item's
                        // picture into the report.
                        string que = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Category=APOS_Item_Master.Item_Category and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Firm=@Firm";
                        da = new SqlDataAdapter(que, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // When no rows match, no report is assigned and the viewer stays blank
                        // without any message.
                        if (dt.Rows.Count > 0)
                        {
                            var cryrpt = new ReportDocument();
                            // The same report file and the same four parameters are used in all
                            // four branches; only the query and its filters differ.
                            cryrpt.Load("C:\\JALNOREX\\CategoryWiseItemListImage.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("HEADER", header);
                            cryrpt.SetParameterValue("SNO", sno);
                            this.crystalReportViewer1.ReportSource = cryrpt;
                        }
                    }
                    else
                    {
                        // BETWEEN is inclusive and compares text. With fromcat "B" and tocat "D",
                        // a category named exactly "D" is included, but one such as "Dairy" sorts
                        // after "D" and is left out.
                        string que = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Category=APOS_Item_Master.Item_Category and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Category between @FRMCAT and @TOCAT and APOS_PurchaseMaster.Firm=@Firm";
                        da = new SqlDataAdapter(que, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCAT", fromcat);
                        da.SelectCommand.Parameters.AddWithValue("@TOCAT", tocat);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            var cryrpt = new ReportDocument();
                            cryrpt.Load("C:\\JALNOREX\\CategoryWiseItemListImage.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("HEADER", header);
                            cryrpt.SetParameterValue("SNO", sno);
                            this.crystalReportViewer1.ReportSource = cryrpt;
                        }
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(fromcat) || string.IsNullOrEmpty(tocat))
                    {
                        // Here the location filter uses the location text from CATDATA directly,
                        // whereas the attribute and header lookups use the POS code resolved from
                        // it.
                        string que = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Category=APOS_Item_Master.Item_Category and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                        da = new SqlDataAdapter(que, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            var cryrpt = new ReportDocument();
                            cryrpt.Load("C:\\JALNOREX\\CategoryWiseItemListImage.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("HEADER", header);
                            cryrpt.SetParameterValue("SNO", sno);
                            this.crystalReportViewer1.ReportSource = cryrpt;
                        }
                    }
                    else
                    {
                        // Applies both the location and the inclusive category range. The
                        // parameters are matched by name, so the order of the AddWithValue calls
                        // below does not matter.
                        string que = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Category=APOS_Item_Master.Item_Category and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Category between @FRMCAT and @TOCAT and APOS_PurchaseMaster.Firm=@Firm";
                        da = new SqlDataAdapter(que, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCAT", fromcat);
                        da.SelectCommand.Parameters.AddWithValue("@TOCAT", tocat);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            var cryrpt = new ReportDocument();
                            cryrpt.Load("C:\\JALNOREX\\CategoryWiseItemListImage.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("HEADER", header);
                            cryrpt.SetParameterValue("SNO", sno);
                            this.crystalReportViewer1.ReportSource = cryrpt;
                        }
                    }
                }
            }
            catch (SqlException se) { MessageBox.Show(se.Message); }
            catch (Exception exc) { MessageBox.Show(exc.Message); }
            finally { con.Close(); }
        }
        /// <summary>
        /// When disposing, the report is detached from the viewer before it is closed and disposed,
        /// so the viewer never points at a released document. The designer components are released
        /// afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            var rpt = crystalReportViewer1 != null ? crystalReportViewer1.ReportSource as ReportDocument : null;
            if (disposing && rpt != null)
            {
                crystalReportViewer1.ReportSource = null;
                rpt.Close();
                rpt.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: the viewer fills the form, the form opens maximized with a fixed dialog
        /// border, and KeyPreview is turned on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CATEGORYITEMLISTIMAGEFORM));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(400, 325);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CATEGORYITEMLISTIMAGEFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 325);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CATEGORYITEMLISTIMAGEFORM";
            this.Text = "CATEGORY ITEM LIST IMAGE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CATEGORYITEMLISTIMAGEFORM_Load);
            this.ResumeLayout(false);

        }

    }
}
