/*
 * Shows non-canceled purchase returns for one POS code, firm, session and date range as a Crystal
 * report. DATA stores the filters and must be called before the form is shown, because the Load
 * handler reads them. Load first gathers the company print text and an optional firm report
 * header, then runs the return query and binds the rows and four parameters to the report. The
 * FormClosed handler set in the constructor closes and disposes that report.
 */
#region NameSpaces

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
#endregion
namespace POS.Report
{
    public partial class PURCHASERETURNFORM : Form
    {
        DataLAccess dlac = new DataLAccess();
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        private DataSet dsRPTPATH;
        /// <summary>
        /// Public, so a caller can also set these directly instead of through DATA.
        /// </summary>
        public string location;
        public string fromdt;
        public string todt;
        public string refno;
        public string session;
        public string firm;
        public string active;
        public string rphead;
        public string sno;
        public string header;
        public string reportpath = "";
        public PURCHASERETURNFORM()
        {

            // CreateConnection must run first so that SqlCon holds the connection string copied
            // into con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Releases the report when the form closes; nothing happens if Load failed before
            // setting one.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }
        /// <summary>
        /// Only stores the filters; the dates stay strings and are parsed in Load.
        /// </summary>
        public void DATA(string loc, string fdt, string tdt, string ssn, string fm)
        {
            location = loc;
            fromdt = fdt;
            todt = tdt;
            session = ssn;
            firm = fm;

        }
        /// <summary>
        /// The report is built even when no row matches, so the viewer shows an empty report rather
        /// than nothing.
        /// </summary>
        private void PURCHASERETURNFORM_Load(object sender, EventArgs e)
        {
            try
            {
                //COMPANY                                           
                string siik = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(siik, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Northwind Soft-5550100";
                }
                reportpath = "C:\\JALNOREX\\";
                //REPORT HEADER
                string b = "select Active from APOS_ARAttributes where FIRM=@Firm and Attributes='Return Report'";
                da = new SqlDataAdapter(b, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // Without a Return Report attribute row for the firm, the report header is treated
                // as switched off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Compares the text form of Active with exactly True; any other value leaves the
                // report header empty.
                if (active == "True")
                {
                    string f = "select Report_Header from APOS_AllHeader where FIRM=@Firm";
                    da = new SqlDataAdapter(f, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Only the first header row for the firm is used.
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
                // Built from the date strings exactly as passed to DATA, not from the parsed
                // dates.
                header = "PURCHASE RETURN FROM " + fromdt + " TO " + todt;
                
                //FULL
                    string n = "select " +
                    "APOS_Return.S_No," +
                    "APOS_Return.POS_Code," +
                    "APOS_Return.Reference_No," +
                    "APOS_Return.Date," +
                    "APOS_Return.Supplier_Code," +
                    "APOS_Return.Supplier_Name," +
                    "APOS_Return.Remark," +
                    "APOS_Return.Item_Code," +
                    "APOS_Return.Item_Description," +
                    "APOS_Return.Unit," +
                    "APOS_Return.Rate," +
                    "APOS_Return.Quantity," +
                    "APOS_Return.Amount," +
                    "APOS_Return.Tax," +
                    "APOS_Return.Cal_Vat," +
                    "APOS_Return.Cal_Amt," +
                    "APOS_Return.Pur_Cost," +
                    "APOS_Return.Tax_Amt," +
                    "APOS_Return.DiscPer," +
                    "APOS_Return.DiscAmt," +
                    "APOS_Return.NonTax_Amt," +
                    "APOS_Return.Firm," +
                    "APOS_Return.Session," +
                    "APOS_Return.VT," +
                    "APOS_Return.VT_Value," +
                    "APOS_Return.ST," +
                    "APOS_Return.ST_Value," +
                    "APOS_Return.MRP," +
                    "APOS_Return.CessPer," +
                    "APOS_Return.CessAmt," +
                    "APOS_Supplier_Master.Supplier_Name as Expr1," +
                    "APOS_Supplier_Master.Designation," +
                    "APOS_Supplier_Master.Address," +
                    "APOS_Supplier_Master.CityName," +
                    "APOS_Supplier_Master.StateName," +
                    "APOS_Supplier_Master.CountryName," +
                    "APOS_Supplier_Master.PinCode," +
                    "APOS_Supplier_Master.PhoneNo," +
                    "APOS_Supplier_Master.MobileNo," +
                    "APOS_Supplier_Master.Fax," +
                    "APOS_Supplier_Master.EmailId," +
                    "APOS_Supplier_Master.LST_No," +
                    "APOS_Supplier_Master.LST_Date " +
                    "from APOS_Return " +
                    "INNER JOIN APOS_Supplier_Master " +
                    "ON APOS_Return.Supplier_Code=APOS_Supplier_Master.Supplier_Code " +
                    "where APOS_Return.POS_Code=@POS_Code and APOS_Return.Date between @FRMDATE and @TODATE and APOS_Return.RISTATUS<>'Canceled' and APOS_Return.Session=@Session and APOS_Return.Firm=@Firm " +
                    "order by LEFT(APOS_Return.Reference_No,PATINDEX('%[0-9]%',APOS_Return.Reference_No)-1), CONVERT(INT,SUBSTRING(APOS_Return.Reference_No,PATINDEX('%[0-9]%',APOS_Return.Reference_No),LEN(APOS_Return.Reference_No)))";
                    // Returns whose RISTATUS is Canceled are left out. Each line is inner-joined
                    // to its supplier, so a line whose supplier code has no master row drops out.
                    // Rows sort by the letters before the first digit of Reference_No, then by the
                    // digits as an integer; no prefix is blanked here.
                    da = new SqlDataAdapter(n, con);
                    // The ?? operator sends an empty string instead of null, because a parameter
                    // whose value is null counts as not supplied and the query would fail.
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", location ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(fromdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(reportpath + "PurchaseReturnReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("RPHeader", rphead);
                    cryRpt.SetParameterValue("Header", header);
                    cryRpt.SetParameterValue("SNO", sno);
                    // The report stays open until FormClosed releases it.
                    crystalReportViewer1.ReportSource = cryRpt;
                
            }
            catch (SqlException ex)
            {
                // SQL errors, such as a Reference_No whose text after the first digit is not all
                // digits, are shown, and the viewer stays empty.
                MessageBox.Show(ex.Message.ToString());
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

        /// <summary>
        /// KeyPreview, set in the designer, routes Escape here before the viewer sees it; the form
        /// closes only after OK is chosen.
        /// </summary>
        private void PURCHASERETURNFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

    }
}
