/*
 * Shows a Crystal Reports demand order register for one location, firm, session and date range. A
 * caller creates the form, passes the filter values through TXTDATA, and then shows it. The Load
 * handler runs three lookup queries for the header and footer text, then the main join query. It
 * binds the resulting table and four text parameters to a report file loaded from a fixed path.
 * The report document is kept in a field so Dispose can close it with the form, and any error
 * during loading is shown in a message box and leaves the viewer empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class DMORegForm : Form
    {
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        string loc, FDate, ToDate, sno, session, firm, active, rphead;
        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        string header = "";
        ReportDocument rd;
        public DMORegForm()
        {
            // The form's connection copies only the connection string from the data-access helper,
            // so it is a separate object that each adapter opens and closes itself during Fill.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the filter values, so it must be called before the form is shown, because
        /// the Load handler reads them. The dates are expected as dd/mm/yyyy text, since the main
        /// query converts them with SQL style 103.
        /// </summary>
        public void TXTDATA(string location, string frmdate, string todate, string ssn, string fm)

        {
            loc = location;
            FDate = frmdate;
            ToDate = todate;
            session = ssn;
            firm = fm;

        }
        private void DMORegForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The report header is looked up only when the firm's Demand Order attribute row
                // is marked active, and a missing row counts as inactive.
                string query2 = "select Active from APOS_ARAttributes where Firm=@Firm and Attributes='Demand Order'";
                da = new SqlDataAdapter(query2, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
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
                // The bit column's ToString gives "True" or "False", so this string compare tests
                // the flag.
                if (active == "True")
                {
                    string query3 = "select Report_Header from APOS_AllHeader where Firm=@Firm";
                    da = new SqlDataAdapter(query3, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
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
                // Only the first admin row is used. An empty phone number yields an empty footer,
                // while no admin row at all yields a fixed default footer text.
                string query = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by Brightline-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by Brightline-5550100";
                }
                // Each demand order line is joined to its totals row on location, reference
                // number, session and firm. Lines without a matching totals row are dropped, and
                // the totals columns (VAT, Expr1, Remark) repeat on every line of an order.
                // BETWEEN makes the date range inclusive at both ends.
                string ssql = "SELECT APOS_DemandOrder.S_No, APOS_DemandOrder.Location, APOS_DemandOrder.Pur_OrderNo, APOS_DemandOrder.Reference_No, APOS_DemandOrder.Date, APOS_DemandOrder.Item_Code, APOS_DemandOrder.Item_Description, APOS_DemandOrder.UOM, APOS_DemandOrder.Rate, APOS_DemandOrder.Quantity,APOS_DemandOrder.Amount, APOS_DemandOrder.Supplier_Code, APOS_DemandOrder.Supplier_Name, APOS_DemandOrder.Employee_Code,APOS_DemandOrder.Employee_Name, APOS_DemandOrder.Tax, APOS_DMTotal.VAT, APOS_DMTotal.Amount AS Expr1, APOS_DemandOrder.DiscPer,APOS_DemandOrder.DiscAmt, APOS_DemandOrder.Tax_Amt, APOS_DemandOrder.Pur_Cost, APOS_DemandOrder.Cal_Amt, APOS_DemandOrder.MRP,APOS_DemandOrder.VT,APOS_DemandOrder.VT_Value,APOS_DemandOrder.ST,APOS_DemandOrder.ST_Value,APOS_DemandOrder.CessPer,APOS_DemandOrder.CessAmt,APOS_DMTotal.Remark,APOS_DemandOrder.Cal_Vat,APOS_DemandOrder.POSTATUS,APOS_DemandOrder.InvNo,APOS_DemandOrder.PERefNo,APOS_DemandOrder.PEDate,APOS_DemandOrder.InvDate FROM APOS_DemandOrder INNER JOIN APOS_DMTotal ON APOS_DemandOrder.Location = APOS_DMTotal.Location and APOS_DemandOrder.Reference_No=APOS_DMTotal.Reference_No and APOS_DemandOrder.Session=APOS_DMTotal.Session and APOS_DemandOrder.Firm=APOS_DMTotal.Firm where APOS_DemandOrder.Location=@Location and APOS_DemandOrder.Date between Convert(DateTime,@FDate,103) and Convert(DateTime,@ToDate,103) and APOS_DemandOrder.Session=@Session and APOS_DEmandOrder.Firm=@Firm";
                da = new SqlDataAdapter(ssql, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", (object)loc ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@FDate", (object)FDate ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)ToDate ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // The parameter names SNO, FIRM, RPHEAD and HEADER have to match parameters
                // defined in the .rpt file, or SetParameterValue fails and the error lands in the
                // catch below.
                rd = new ReportDocument();
                rd.Load(@"C:\JALNOREX\DemandOrderRegRept.rpt");
                rd.SetDataSource(dt);
                rd.SetParameterValue("SNO", sno);
                rd.SetParameterValue("FIRM", firm);
                rd.SetParameterValue("RPHEAD", rphead);
                rd.SetParameterValue("HEADER", header);
                crystalReportViewer1.ReportSource = rd;
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The report document stays open while the viewer displays it, so it is closed and
            // released only when the form itself is disposed.
            if (disposing && rd != null)
            {
                rd.Close();
                rd.Dispose();
                rd = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DMORegForm));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.Size = new Size(419, 328);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // DMORegForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(419, 328);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DMORegForm";
            this.Text = "DEMAND ORDER REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.DMORegForm_Load);
            this.ResumeLayout(false);
        }
    }
}
