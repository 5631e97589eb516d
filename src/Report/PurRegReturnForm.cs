/*
 * Shows a purchase return register for one firm, location, session and date range in a Crystal
 * Reports viewer. A caller hands the filters to TXTDATA, and the Load handler reads them from the
 * fields. It checks whether a report header is switched on for the firm, fetches that header and a
 * contact line, then queries the matching return rows. It binds the rows and four text parameters
 * to a report file on disk. Closing the form closes and disposes whatever report document the
 * viewer holds.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using System.Data.SqlClient;

namespace POS.Report
{
    public class PurRegReturnForm : Form
    {

        private SqlDataAdapter da;

        private DataTable dt;

        private DataSet ds;

        private string loc;

        private string FDate;

        private string TDate;

        private string sno;

        private string session;

        private string firm;

        private string active;

        private string rphead;

        private string header;

        private System.ComponentModel.IContainer components;


        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        private SqlConnection con = new SqlConnection();

        private DataLAccess dlac = new DataLAccess();

        public PurRegReturnForm()
        {

            // CreateConnection must run first, because the connection below copies its connection
            // string from dlac.SqlCon.
            this.dlac.CreateConnection();

            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);

            this.InitializeComponent();

            // The report is freed only if Load got as far as assigning ReportSource. After a load
            // failure the source is null and nothing is closed.
            this.FormClosed += (s, ev) => { ReportDocument rd = this.crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }

        /// <summary>
        /// Call this before the form is shown, since Load reads these fields. The date strings are
        /// expected in dd/mm/yyyy form because the query converts them with style 103.
        /// </summary>
        public void TXTDATA(string location, string frmdate, string todate, string ssn, string fm)
        {

            this.loc = location;

            this.FDate = frmdate;

            this.TDate = todate;

            this.session = ssn;

            this.firm = fm;
        }

        private void OurRegReturnForm_Load(object sender, EventArgs e)
        {

            try
            {

                string query1 = "select Active from APOS_ARAttributes where FIRM=@Firm and Attributes='Return Report'";

                this.da = new SqlDataAdapter(query1, this.con);

                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);

                this.ds = new DataSet();

                this.da.Fill(this.ds);

                // Only the first row counts. With no row for the firm, the header is treated as
                // switched off.
                if (this.ds.Tables[0].Rows.Count > 0)
                {

                    this.active = this.ds.Tables[0].Rows[0]["Active"].ToString();

                }

                else
                {

                    this.active = "False";

                }

                // The comparison is exact and case-sensitive, so only the text "True" (as a bit
                // column renders) fetches the header. Any other value leaves RPHEAD empty.
                if (this.active == "True")
                {

                    string query2 = "select Report_Header from APOS_AllHeader where FIRM=@Firm";

                    this.da = new SqlDataAdapter(query2, this.con);

                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);

                    this.ds = new DataSet();

                    this.da.Fill(this.ds);

                    if (this.ds.Tables[0].Rows.Count > 0)
                    {

                        this.rphead = this.ds.Tables[0].Rows[0]["Report_Header"].ToString();

                    }

                    else
                    {

                        this.rphead = "";

                    }

                }

                else
                {

                    this.rphead = "";
                }

                string query3 = "select Office_PhoneNo from IXRORIO_INFO where User_Level='Admin'";

                this.da = new SqlDataAdapter(query3, this.con);

                this.ds = new DataSet();

                this.da.Fill(this.ds);

                if (this.ds.Tables[0].Rows.Count > 0)
                {

                    // An empty phone number gives an empty SNO line rather than the prefix on its
                    // own.
                    this.sno = string.IsNullOrEmpty(this.ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + this.ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();

                }

                else
                {

                    this.sno = "Developed by TELRONO-5550100000";
                }


                // The dates appear exactly as the caller passed them, without reformatting.
                this.header = "PURCHASE RETURN REPORT FROM " + FDate + " TO " + TDate;

                // BETWEEN is inclusive at both ends, and the dates are converted to midnight. Rows
                // dated later on the to-date are therefore left out unless Date holds no time
                // part. A null location or date is sent as DBNull, which matches no rows.
                string greturn = "select [S_No] ,[POS_Code] ,[Reference_No] ,[Date] ,[Supplier_Code] ,[Supplier_Name] ,[Remark] ,[Item_Code] ,[Item_Description] ,[Unit] ,[Rate] ,[Quantity] ,[Amount] ,[Tax] ,[Cal_Vat] ,[Cal_Amt] ,[Pur_Cost] ,[Tax_Amt] ,[DiscPer] ,[DiscAmt] ,[NonTax_Amt] ,[Firm] ,[Session] ,[VT] ,[VT_Value] ,[ST] ,[ST_Value] ,[MRP] ,[CessPer] ,[CessAmt] from APOS_Return  where POS_Code=@Loc and Date between Convert(DateTime,@FDate,103) and Convert(DateTime,@TDate,103) and Session=@Session and Firm=@Firm";

                this.da = new SqlDataAdapter(greturn, this.con);

                this.da.SelectCommand.Parameters.AddWithValue("@Loc", (object)this.loc ?? DBNull.Value);

                this.da.SelectCommand.Parameters.AddWithValue("@FDate", (object)this.FDate ?? DBNull.Value);

                this.da.SelectCommand.Parameters.AddWithValue("@TDate", (object)this.TDate ?? DBNull.Value);

                this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);

                this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);

                this.dt = new DataTable();

                this.da.Fill(this.dt);

                ReportDocument rd = new ReportDocument();

                // The parameter names set below must match those defined inside this report file,
                // or SetParameterValue throws. That error lands in the general catch.
                rd.Load("C:\\JALNOREX\\PurRegReturnRpt.rpt");

                rd.SetDataSource(this.dt);

                rd.SetParameterValue("SNO", this.sno);

                rd.SetParameterValue("FIRM", this.firm);

                rd.SetParameterValue("RPHEAD", this.rphead);

                rd.SetParameterValue("HEADER", this.header);

                this.crystalReportViewer1.ReportSource = rd;
            }
            catch (SqlException sqlEx)
            {

                // On failure the error text is shown, and the form stays open with an empty
                // viewer.
                MessageBox.Show(sqlEx.Message.ToString());
            }
            catch (Exception Ex)
            {

                MessageBox.Show(Ex.Message.ToString());
            }
            finally
            {

                // Runs whether or not the queries succeeded. Each Fill opens and closes the
                // connection itself when it finds it closed.
                this.con.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only designer-created components are freed here. The report document is released by
            // the FormClosed handler instead.
            if (disposing && this.components != null)
            {

                this.components.Dispose();

            }

            base.Dispose(disposing);

        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurRegReturnForm));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // crystalReportViewer1  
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
            // PurRegReturnForm  
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PurRegReturnForm";
            this.Text = "PURCHASE RETURN REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.OurRegReturnForm_Load);
            this.ResumeLayout(false);

        }

    }

}
