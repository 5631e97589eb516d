/*
 * Shows one purchase demand, picked by location, reference number, session and firm, in a Crystal
 * Reports viewer, in an A4 or a thermal layout. LRData must be called before the form is shown,
 * because the Load handler, PurchaseOrderForm_Load, reads the public fields it sets. That handler
 * runs the header and footer lookups, keyed here on the 'Purchase Order' attribute, then one
 * joined query for lines, totals and stock levels. It attaches the result to a report file read
 * from disk, and the document is closed and disposed when the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;

namespace POS.Report
{
    public partial class PurchaseDemandForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// loc, refno, session and firm are the filters set by LRData; active, rphead and sno are
        /// overwritten during Load, so values assigned to them from outside do not reach the
        /// report.
        /// </summary>
        public string loc;
        public string refno;
        public string session;
        public string firm;
        public string active;
        public string rphead;
        public string sno;
        /// <summary>
        /// Stays "A4" if LRData is never called; any other text, including a different case,
        /// selects the thermal layout.
        /// </summary>
        public string papersize = "A4";
        public PurchaseDemandForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Only the combo box's current Text is read, so later changes to the box have no effect;
        /// psize must not be null.
        /// </summary>
        public void LRData(string location, string referenceno, string ssn, string fm,ComboBox psize)
        {
            loc = location;
            refno = referenceno;
            session = ssn;
            firm = fm;
            papersize = psize.Text;
        }

        private void PurchaseOrderForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A null firm makes Replace throw here, and the general catch shows the message
                // without running the later queries.
                string qa = "select Active from APOS_ARAttributes where Firm='" + firm.Replace("'", "''") + "' and Attributes='Purchase Order'";
                da = new SqlDataAdapter(qa, con);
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

                string qra;
                ReportDocument cr1;
                // Only the exact text "True" turns on the firm's report header; any other value,
                // or no attribute row, leaves rphead empty.
                if (active == "True")
                {
                    string qa1 = "select Report_Header from APOS_AllHeader where Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(qa1, con);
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

                string qa2 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(qa2, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // An admin row with a null or empty phone gives an empty footer; only a
                    // missing admin row gives the built-in text.
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100199";
                }

                // The APOS_DMTotal join on four keys repeats the totals on every line, with its
                // Amount aliased Expr1 apart from the line Amount. The inner join to
                // APOS_PurchaseMaster adds QOH and FQOH, so a line whose item has no master row
                // for that location and firm is dropped. The ORDER BY sorts S_No by its prefix
                // before the first digit, then by the rest as a number: A2 comes before A10, which
                // plain text order would reverse. An S_No with no digit gives PATINDEX 0 and LEFT
                // a length of -1, which SQL Server rejects.
                qra = "  SELECT APOS_DemandOrder.S_No, APOS_DemandOrder.Location, APOS_DemandOrder.Pur_OrderNo, " +
                    "APOS_DemandOrder.Reference_No, APOS_DemandOrder.Date, APOS_DemandOrder.Item_Code, APOS_DemandOrder.Item_Description, APOS_DemandOrder.UOM, APOS_DemandOrder.Rate, APOS_DemandOrder.Quantity, " +
                    "APOS_DemandOrder.Amount, APOS_DemandOrder.MRP, APOS_DemandOrder.Supplier_Code, " +
                    "APOS_DemandOrder.Supplier_Name, APOS_DemandOrder.Employee_Code, APOS_DemandOrder.Employee_Name, APOS_DemandOrder.Tax,APOS_DemandOrder.Cal_Vat,APOS_DemandOrder.Cal_Amt, APOS_DMTotal.VAT, APOS_DMTotal.Amount AS Expr1,APOS_DMTotal.Remark,APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.FQOH " +
                    "FROM APOS_DemandOrder INNER JOIN APOS_DMTotal ON APOS_DemandOrder.Location = APOS_DMTotal.Location and APOS_DemandOrder.Reference_No = APOS_DMTotal.Reference_No and APOS_DemandOrder.Session=APOS_DMTotal.Session and APOS_DemandOrder.Firm=APOS_DMTotal.Firm INNER JOIN APOS_PurchaseMaster ON " +
                    "APOS_DemandOrder.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_DemandOrder.Location=APOS_PurchaseMaster.Location and APOS_DemandOrder.Firm=APOS_PurchaseMaster.Firm " +
                    "where APOS_DemandOrder.Location=@Location and APOS_DemandOrder.Reference_No=@Reference_No and APOS_DemandOrder.Session=@Session and APOS_DemandOrder.Firm=@Firm order by LEFT(APOS_DemandOrder.S_No,PATINDEX('%[0-9]%',APOS_DemandOrder.S_No)-1), CONVERT(INT,SUBSTRING(APOS_DemandOrder.S_No,PATINDEX('%[0-9]%',APOS_DemandOrder.S_No),LEN(APOS_DemandOrder.S_No)))";
                da = new SqlDataAdapter(qra, con);
                // Null filters become "", which matches no row, rather than a parameter without a
                // value; firm was already used unguarded in the first query, so it is non-null by
                // now.
                da.SelectCommand.Parameters.AddWithValue("@Location", loc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Reference_No", refno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                cr1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // Registered before the file is loaded, so the document is closed and disposed on
                // form close even when loading fails; each run of this handler adds one more
                // handler for its own document.
                this.FormClosed += (s, a) => { cr1.Close(); cr1.Dispose(); };
                // The two report files share the data table and the parameters set below; only the
                // layout differs.
                if(papersize=="A4")
                {
                    cr1.Load(@"C:\JALNOREX\PurchaseDemandReport.rpt");
                }
                else
                {
                    cr1.Load(@"C:\JALNOREX\PurchaseDemandThermalReport.rpt");
                }
                
                // Only FIRM, RPHEAD and SNO are set, so the report file must not need any other
                // parameter.
                cr1.SetDataSource(dt);
                cr1.SetParameterValue("FIRM", firm);
                cr1.SetParameterValue("RPHEAD", rphead);
                cr1.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = cr1;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Neither handler rethrows, so on failure the form stays open with an empty
                // viewer.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Fill opens a closed connection itself and closes it again; this keeps it closed
                // on every path, including after an exception.
                con.Close();
            }
        }

	}
}
