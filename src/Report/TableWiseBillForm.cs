/*
 * Shows a Crystal report of non-cancelled bills that carry a table number, for one POS code,
 * session and firm between two dates, optionally limited to a range of table numbers. The caller
 * constructs the form, which prepares its connection, then calls DATA to copy the filter values
 * into fields before showing it. The Load handler reads those fields, fills a DataTable through a
 * parameterized query, and binds it with three report parameters to the viewer. TablePart and
 * TableRange build the SQL text for the table range, and closing the form releases the bound
 * report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class TableWiseBillForm : Form
    {
        /// <summary>
        /// Built in the constructor from the DataLAccess connection string; every query in Load
        /// runs on it, and the finally block closes it.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reassigned for each query; Fill opens the connection when it is closed and closes it
        /// again afterwards.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// Footer text passed as the SNO report parameter, set in Load from the admin row of
        /// PCS_INFO.
        /// </summary>
        string sno;
        /// <summary>
        /// Set by DATA and read by Load, so DATA must run before the form is shown.
        /// </summary>
        string header, fromtable, totable, fromdate, todate, poscode,session,firm;
        DataLAccess dlac = new DataLAccess();
        public TableWiseBillForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Copies the visible Text of the combo boxes, not their selected values, so a typed table
        /// number or POS code is used as is. fdate and tdate must parse with Convert.ToDateTime
        /// under the current culture, or Load shows the FormatException message.
        /// </summary>
        public void DATA(ComboBox frmtable, ComboBox ttable, string fdate, string tdate, ComboBox pcode, string ssn, string fm)
        {
            fromtable = frmtable.Text;
            totable = ttable.Text;
            fromdate = fdate;
            todate = tdate;
            poscode = pcode.Text;
            session = ssn;
            firm = fm;
        }

        private void TableWiseBillForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first admin row counts. An empty phone number leaves sno empty, while
                // no admin row gives a fixed default footer.
                string s1 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s1, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = String.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-0000000000";
                }
                // The header shows the date strings exactly as passed, before they are parsed.
                header = "TABLE WISE BILL DETAIL FROM " + fromdate + " TO " + todate;
                // A blank at either end drops the range and lists every bill whose table number is
                // neither NULL nor empty.
                if (string.IsNullOrEmpty(fromtable)||string.IsNullOrEmpty(totable))
                {
                    // Tables sort by letter part, then numeric value, so T2 comes before T10. Bill
                    // numbers sort the same way after their Prefix is blanked with spaces, so
                    // digits inside the prefix are skipped. For Bill_No "A1B23" with Prefix "A1B",
                    // the first digit is found at position 4, giving "A1B" and 23.
                    string s = "select APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.BTableNo,APOS_BillPrint.BTableType,APOS_BillPrint.BFloor,APOS_Customer.Cust_Name from APOS_BillPrint INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.POS_Code=@POS_Code and (APOS_BillPrint.BTableNo is NOT NULL and APOS_BillPrint.BTableNo<>'') and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.Date between @FROMDATE and @TODATE and APOS_BillPrint.Session=@Session and APOS_Billprint.Firm=@Firm Order by LEFT(APOS_BillPrint.BTableNo,PATINDEX('%[0-9]%',APOS_BillPrint.BTableNo)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.BTableNo,PATINDEX('%[0-9]%',APOS_BillPrint.BTableNo),LEN(APOS_BillPrint.BTableNo))),LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                    // Both dates pass as DateTime values, and BETWEEN includes both ends.
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // With no rows, no report is loaded and the viewer stays blank without a
                    // message.
                    if (dt.Rows.Count > 0)
                    {
                        ReportDocument cryRpt = new ReportDocument();
                        // The report's fields must match the selected column names, and it must
                        // declare the FIRM, HEADER and SNO parameters set below.
                        cryRpt.Load(@"C:\JALNOREX\TableWiseBillReport.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("HEADER", header);
                        cryRpt.SetParameterValue("SNO", sno);
                        // The viewer now holds the report, which OnFormClosed closes and disposes.
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else
                {
                    // The table range compares the letter part, then the number part, as the
                    // sorting does, so "T1" to "T10" holds "T2" but not "T100".
                    string s = "select APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.BTableNo,APOS_BillPrint.BTableType,APOS_BillPrint.BFloor,APOS_Customer.Cust_Name from APOS_BillPrint INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.POS_Code=@POS_Code and " + TableRange() + " and APOS_BillPrint.Bill_Status<>@Bill_Status  and APOS_BillPrint.Date between @FROMDATE and @TODATE and APOS_BillPrint.Session=@Session and APOS_Billprint.Firm=@Firm Order by LEFT(APOS_BillPrint.BTableNo,PATINDEX('%[0-9]%',APOS_BillPrint.BTableNo)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.BTableNo,PATINDEX('%[0-9]%',APOS_BillPrint.BTableNo),LEN(APOS_BillPrint.BTableNo))), LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))";
                    // Same query with the TableRange text spliced in. That text refers to
                    // @FROMTABLE and @TOTABLE, so both parameters must be added here.
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FROMTABLE", fromtable);
                    da.SelectCommand.Parameters.AddWithValue("@TOTABLE", totable);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\JALNOREX\TableWiseBillReport.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("HEADER", header);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }

            }
             
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close on an already closed connection does nothing, so this holds after Fill has
                // closed it or when an error came before any query.
                con.Close();
            }
        }

        /// <summary>
        /// The letter part or the number part of a table number. The '0' appended for PATINDEX gives
        /// a table number without a digit its whole text as the letter part and 0 as the number.
        /// </summary>
        private static string TablePart(string no, bool number)
        {
            // For "T12", PATINDEX on "T120" gives 2, so the letter part is LEFT("T12",1) = "T" and
            // the number is CONVERT(INT,"12") = 12. Every character after the first digit must be
            // a digit, or the conversion raises an SQL error that Load shows.
            string pos = "PATINDEX('%[0-9]%'," + no + "+'0')";
            return number ? "CONVERT(INT,SUBSTRING(" + no + "," + pos + ",LEN(" + no + ")))" : "LEFT(" + no + "," + pos + "-1)";
        }

        private static string TableRange()
        {
            string l = TablePart("APOS_BillPrint.BTableNo", false), n = TablePart("APOS_BillPrint.BTableNo", true);
            return "(" + l + ">" + TablePart("@FROMTABLE", false) + " or (" + l + "=" + TablePart("@FROMTABLE", false) + " and " + n + ">=" + TablePart("@FROMTABLE", true) + ")) and " +
                   "(" + l + "<" + TablePart("@TOTABLE", false) + " or (" + l + "=" + TablePart("@TOTABLE", false) + " and " + n + "<=" + TablePart("@TOTABLE", true) + "))";
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The viewer's source is cleared before the report is closed and disposed, releasing
            // what Load loaded. When the query returned no rows there is no report, and this step
            // is skipped.
            ReportDocument rpt = crystalReportViewer1.ReportSource as ReportDocument;
            if (rpt != null)
            {
                crystalReportViewer1.ReportSource = null;
                rpt.Close();
                rpt.Dispose();
            }
            base.OnFormClosed(e);
        }
    }
}
