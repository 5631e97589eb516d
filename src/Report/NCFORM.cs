/*
 * Shows a Crystal Reports listing of NC records for one POS code, firm, session and date range,
 * optionally narrowed to one customer. A caller first passes the filters through NCDATA, which
 * stores them in fields. The Load handler then reads those fields, builds a footer line from the
 * admin office phone, runs one of two parameterized queries and binds the result to one of two
 * report files chosen by paper type. Each loaded report document is closed and disposed when the
 * form closes, and any exception is shown in a message box instead of a report.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
namespace POS.Report
{
    public partial class NCFORM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public NCFORM()
        {
            // CreateConnection runs before SqlCon is read, and only its connection string is
            // copied into a separate connection owned by this form.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// The "A4" default holds only until NCDATA runs, which overwrites it with the combo box
        /// text, even when that text is empty.
        /// </summary>
        private string papertype = "A4";
        string pos;
        string custcode;
        string frmdate;
        string todate;
        string firm;
        string session;
        string header;
        string sno="";
        /// <summary>
        /// Must be called before the form is shown, because NCDATA_Load reads only these fields.
        /// The text box and combo box are read once here, so later edits to those controls do not
        /// change the report.
        /// </summary>
        public void NCDATA(string poscode, TextBox ccode, string fdate, string tdate, ComboBox ptype, string fm, string ssn)
        {
            pos = poscode;
            custcode = ccode.Text;
            frmdate = fdate;
            todate = tdate;
            papertype = ptype.Text;
            firm = fm;
            session = ssn;
        }

        private void NCFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Looks up the office phone of the Admin user to build the SNO footer passed to
                // every report variant.
                string qry = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first matching row is used. A null column gives an empty ToString,
                    // so a null or blank phone leaves sno empty rather than falling back to the
                    // fixed text below.
                    sno = !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString()) ? "Developed by TELRONO-" + ds.Tables[0].Rows[0]["Office_PhoneNo"].ToString() : "";
                }
                else
                {
                    // Fixed footer used only when no Admin row exists at all.
                    sno = "Developed by TELRONO-5550100000";
                }
                // The date strings are placed in the header exactly as the caller passed them, not
                // reformatted.
                header = "NC FROM " + frmdate + " TO " + todate;
                // Ordinal, case-sensitive match: "A4" picks the A4 layout, while "a4", an empty
                // string or any other text picks the thermal layout.
                if (papertype.Equals("A4"))
                {
                    // A null or empty customer code means all customers for the POS code are
                    // listed.
                    if (string.IsNullOrEmpty(custcode))
                    {
                        // Both INNER JOINs drop any NC row without a purchase-master row for the
                        // same item, location and firm, or without a matching customer. BETWEEN
                        // includes both the start and end dates.
                        string qry1 = "select APOS_NC.Item_Code,APOS_NC.Item_Description,APOS_NC.Quantity,APOS_NC.NetAmount,APOS_NC.BWeightType,APOS_PurchaseMaster.UOM,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name from APOS_NC INNER JOIN APOS_PurchaseMaster ON APOS_NC.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_NC.Location=APOS_PurchaseMaster.Location and APOS_NC.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Customer ON APOS_NC.Cust_Code=APOS_Customer.Cust_Code where APOS_NC.POS_Code=@POS_Code and APOS_NC.Date between @FDATE and @TDATE and APOS_NC.Session=@Session and APOS_NC.Firm=@Firm ";
                        da = new SqlDataAdapter(qry1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        // Parsing uses the current culture; a string that cannot be parsed throws
                        // FormatException, which the general catch below reports before any report
                        // is loaded.
                        da.SelectCommand.Parameters.AddWithValue("@FDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TDATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument cryrpt = new ReportDocument();
                        // The viewer keeps using the document while the form is open, so it is
                        // released only on close. Only one branch runs per load, so one handler is
                        // attached.
                        this.FormClosed += (s, ev) => { cryrpt.Close(); cryrpt.Dispose(); };
                        cryrpt.Load(@"C:\JALNOREX\NCREPORT.rpt");
                        cryrpt.SetDataSource(dt);
                        // FIRM, HEADER and SNO must match the parameter names defined in the
                        // report file.
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("HEADER", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryrpt;
                    }
                    else
                    {
                        // Same query as the all-customer branch, with an extra Cust_Code filter.
                        string qry1 = "select APOS_NC.Item_Code,APOS_NC.Item_Description,APOS_NC.Quantity,APOS_NC.NetAmount,APOS_NC.BWeightType,APOS_PurchaseMaster.UOM,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name from APOS_NC INNER JOIN APOS_PurchaseMaster ON APOS_NC.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_NC.Location=APOS_PurchaseMaster.Location and APOS_NC.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Customer ON APOS_NC.Cust_Code=APOS_Customer.Cust_Code where APOS_NC.POS_Code=@POS_Code and APOS_NC.Cust_Code=@Cust_Code and APOS_NC.Date between @FDATE and @TDATE and APOS_NC.Session=@Session and APOS_NC.Firm=@Firm ";
                        da = new SqlDataAdapter(qry1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", custcode);
                        da.SelectCommand.Parameters.AddWithValue("@FDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TDATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryrpt = new ReportDocument();
                        this.FormClosed += (s, ev) => { cryrpt.Close(); cryrpt.Dispose(); };
                        cryrpt.Load(@"C:\JALNOREX\NCREPORT.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("HEADER", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryrpt;
                    }
                }
                else
                {

                    // Thermal branch: queries identical to the A4 branch, differing only in the
                    // report file loaded.
                    if (string.IsNullOrEmpty(custcode))
                    {
                        string qry1 = "select APOS_NC.Item_Code,APOS_NC.Item_Description,APOS_NC.Quantity,APOS_NC.NetAmount,APOS_NC.BWeightType,APOS_PurchaseMaster.UOM,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name from APOS_NC INNER JOIN APOS_PurchaseMaster ON APOS_NC.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_NC.Location=APOS_PurchaseMaster.Location and APOS_NC.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Customer ON APOS_NC.Cust_Code=APOS_Customer.Cust_Code where APOS_NC.POS_Code=@POS_Code and APOS_NC.Date between @FDATE and @TDATE and APOS_NC.Session=@Session and APOS_NC.Firm=@Firm ";
                        da = new SqlDataAdapter(qry1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@FDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TDATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument cryrpt = new ReportDocument();
                        this.FormClosed += (s, ev) => { cryrpt.Close(); cryrpt.Dispose(); };
                        // Thermal layout file, used for every paper type other than "A4".
                        cryrpt.Load(@"C:\JALNOREX\NCTHERMALREPORT.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("HEADER", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryrpt;
                    }
                    else
                    {
                        string qry1 = "select APOS_NC.Item_Code,APOS_NC.Item_Description,APOS_NC.Quantity,APOS_NC.NetAmount,APOS_NC.BWeightType,APOS_PurchaseMaster.UOM,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name from APOS_NC INNER JOIN APOS_PurchaseMaster ON APOS_NC.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_NC.Location=APOS_PurchaseMaster.Location and APOS_NC.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Customer ON APOS_NC.Cust_Code=APOS_Customer.Cust_Code where APOS_NC.POS_Code=@POS_Code and APOS_NC.Cust_Code=@Cust_Code and APOS_NC.Date between @FDATE and @TDATE and APOS_NC.Session=@Session and APOS_NC.Firm=@Firm ";
                        da = new SqlDataAdapter(qry1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", custcode);
                        da.SelectCommand.Parameters.AddWithValue("@FDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TDATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryrpt = new ReportDocument();
                        this.FormClosed += (s, ev) => { cryrpt.Close(); cryrpt.Dispose(); };
                        cryrpt.Load(@"C:\JALNOREX\NCTHERMALREPORT.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("HEADER", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryrpt;
                    }
                }
            }
            catch (SqlException ex)
            {
                // Database errors such as a failed connection or a bad column name end here,
                // leaving the viewer empty.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex1)
            {
                // Catches the remaining failures, including date parsing and report loading or
                // parameter errors.
                MessageBox.Show(ex1.Message);
            }
            finally
            {
                // Runs whichever branch ran or failed, so the form does not leave its own
                // connection open.
                con.Close();
            }
        }
    }
}
