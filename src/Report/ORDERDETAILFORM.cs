/*
 * Shows an order-detail report for one POS code, session, firm and date range in a Crystal Reports
 * viewer. A caller creates the form, passes the filters through DATA, and then shows it. The Load
 * handler runs one parameterised join over the order print, booking and customer tables and fills
 * a DataTable. It binds that table to the report file, together with the firm and a title built
 * from the two dates. Errors from the query or the report engine are shown in a message box and
 * leave the viewer empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class ORDERDETAILFORM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        public ORDERDETAILFORM()
        {
            dlac.CreateConnection();
            // The form uses its own SqlConnection, built from the connection string that
            // dlac.SqlCon holds after CreateConnection has been called on it.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// These fields stay null until DATA is called, and the Load handler reads them, so DATA
        /// has to run before the form is shown.
        /// </summary>
        String poscode, frmdt, todt, firm, session, header;
        public void DATA(String pcode, String fdt, String tdt, String fm, String ssn)
        {
            this.poscode = pcode;
            this.frmdt = fdt;
            this.todt = tdt;
            this.firm = fm;
            this.session = ssn;
        }
        private void ORDERDETAILFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // For example, frmdt "A" and todt "B" give the title "ORDER DETAIL FROM A TO B",
                // which is passed to the report's HEADER parameter.
                header = "ORDER DETAIL FROM "+frmdt+" TO "+todt;
                // Each join matches on order number, POS code, session and firm together, so an
                // order with the same number in another session or firm is not mixed in; BETWEEN
                // includes both end dates.
                String a = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description," +
                " APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount,"+
                " APOS_CustOrder.Cust_Name,  APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, "+
                " APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount,"+
                " APOS_OrderBooking.Item_Rate, APOS_OrderPrint.Order_Status, APOS_OrderPrint.Date "+
                " FROM APOS_OrderPrint INNER JOIN APOS_OrderBooking "+
                " ON APOS_OrderPrint.Order_No = APOS_OrderBooking.Order_No and APOS_OrderPrint.POS_Code=APOS_OrderBooking.POS_Code and APOS_OrderPrint.Session=APOS_OrderBooking.Session and APOS_OrderPrint.Firm=APOS_OrderBooking.Firm "+
                " INNER JOIN APOS_CustOrder ON APOS_OrderPrint.Order_No = APOS_CustOrder.Order_No and APOS_OrderPrint.Session=APOS_CustOrder.Session and APOS_OrderPrint.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderPrint.Firm=APOS_CustOrder.Firm"+
                " where APOS_OrderPrint.POS_Code=@POS_Code and APOS_OrderPrint.Date between @FRMDT and @TODT and APOS_OrderPrint.Session=@Session and APOS_OrderPrint.Firm=@Firm";
                da = new SqlDataAdapter(a, con);
                // A null filter is sent as an empty string rather than as DBNull, so the command
                // still has a value for every parameter.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@FRMDT", frmdt ?? "");
                da.SelectCommand.Parameters.AddWithValue("@TODT", todt ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm.Replace("'", "'"));
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument cryrpt = new ReportDocument();
                // The handler is registered before the report file is loaded, so the document is
                // closed and disposed when the form closes even if loading or binding throws
                // afterwards.
                this.FormClosed += (s, ev) => { cryrpt.Close(); cryrpt.Dispose(); };
                cryrpt.Load("C:\\JALNOREX\\ORDERDETAIL.rpt");
                cryrpt.SetDataSource(dt);
                cryrpt.SetParameterValue("FIRM", firm);
                cryrpt.SetParameterValue("HEADER", header);
                this.crystalReportViewer1.ReportSource = cryrpt;
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Fill opens a closed connection itself and closes it again, so this Close only
                // matters if the connection was left open.
                con.Close();
            }
        }
    }
}
