/*
 * Builds and shows a transfer issue report. The caller first passes the selection through RDATA.
 * Showing the form then fires the Load handler, which runs parameterized queries on one
 * connection, gathers header texts and the issue lines, and binds them to a Crystal Reports layout
 * in the viewer. The public fields are the state shared between the two methods, so RDATA has to
 * run before the form loads. The loaded ReportDocument becomes the viewer's source, and the form's
 * Dispose closes and disposes it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class TransferIssueForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        public string referenceno, location, session, firm, active, rphead, sno, frmloc, toloc, sfrmloc, stoloc, papersize;

        public TransferIssueForm()
        {
            // CreateConnection runs before SqlCon is read, so the connection string copied into
            // con is available.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Takes only each combo box's Text at the moment of the call, so later changes to those
        /// controls do not reach the report.
        /// </summary>
        public void RDATA(string refno, ComboBox cmbloc, string ssn, string fm, ComboBox psize)
        {
            referenceno = refno;
            location = cmbloc.Text;
            session = ssn;
            firm = fm;
            papersize = psize.Text;
        }
        /// <summary>
        /// The firm value is dereferenced by the first query, so a null firm throws here and the
        /// error is shown as a message.
        /// </summary>
        private void TransferIssueForm_Load(object sender, EventArgs e)
        {
            try
            {
                string sqry = "select Active from APOS_ARAttributes where FIRM=@Firm and Attributes='Transfer Issue'";
                da = new SqlDataAdapter(sqry, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm.Replace("'", "''").Replace("''", "'"));
                ds = new DataSet();
                da.Fill(ds);
                // With no attribute row for the firm, the flag falls back to "False", and the
                // report header stays empty.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // This is a string comparison, so the header is fetched only when the stored value
                // renders exactly as "True".
                if (active == "True")
                {
                    string sqlr = "select Report_Header from APOS_AllHeader where FIRM=@Firm";
                    da = new SqlDataAdapter(sqlr, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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
                string sqls = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sqls, con);
                ds = new DataSet();
                da.Fill(ds);
                // An admin row with an empty phone gives an empty footer, while a missing admin
                // row gives the fixed text below.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = String.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString() + "";
                }
                else
                {
                    sno = "Developed by TELRONO-5550100123";
                }
                string qry = "SELECT  APOS_Transfer_Issue.Location, APOS_Transfer_Issue.Turn_UOM, APOS_Transfer_Issue.Reference_No, APOS_Transfer_Issue.Date, APOS_Transfer_Issue.Item_Code, APOS_Transfer_Issue.Item_Description, APOS_Transfer_Issue.UOM, APOS_Transfer_Issue.Rate, APOS_Transfer_Issue.Quantity, APOS_Transfer_Issue.Tax_Code,APOS_Transfer_Issue.Amount,APOS_Transfer_Issue.Cal_Vat,APOS_Transfer_Issue.Cal_Amt,APOS_Transfer_Issue.Item_Remark,APOS_Transfer_Issue.Pur_Cost,APOS_Transfer_Issue.Tax_Amt,APOS_Transfer_Issue.NonTax_Amt,APOS_Transfer_Issue.DiscPer,APOS_Transfer_Issue.DiscAmt,APOS_Transfer_Issue.Firm,APOS_Transfer_Issue.Session,APOS_Transfer_Issue.VT,APOS_Transfer_Issue.VT_Value,APOS_Transfer_Issue.ST,APOS_Transfer_Issue.ST_Value,APOS_Transfer_Issue.CessPer,APOS_Transfer_Issue.CessAmt,APOS_Transfer_Issue.MRP,APOS_PurchaseMaster.HSN FROM  APOS_Transfer_Issue INNER JOIN APOS_PurchaseMaster on APOS_Transfer_Issue.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Transfer_Issue.Location=APOS_PurchaseMaster.Location and APOS_Transfer_Issue.Firm=APOS_PurchaseMaster.Firm where APOS_Transfer_Issue.Reference_No=@ReferenceNo and APOS_Transfer_Issue.Location=@Location and APOS_Transfer_Issue.Session=@Session and APOS_Transfer_Issue.Firm=@Firm";
                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@ReferenceNo", referenceno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Location", location ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                DataSet dsub = new DataSet();
                // Each Fill runs the query again. The DataTable feeds the main report, and the
                // DataSet copy feeds the subreport.
                da.Fill(dt);
                da.Fill(dsub);

                // If the query returns no rows, Rows[0] throws, the generic catch shows the
                // message, and the viewer stays empty. The destination value is read from the
                // Turn_UOM column.
                frmloc = dt.Rows[0]["Location"].ToString();

                toloc = dt.Rows[0]["Turn_UOM"].ToString();

                // Each location's display header is looked up separately. A location with no row
                // yields an empty header string.
                string qrs = "select LocHeader from APOS_DefaultLocation where Location=@Location";
                da = new SqlDataAdapter(qrs, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", frmloc);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sfrmloc = ds.Tables[0].Rows[0]["LocHeader"].ToString();
                }
                else
                {
                    sfrmloc = "";
                }
                string qts = "select LocHeader from APOS_DefaultLocation where Location=@Location";
                da = new SqlDataAdapter(qts, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", toloc);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    stoloc = ds.Tables[0].Rows[0]["LocHeader"].ToString();
                }
                else
                {
                    stoloc = "";
                }

                ReportDocument rd = new ReportDocument();

                // Only the exact value "A4" selects the A4 layout. Any other value, including an
                // empty one, loads the thermal layout.
                if (papersize == "A4")
                {
                    rd.Load(@"C:\JALNOREX\TransferIssueReport.rpt");
                }
                else
                {
                    rd.Load(@"C:\JALNOREX\TransferIssueReportThermal.rpt");
                }

                // The layout needs at least one subreport, or this index throws and the failure is
                // reported through the catch.
                rd.Subreports[0].SetDataSource(dsub.Tables[0]);
                rd.SetDataSource(dt);

                // These names have to match the parameter fields defined in both layouts, or
                // SetParameterValue fails.
                rd.SetParameterValue("FIRM", firm);
                rd.SetParameterValue("RPHEAD", rphead);
                rd.SetParameterValue("SNO", sno);
                rd.SetParameterValue("FRMLOCA", sfrmloc);
                rd.SetParameterValue("TOLOCA", stoloc);

                // From here the viewer owns the document, and the form's Dispose closes and
                // disposes it.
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
                // This runs after success and after either caught error, so the shared connection
                // ends closed whatever the outcome.
                con.Close();
            }

        }
    }
}
