/*
 * Shows a purchase entry register for one location, session and firm over a date range in a
 * Crystal Reports viewer. A caller passes the filters through TXTDATA before the form is shown.
 * When the form loads, its Load handler runs up to three lookup queries on the form's own
 * connection to build the header and footer texts, then the main query. It hands the resulting
 * table and four text parameters to a report file read from disk. The report document stays the
 * viewer's source until the form closes, when the handler set in the constructor closes and
 * disposes it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;

namespace POS.Report
{
    public partial class PurEntryRegForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// location, FDate and TDate are set only by TXTDATA; sno is built during Load from the
        /// admin phone lookup.
        /// </summary>
        string location, FDate, TDate, sno;
        /// <summary>
        /// session and firm come from TXTDATA; active, rphead and header are computed during Load,
        /// and rphead and header become report parameters.
        /// </summary>
        string session, firm, active, rphead, header;
        public PurEntryRegForm()
        {
            dlac.CreateConnection();
            // CreateConnection must run first so that SqlCon holds the connection string copied
            // here into this form's own connection.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // ReportSource is read at close time, so this releases whatever report Load attached;
            // if Load failed before attaching one, the cast yields null and nothing is released.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }

        /// <summary>
        /// Must be called before the form is shown, because Load reads these fields; fdate and
        /// tdate are expected as dd/mm/yyyy text, since the query converts them with style 103.
        /// </summary>
        public void TXTDATA(string llocation, string fdate, string tdate, string ssn, string fm)
        {
            location = llocation;
            FDate = fdate;
            TDate = tdate;
            session = ssn;
            firm = fm;
        }

        private void PurEntryRegForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Quotes are doubled so a firm name such as A'B stays one SQL literal; a null firm
                // makes Replace throw, and the general catch below shows the message and skips the
                // rest.
                string qa = "select Active from APOS_ARAttributes where Firm='" + firm.Replace("'", "''") + "' and Attributes='Purchase Entry'";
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
                    // When the admin row exists but its phone is null or empty, the footer is
                    // empty; otherwise it is the fixed prefix plus the stored number. Only a
                    // missing admin row gives the built-in text.
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100199";
                }
                // Uses the raw FDate and TDate strings, so the title shows the dates exactly as
                // the caller passed them.
                header = "PURCHASE ENTRY REPORT FROM " + FDate + " TO " + TDate;
                // Style 103 reads the date strings as dd/mm/yyyy, and BETWEEN includes both end
                // dates.
                qra = "select [S_No] ,[Location] ,[Pur_EntryNo] ,[Reference_No] ,[Date] ,[Expiry_Date] ,[Free_Qty] ,[Batch_No] ,[Item_Code] " +
                    ",[Item_Description] ,[UOM] ,[Rate] ,[Quantity] ,[Amount] ,[Tax] ,[Supplier_Code] ,[Supplier_Name] ,[Employee_Code] ,[Employee_Name] ,[Cal_Vat] ,[Cal_Amt] ,[Pur_Cost] " +
                    ",[Tax_Amt] ,[DiscPer] ,[DiscAmt],[NonTax_Amt] ,[Firm] ,[Session] ,[VT] ,[VT_Value] ,[ST] ,[ST_Value] ,[MRP] ,[Pur_Deal],[Scheme] ,[Rate_F] ,[Rate_S],[Rate_T],[CessPer] ,[CessAmt]" +
                    " ,[Sett_Mode] " +
                    "  FROM APOS_PurchaseEntry " +
                    "where Location=@Location and Date between Convert(DateTime,@FDate,103) and Convert(DateTime,@TDate,103) and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(qra, con);
                // Null filters become "", which matches no row, rather than a parameter without a
                // value; firm needs no substitute because a null firm already failed at the first
                // query.
                da.SelectCommand.Parameters.AddWithValue("@Location", location ?? "");
                da.SelectCommand.Parameters.AddWithValue("@FDate", FDate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@TDate", TDate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                cr1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // If the file is missing or unreadable, Load throws, the general catch shows the
                // message, and the viewer stays empty.
                cr1.Load(@"C:\JALNOREX\PurEntryRegRpt.rpt");
                cr1.SetDataSource(dt);
                // These names must match the parameters defined in the report file.
                cr1.SetParameterValue("SNO", sno);
                cr1.SetParameterValue("FIRM", firm);
                cr1.SetParameterValue("RPHEAD", rphead);
                cr1.SetParameterValue("HEADER", header);
                crystalReportViewer1.ReportSource = cr1;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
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
