/*
 * Shows one of several customer and loyalty-point Crystal Reports in a docked viewer, choosing the
 * report file and its SQL filters from state set before the form loads. A caller first passes its
 * selections through CRFDATA (plain customer lists) or CLRDATA (point activity filtered by dates,
 * firm, member type, customer code or card range), and these methods only copy values into fields.
 * When Load fires, CustomerReportForm_Load reads a phone number for a footer string, runs one
 * parameterized query on the shared connection, binds the rows to a report file loaded from disk
 * and makes it the viewer's source. Closing the form closes and disposes whichever report document
 * the viewer holds at that moment.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class CustomerReportForm : Form
    {
        /// <summary>
        /// Every adapter in the Load handler runs on this one connection, built from dlac's
        /// connection string. The finally block closes it, so no open connection outlives a load,
        /// whether the load succeeds or fails.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Created with the form. The constructor calls CreateConnection on it before reading
        /// SqlCon, so SqlCon is expected to be ready only after that call.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Reassigned for each query. It holds no state between queries except the connection it
        /// points at.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Receives the rows of the report query. The same table object is then handed to the
        /// report document by SetDataSource.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Used only for the phone-number lookup. That result is read back by the table name
        /// "PCS_INFO", which is given to Fill.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// gettext picks the report: "CRF" and "CPR" choose customer lists, and any other value
        /// falls through to the point-activity reports. The cmb* fields, fromdate and todate act as
        /// filters, where an empty string means "no filter" for the combo values. sno and header
        /// start empty and are worked out in the Load handler. Of this group, only sno and header
        /// have initializers, so the other strings stay null until CRFDATA or CLRDATA assigns them.
        /// </summary>
        string gettext,cmbctype,cmbcustcode,cmbfcardno,cmbtcardno,fromdate,todate,firm,session,sno = "",header = "";
        /// <summary>
        /// Checked states copied from the caller's radio buttons. detail/summary choose the report
        /// layout, and customer/card choose whether the filter is a customer code or a card-number
        /// range.
        /// </summary>
        bool rbtndetail, rbtnsummary, rbtncustomer, rbtncard;
        /// <summary>
        /// The connection must be set up before InitializeComponent, and the close handler is wired
        /// after it. This order is needed because the handler reads crystalReportViewer1, which
        /// exists only once InitializeComponent has run.
        /// </summary>
        public CustomerReportForm()
        {
            // Must run before the next line, which reads dlac.SqlCon to copy its connection
            // string.
            dlac.CreateConnection();
            // A separate SqlConnection object is created from the copied string. Opening or
            // closing con therefore does not touch dlac.SqlCon.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // On close, the viewer's current source is cast to ReportDocument. If the cast gives
            // null (nothing was loaded, or Load failed before setting a source), the handler does
            // nothing. Otherwise the document is closed and then disposed, which releases the
            // report the viewer was showing.
            FormClosed += (s, ev) => { CrystalDecisions.CrystalReports.Engine.ReportDocument rd = crystalReportViewer1.ReportSource as CrystalDecisions.CrystalReports.Engine.ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }
        /// <summary>
        /// Setter used for the customer-list reports ("CRF" and "CPR"). It fills only gettext, firm
        /// and session. For those two reports, fine for the Load handler to leave the date, flag
        /// and combo fields at their defaults, because it does not read them.
        /// </summary>
        public void CRFDATA(string gettxt,string fm, string ssn)
        {
            // Must be set before the form is shown. The Load handler calls gettext.Equals, and a
            // null here raises an exception that the general catch turns into a message box,
            // leaving the viewer empty.
            gettext = gettxt;
            firm = fm;
            session = ssn;
        }
        /// <summary>
        /// Setter for the point-activity reports. It reads each control's Checked or Text value at
        /// the moment of the call and stores copies. Changes the user makes to those controls
        /// afterwards do not affect a form that was already filled. Calling it after the form has
        /// loaded has no effect on the displayed report, because the query runs only in Load.
        /// </summary>
        public void CLRDATA(string gettxt, RadioButton detail, RadioButton summary, ComboBox ctype, RadioButton customer,RadioButton tcard,
            ComboBox custcode,ComboBox fcardno,ComboBox tcardno,string fdt,string tdt,string fm, string ssn) {
            gettext = gettxt;
            // detail and summary are tested independently in Load. If both were true, the summary
            // report would be assigned to the viewer last and would be the one shown.
            rbtndetail = detail.Checked;
            rbtnsummary = summary.Checked;
            // Trimmed, so a combo holding only spaces counts as empty. Empty means the SQL omits
            // the Member_Type condition.
            cmbctype = ctype.Text.Trim();
            // customer and card are also separate if-tests in Load. If neither is checked, no
            // query runs and the viewer stays blank.
            rbtncustomer = customer.Checked;
            rbtncard = tcard.Checked;
            // An empty customer code selects every customer. A non-empty one adds an exact
            // Cust_Code match.
            cmbcustcode = custcode.Text.Trim();
            // The card range applies only when both ends are non-empty. If either is empty, every
            // card is included, so leaving one end blank does not give an open-ended range.
            cmbfcardno = fcardno.Text.Trim();
            cmbtcardno = tcardno.Text.Trim();
            // Kept as raw strings. They are parsed later with Convert.ToDateTime under the current
            // culture for the SQL parameters, and they are pasted unchanged into the report
            // header, so the header shows exactly the text the caller passed.
            fromdate = fdt;
            todate = tdt;
            firm = fm;
            session = ssn;
        }

        /// <summary>
        /// Runs once when the form loads. It sets sno, then follows a decision tree on gettext, the
        /// layout flags, the customer/card flags and the empty-or-not state of each filter. Each
        /// leaf builds one SQL string, binds parameters, fills dt, loads a .rpt file and assigns it
        /// to the viewer. The leaves differ only in which WHERE conditions they add and which
        /// report file they load.
        /// </summary>
        private void CustomerReportForm_Load(object sender, EventArgs e)
        {
            // Any failure (SQL error, unparsable date, missing report file, missing report
            // parameter) ends the handler at the point of failure, shows the exception message and
            // leaves the viewer without a source unless a source was assigned earlier.
            try
            {
                // Fetches the office phone number from PCS_INFO rows whose User_Level is 'Admin'.
                // The query has no ORDER BY, so if several admin rows exist, the row used below is
                // whichever the server returns first.
                string qry = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(qry, con);
                ds = new DataSet();
                // Fill opens the connection if it is closed and returns it to its prior state
                // afterwards. That lets later adapters reuse con without an explicit Open.
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A NULL Office_PhoneNo arrives as DBNull, and DBNull converts to an empty
                    // string, so both NULL and '' leave sno empty. Any other value gets a fixed
                    // credit prefix joined to it with a hyphen.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    // Used only when no admin row exists at all. In that case sno is the prefix
                    // followed by a fixed placeholder number.
                    sno = "Developed by TELRONO-0000000000";
                }
                // string.Equals here is ordinal and case-sensitive, so "crf" would not match. It
                // would fall through to the point-activity branch.
                if (gettext.Equals("CRF"))
                {
                    // Plain customer list with no join, so each customer row appears once.
                    // Cust_Status <> 'InActive' also drops rows whose Cust_Status is NULL, because
                    // a comparison with NULL is not true in SQL.
                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO," +
                        "APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Cust_Locality,APOS_Customer.Cust_City," +
                        "APOS_Customer.Cust_State,APOS_Customer.Cust_Country,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_EmailId,APOS_Customer.Value,APOS_Customer.Point " +
                        "from APOS_Customer where APOS_Customer.Cust_Status<>@Cust_Status";
                    da = new SqlDataAdapter(CRF, con);
                    // The status text is bound as a parameter rather than written into the SQL.
                    // Every query below binds its filters the same way.
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                    dt = new DataTable();
                    da.Fill(dt);
                    // A new ReportDocument is built for each branch. The form-closed handler
                    // releases only the one that ends up in the viewer.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The report layout is read from a fixed absolute path on drive C. If the file
                    // is missing, Load throws, and the general catch reports it.
                    cr.Load(@"C:\JALNOREX\CustomerInfoReport.rpt");
                    // The table's column names must match the fields the .rpt file defines.
                    // SetDataSource is called before the parameters are set, and parameter names
                    // not defined in the file make SetParameterValue throw.
                    cr.SetDataSource(dt);
                    // SNO carries the credit line computed above. The text may be empty when the
                    // phone number is blank.
                    cr.SetParameterValue("SNO", sno);
                    cr.SetParameterValue("Firm", firm);
                    // Assigning the source is what makes the viewer render the report. Nothing is
                    // displayed until this line runs.
                    crystalReportViewer1.ReportSource = cr;
                }
                else if (gettext.Equals("CPR"))
                {
                    // Customers with a non-blank Cust_Identifier, joined to their bills. The
                    // 'Cancelled' check sits in the ON clause, so customers with no qualifying
                    // bills still appear once, with NULL bill columns, and a customer with three
                    // bills appears three times. NULLIF(x,'') IS NOT NULL keeps rows where the
                    // identifier is neither NULL nor empty. SQL Server ignores trailing spaces
                    // when comparing, so an identifier of only spaces is dropped too.
                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO," +
                        "APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point,APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint " +
                        "from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status";
                    
                    da = new SqlDataAdapter(CRF, con);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                    // Binds the status that the ON clause excludes. Cancelled bills never join to
                    // a customer row.
                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // Loads the points layout, which takes SNO and Firm but no Header. This is
                    // unlike the date-ranged reports below.
                    cr.Load(@"C:\JALNOREX\CustomerPointReport.rpt");
                    cr.SetDataSource(dt);
                    cr.SetParameterValue("SNO", sno);
                    cr.SetParameterValue("Firm", firm);
                    crystalReportViewer1.ReportSource = cr;
                }
                else
                {
                    // Joins the raw date strings into the title. For example, from "A" to "B"
                    // gives "...Redeem From A To B". All eight point-activity reports receive this
                    // same header.
                    header = "Customer Loyalty Point Received/Redeem From " + fromdate + " To " + todate;
                    // Detail layout. The customer and card sub-branches below share the same SQL
                    // shapes, and the layouts differ only by report file.
                    if (rbtndetail)
                    {
                        // Customer-based filtering, either by one customer code or by all
                        // customers.
                        if (rbtncustomer)
                        {
                            // With no customer code, every customer with an identifier qualifies.
                            if (string.IsNullOrEmpty(cmbcustcode))
                            {
                                // With no member type, the member-type condition is left out
                                // entirely, rather than matched against an empty value.
                                if (string.IsNullOrEmpty(cmbctype))
                                {
                                    // Although written as a LEFT JOIN, the WHERE clause tests
                                    // APOS_BillPrint columns. Customers without a matching bill
                                    // have NULL there, and those rows fail the tests. Only
                                    // customers with at least one non-cancelled bill of this firm
                                    // inside the date range appear, one row per such bill.
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and  APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    // Parsed with the current culture, and an unparsable string
                                    // throws a FormatException that the general catch shows.
                                    // BETWEEN is inclusive at both ends. A date string with no
                                    // time part parses to midnight, so ToDate marks the first
                                    // instant of that day.
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    // The firm filter applies to the bill rows, not to the
                                    // customer record. A customer shows only bills issued under
                                    // this firm.
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    // All four detail/customer leaves load this same layout. They
                                    // differ only in the WHERE conditions.
                                    cr.Load(@"C:\JALNOREX\CustomerPointDetailedReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                                else
                                {
                                    // Same as the all-customers query, plus an exact Member_Type
                                    // match on the customer.
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and  APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                                        "and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    // The trimmed combo text is compared as-is, so it must equal
                                    // the stored Member_Type exactly.
                                    da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    cr.Load(@"C:\JALNOREX\CustomerPointDetailedReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(cmbctype))
                                {
                                    // Restricts the rows to a single customer by exact Cust_Code,
                                    // still limited to that customer's bills in the date range and
                                    // firm.
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and  APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                                        "and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Code=@Cust_Code and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    // If the code matches no customer, or the customer has no
                                    // qualifying bills, the report is bound to an empty table.
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbcustcode);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    cr.Load(@"C:\JALNOREX\CustomerPointDetailedReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                                else
                                {
                                    // Combines the customer code and member type filters. A
                                    // customer whose Member_Type differs from the chosen type
                                    // yields no rows, even if the code is correct.
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and  APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                                        "and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Code=@Cust_Code and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbcustcode);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    cr.Load(@"C:\JALNOREX\CustomerPointDetailedReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                            }
                        }
                        // Card-based filtering. This is a separate if, not an else, so it is
                        // evaluated even when the customer branch above has already set a report.
                        if (rbtncard)
                        {
                            // Either end blank makes the range void. For example, from "100" with
                            // an empty "to" selects all cards, not cards from 100 upward.
                            if (string.IsNullOrEmpty(cmbfcardno) || string.IsNullOrEmpty(cmbtcardno))
                            {
                                if (string.IsNullOrEmpty(cmbctype))
                                {
                                    // The SQL is identical to the all-customers detail query. Only
                                    // the report file below differs.
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                                        "and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    // Card layout for detail rows. All four detail/card leaves
                                    // load it.
                                    cr.Load(@"C:\JALNOREX\CustomerCardPointDetailedReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                                else
                                {
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                                        "and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    // Adds the member-type filter to the unrestricted card query.
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    cr.Load(@"C:\JALNOREX\CustomerCardPointDetailedReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(cmbctype))
                                {
                                    // Limits customers to those whose Cust_Identifier lies between
                                    // the two card numbers, inclusive. The values are bound as
                                    // strings, so if the column is character-typed the comparison
                                    // is textual. For example, with a range from "5" to "9",
                                    // identifier "10" falls outside, because "1" sorts before "5".
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                                        "and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Identifier between @FromCardNo and @ToCardNo and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    // Passed exactly as trimmed from the combo, with no padding or
                                    // numeric conversion.
                                    da.SelectCommand.Parameters.AddWithValue("@FromCardNo", cmbfcardno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToCardNo", cmbtcardno);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    cr.Load(@"C:\JALNOREX\CustomerCardPointDetailedReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                                else
                                {
                                    // Card range combined with member type. Both conditions must
                                    // hold for a customer's bills to appear.
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                                        "and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Identifier between @FromCardNo and @ToCardNo and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@FromCardNo", cmbfcardno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToCardNo", cmbtcardno);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    cr.Load(@"C:\JALNOREX\CustomerCardPointDetailedReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                            }
                        }
                    }
                    // Summary layout, tested independently of detail. Its SQL repeats the detail
                    // queries and returns the same per-bill rows with no GROUP BY, so any totals
                    // come from the summary report files.
                    if (rbtnsummary)
                    {
                        if (rbtncustomer)
                        {
                            // With no customer code, every customer with an identifier qualifies.
                            if (string.IsNullOrEmpty(cmbcustcode))
                            {
                                if (string.IsNullOrEmpty(cmbctype))
                                {
                                    // Same query as the detail all-customers leaf. It feeds the
                                    // summary layout instead.
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and  APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                                        "and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    // All four summary/customer leaves load this layout.
                                    cr.Load(@"C:\JALNOREX\CustomerPointSummaryReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                                else
                                {
                                    // Adds the member-type condition to the all-customers summary
                                    // query.
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                                        "and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    cr.Load(@"C:\JALNOREX\CustomerPointSummaryReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(cmbctype))
                                {
                                    // Restricts the summary to one customer code.
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                                        "and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Code=@Cust_Code and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    // Exact match on the trimmed combo text.
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbcustcode);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    cr.Load(@"C:\JALNOREX\CustomerPointSummaryReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                                else
                                {
                                    // Customer code and member type together. Both must match for
                                    // any rows to return.
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                                        "and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Code=@Cust_Code and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbcustcode);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    cr.Load(@"C:\JALNOREX\CustomerPointSummaryReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                            }
                        }
                        // Card-based summary. It is again a separate if, so it can run after the
                        // customer branch.
                        if (rbtncard)
                        {
                            // As in the detail branch, a blank at either end drops the card
                            // condition entirely.
                            if (string.IsNullOrEmpty(cmbfcardno) || string.IsNullOrEmpty(cmbtcardno))
                            {
                                if (string.IsNullOrEmpty(cmbctype))
                                {
                                    // Unrestricted card summary. The SQL is the same as the
                                    // all-customers summary query.
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                                        "and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    // Card summary layout. All four summary/card leaves load it.
                                    cr.Load(@"C:\JALNOREX\CustomerCardPointSummaryReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                                else
                                {
                                    // Adds the member-type filter.
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                                        "and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    cr.Load(@"C:\JALNOREX\CustomerCardPointSummaryReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(cmbctype))
                                {
                                    // Card range summary. Identifiers are compared between the two
                                    // bound strings, inclusive at both ends.
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                                        "and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Identifier between @FromCardNo and @ToCardNo and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@FromCardNo", cmbfcardno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToCardNo", cmbtcardno);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    // Same layout as the other card summaries.
                                    cr.Load(@"C:\JALNOREX\CustomerCardPointSummaryReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                                else
                                {
                                    // Card range plus member type, the narrowest of the summary
                                    // filters.
                                    string CRF = "select APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo," +
                                        "APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Gender,APOS_Customer.Value,APOS_Customer.Point," +
                                        "APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.Point_Type," +
                                        "APOS_BillPrint.Point_Discount,APOS_BillPrint.Point as BPoint from APOS_Customer LEFT JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code " +
                                        "where NULLIF(APOS_Customer.Cust_Identifier,'') IS NOT NULL and APOS_Customer.Cust_Status<>@Cust_Status and APOS_BillPrint.Bill_Status<>@Bill_Status " +
                                        "and APOS_Customer.Member_Type=@Member_Type and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_Customer.Cust_Identifier between @FromCardNo and @ToCardNo and APOS_BillPrint.Firm=@Firm";
                                    da = new SqlDataAdapter(CRF, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                                    da.SelectCommand.Parameters.AddWithValue("@Member_Type", cmbctype);
                                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                                    da.SelectCommand.Parameters.AddWithValue("@FromCardNo", cmbfcardno);
                                    da.SelectCommand.Parameters.AddWithValue("@ToCardNo", cmbtcardno);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                    // Last possible assignment in the handler. If several flag
                                    // branches ran, this report is the one left in the viewer.
                                    cr.Load(@"C:\JALNOREX\CustomerCardPointSummaryReport.rpt");
                                    cr.SetDataSource(dt);
                                    cr.SetParameterValue("SNO", sno);
                                    cr.SetParameterValue("Header", header);
                                    cr.SetParameterValue("Firm", firm);
                                    crystalReportViewer1.ReportSource = cr;
                                }
                            }
                        }
                    }
                }
            }
            catch (SqlException sx)
            {
                // Database errors (bad connection, missing table or column) show only the server's
                // message text.
                MessageBox.Show(sx.Message);
            }
            catch (Exception px)
            {
                // Catches everything else, including a null gettext, unparsable dates and
                // report-loading or parameter errors.
                MessageBox.Show(px.Message);
            }
            finally
            {
                // Runs on success and on failure. Fill has normally already returned the
                // connection to closed, so this mainly covers a failure that leaves it open.
                con.Close();
            }
        }
    }
}
