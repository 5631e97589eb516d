/*
 * Shows a sale report by order type for one POS code, session, firm and date range, in a detailed
 * or a summary layout. DATAOTYPE copies the filters into fields, including the current text of two
 * combo boxes. The Load handler first looks up whether a custom report header is active for the
 * POS code, then fetches that header and an admin phone line. Finally it queries bill rows and
 * binds them to one of two report files. An empty order type means all order types; otherwise rows
 * are limited to that type. The report document in use is held in report so that the FormClosed
 * handler can release it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public partial class ORDERTYPESALEFORM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        String rbtntype, poscode, ordertype, fromdate, todate, session, firm, active, rphead, sno, header;
        /// <summary>
        /// Keeps the document shown in the viewer so it can be closed and disposed when the form
        /// closes; it stays null if Load fails before a branch creates one.
        /// </summary>
        ReportDocument report;
        public ORDERTYPESALEFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // The null check is needed because the report is only created at the end of Load and
            // may never exist; setting it back to null prevents a second close.
            this.FormClosed += (s, ev) => { if (report != null) { report.Close(); report.Dispose(); report = null; } };
        }
        /// <summary>
        /// The combo box texts are read at call time, so later changes to the boxes do not affect
        /// the report; rtype is compared against "DETAILED", and any other value selects the
        /// summary layout.
        /// </summary>
        public void DATAOTYPE(String rtype,ComboBox pos,ComboBox otype, String dtfrm,String dtto,String ssn,String fm)
        {
            this.rbtntype = rtype;
            this.poscode = pos.Text;
            this.ordertype = otype.Text;
            this.fromdate = dtfrm;
            this.todate = dtto;
            this.session = ssn;
            this.firm = fm;
        }
        private void ORDERTYPESALEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                String a = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='OrderType Sale'";
                da = new SqlDataAdapter(a, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                ds = new DataSet();
                da.Fill(ds);
                // Only the first row is used; when the POS code has no row, the custom header
                // counts as switched off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.active = "False";
                }
                // Only the exact text "True" loads the custom header; every other value, and every
                // missing header row, leaves rphead empty.
                if (active == "True")
                {
                    String rp = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(rp, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        this.rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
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
                // The phone line comes from the first admin row: an empty phone gives an empty
                // SNO, while a missing row gives a fixed fallback line.
                String sq = "select Office_PhoneNo from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sq, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }
                // IsNullOrEmpty covers both a null field and an empty combo box text, and either
                // one means no order-type filter.
                if (string.IsNullOrEmpty(ordertype))
                {
                    header = "ORDER TYPE SALE FROM " + fromdate + " TO " + todate;
                    if (rbtntype == "DETAILED")
                    {
                        String dtd = "select Amount,Date,Bill_No,BPOrderType from APOS_BillPrint where Date between @FRMDT and @TODT and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(dtd, con);
                        // Convert.ToDateTime parses the strings with the current culture; text it
                        // cannot parse throws a FormatException, which the general handler below
                        // shows. A date without a time parses to midnight, so BETWEEN then leaves
                        // out rows stamped later on the TODT day.
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Assigning to report as well as to the local variable lets the FormClosed
                        // handler release this document.
                        ReportDocument cryrpt = report = new ReportDocument();
                        cryrpt.Load("C:\\JALNOREX\\ORDERTYPESALEDETAILED.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("HEADER", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        this.crystalReportViewer1.ReportSource = cryrpt;
                    }
                    else
                    {
                        // This query is the same as the one in the detailed branch; only the
                        // report file that lays out the rows differs.
                        String dts = "select Amount,Date,Bill_No,BPOrderType from APOS_BillPrint where Date between @FRMDT and @TODT and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(dts, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryrpt = report = new ReportDocument();
                        cryrpt.Load("C:\\JALNOREX\\ORDERTYPESALESUMMARY.rpt");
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
                    // For example, order type "X" gives "ORDER TYPE (X) SALE FROM " followed by
                    // the raw fromdate, " TO " and the raw todate strings passed to DATAOTYPE.
                    header = "ORDER TYPE (" + ordertype + ") SALE FROM " + fromdate + " TO " + todate;
                    if (rbtntype == "DETAILED")
                    {
                        // This is the unfiltered query plus an exact match of BPOrderType against
                        // the combo box text.
                        String dtp = "select Amount,Date,Bill_No,BPOrderType from APOS_BillPrint where BPOrderType=@BPOrderType and Date between @FRMDT and @TODT and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(dtp, con);
                        da.SelectCommand.Parameters.AddWithValue("@BPOrderType", ordertype);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryrpt = report = new ReportDocument();
                        cryrpt.Load("C:\\JALNOREX\\ORDERTYPESALEDETAILED.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("HEADER", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        this.crystalReportViewer1.ReportSource = cryrpt;
                    }
                    else
                    {
                        // Summary layout for one order type, using the same rows as the detailed
                        // branch above.
                        String dtg = "select Amount,Date,Bill_No,BPOrderType from APOS_BillPrint where BPOrderType=@BPOrderType and Date between @FRMDT and @TODT and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(dtg, con);
                        da.SelectCommand.Parameters.AddWithValue("@BPOrderType", ordertype);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryrpt = report = new ReportDocument();
                        cryrpt.Load("C:\\JALNOREX\\ORDERTYPESALESUMMARY.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("HEADER", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        this.crystalReportViewer1.ReportSource = cryrpt;
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // SQL errors and all other errors, such as a missing report file or an unparsable
                // date, end in a message box and leave the viewer without a report.
                MessageBox.Show(sqlex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Fill opens and closes the connection itself when it starts closed, so this Close
                // only acts on a connection that was left open.
                con.Close();
            }

        }
    }
}
