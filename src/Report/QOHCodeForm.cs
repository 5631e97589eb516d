/*
 * Shows a quantity-on-hand stock report for one firm in a report viewer, built from rows of the
 * purchase master table. A caller fills the public fields through FIDATA and then shows the form.
 * The Load handler first looks up a footer text, the POS code assigned to the chosen location,
 * whether that POS has the Quantity On Hand attribute active, and if so its report header. It then
 * picks one of sixteen query cases by grouping type, location and range bounds, fills a DataTable,
 * loads the matching A4 or thermal .rpt layout, sets four parameters and hands the report to the
 * viewer. Escape asks before closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;



namespace POS.Report
{
    public partial class QOHCodeForm : Form
    {
        /// <summary>
        /// The form's own connection, built from the string DataLAccess produced. Every adapter in
        /// Load shares it.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reused adapter. Each lookup and report query replaces it, so nothing from an earlier
        /// query survives in it.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Holds the rows of the report query that ran, which become the report's data source. In
        /// FIDATA a string parameter of the same name hides this field.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Scratch set for the four lookup queries in Load, replaced before each one.
        /// </summary>
        DataSet ds;
        DataSet dsRPTPATH;
        /// <summary>
        /// Supplies the connection string. CreateConnection is called in the constructor before
        /// SqlCon is read.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// FIDATA sets pcode, fromcode, tocode, session, firm, date and rtype, and Load derives
        /// getpos, active, rphead, header and sno from them. Because these fields are public, a
        /// caller could also set them directly before the form loads.
        /// </summary>
        public string fromcode, tocode, pcode, getpos, session, firm, active, rphead, date,header,sno,rtype;
        /// <summary>
        /// Defaults to A4, so the A4 layouts are used if FIDATA never runs. Any other text selects
        /// the thermal layouts.
        /// </summary>
        public string papersize = "A4";
        /// <summary>
        /// Load sets this to a fixed folder and appends each layout file name directly, so it must
        /// end with a backslash.
        /// </summary>
        public string reportpath = "";
        /// <summary>
        /// Prepares the connection only. No data is read until the form loads.
        /// </summary>
        public QOHCodeForm()
        {
            // Runs before InitializeComponent, so con exists before anything on the form can use
            // it.
            dlac.CreateConnection();
            // A separate SqlConnection that copies only the connection string. Closing con in Load
            // leaves the connection object inside dlac untouched.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, because Load reads these values when the form
        /// first appears. Only the combo box's Text at the moment of the call is kept, so later
        /// changes to the selection have no effect on this form.
        /// </summary>
        public void FIDATA(string poscode,string frmcode,string tcode,string ssn,string fm,string dt,string rtp,ComboBox psize)
        {
            // An empty or null pcode means all locations. Otherwise it filters the report on
            // Location and is also the key for the POS assignment lookup in Load.
            pcode = poscode;
            // A range filter needs both bounds non-empty. If either one is missing, Load reports
            // the whole set for that grouping.
            fromcode = frmcode;
            tocode = tcode;
            session = ssn;
            firm = fm;
            // The date text is used exactly as given and appended to the report header without any
            // formatting.
            date=dt;
            // Load recognises Item Code, Item Supplier and Item Brand. Any other value, including
            // null, gives the manufacturer report.
            rtype= rtp;
            // Throws if psize is null, because its Text is read immediately.
            papersize = psize.Text;
        }
        /// <summary>
        /// Runs once, when the form first appears. Footer, POS code, active flag and header are
        /// worked out before any report query, because the report parameters depend on them. The
        /// report query itself uses only the fields FIDATA set.
        /// </summary>
        private void QOHCodeForm_Load(object sender, EventArgs e)
        {
            try
            {
                // If several Admin rows exist, only the first one returned is used.
                string contact = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(contact, con);
                ds = new DataSet();
                // Fill opens the connection when it is closed and closes it again afterwards, so
                // no query here needs an explicit Open.
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A DBNull column prints as an empty string, so a null CPrintText leaves sno
                    // empty instead of falling back. The fixed text below is used only when there
                    // is no Admin row at all.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // With no Admin row, a fixed credit line becomes the SNO parameter.
                    sno = "Developed by EXAMPLESOFT-0000000000";
                }

                // Every layout file loaded below comes from this folder. A missing .rpt makes Load
                // fail, and the error is shown by the catch at the end.
                reportpath = @"C:\JALNOREX\";

                // Finds the POS code assigned to the chosen location within this firm. The result
                // decides which attribute row and which header apply.
                string avlPos = "select POS_Code from APOS_LocationAssign where Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(avlPos, con);
                da.SelectCommand.Parameters.AddWithValue("@Location",pcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                // Only the first match is taken. With no match, getpos keeps its earlier value,
                // which is null on a new form.
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    getpos = ds.Tables["APOS_LocationAssign"].Rows[0]["POS_Code"].ToString();
                }

                // Reads whether the Quantity On Hand attribute is switched on for that POS. The
                // header lookup below depends on the answer.
                string avlPara = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Quantity On Hand'";
                da = new SqlDataAdapter(avlPara, con);
                // The ?? turns a null getpos into an empty string, so the parameter always carries
                // a value.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getpos ?? "");
                ds = new DataSet();
                da.Fill(ds);
                // A missing attribute row is treated the same as an inactive one.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The value is compared as text below, so only a value whose string form is
                    // exactly True enables the header lookup.
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Ordinary case-sensitive string comparison: text printing as true or TRUE counts
                // as inactive.
                if (active == "True")
                {
                    // Takes the first Report_Header stored for the POS. With none, rphead is
                    // empty, and RPHEAD is still passed to the report, only blank.
                    string avlpos = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(avlpos, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getpos ?? "");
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
                    // When the attribute is inactive, the header is left blank instead of being
                    // looked up.
                    rphead = "";
                }
                // Every report variant gets the same title. With an empty date, the title ends in
                // "As On " followed by nothing.
                header = "Quantity On Hand As On " + date;
                // Four groupings, each split by location (pcode empty or set) and by range (a
                // bound missing or both present), give sixteen query cases. Within a grouping they
                // differ only in their WHERE clause and in which layout they load.
                if (rtype == "Item Code")
                {
                    // No location chosen: rows from every location of the firm are included.
                    if (string.IsNullOrEmpty(pcode))
                    {
                        // A single empty bound cancels the range, so entering only a start code
                        // still lists every item of the firm.
                        if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                        {
                            // Whole firm, with no location or range filter.
                            string itmqr = "SELECT APOS_PurchaseMaster.Item_Code , APOS_PurchaseMaster.FQOH , APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(itmqr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm",firm);
                            dt = new DataTable();
                            // Fill adds the columns and rows. An empty result still yields a table
                            // with columns, and the report is shown with no rows.
                            da.Fill(dt);
                            // A new ReportDocument is made for each load. The designer's Dispose
                            // closes and disposes whichever document is the viewer's source when
                            // the form is disposed.
                            ReportDocument rpt;
                            rpt = new ReportDocument();
                            // Exact, case-sensitive match on A4. Every other paper-size text,
                            // including an empty one, gets the thermal layout.
                            if (papersize == "A4")
                            {
                                rpt.Load(reportpath + "QOHCodeReport.rpt");
                            }
                            else
                            {
                                rpt.Load( reportpath + "QOHCodeThermalReport.rpt");
                            }
                            // Data first, then the four parameters, and only then the viewer. The
                            // report reaches the viewer with everything already set.
                            rpt.SetDataSource(dt);
                            // FIRM, RPHEAD, Header and SNO have to exist as parameter names in the
                            // loaded layout. Every case sets the same four.
                            rpt.SetParameterValue("FIRM", firm);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            rpt.SetParameterValue("Header", header);
                            rpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rpt;
                        }
                        else
                        {
                            // Both bounds are cast to int on the server, and BETWEEN includes both
                            // ends: from 10 to 25 includes items 10 and 25. A bound that is not a
                            // whole number fails the cast, and the resulting SqlException is shown
                            // by the catch below.
                            string itmqry = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Item_Code between Cast(@FRMITEM as Int) and Cast(@TOITEM as Int) and APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(itmqry, con);
                            da.SelectCommand.Parameters.AddWithValue("@FRMITEM", fromcode);
                            da.SelectCommand.Parameters.AddWithValue("@TOITEM", tocode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rpt;
                            rpt = new ReportDocument();
                            if (papersize == "A4")
                            {
                                rpt.Load(reportpath + "QOHCodeReport.rpt");
                            }
                            else
                            {
                                rpt.Load(reportpath + "QOHCodeThermalReport.rpt");
                            }
                            rpt.SetDataSource(dt);
                            rpt.SetParameterValue("FIRM", firm);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            rpt.SetParameterValue("Header", header);
                            rpt.SetParameterValue("SNO", sno);
                            // Same load-and-bind sequence as the whole-firm case. Only the query
                            // and its filter differ.
                            crystalReportViewer1.ReportSource = rpt;
                        }
                    }
                    else
                    {
                        // A location was chosen, so every query in this half adds
                        // Location=@Location.
                        if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                        {
                            // All items of the firm at one location, with no range.
                            string itmqr = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(itmqr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rpt1;
                            rpt1 = new ReportDocument();
                            if (papersize == "A4")
                            {
                                rpt1.Load(reportpath + "QOHCodeReport.rpt");
                            }
                            else
                            {
                                rpt1.Load(reportpath + "QOHCodeThermalReport.rpt");
                            }
                            rpt1.SetDataSource(dt);
                            rpt1.SetParameterValue("FIRM", firm);
                            rpt1.SetParameterValue("RPHEAD", rphead);
                            rpt1.SetParameterValue("Header", header);
                            rpt1.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rpt1;
                        }
                        else
                        {
                            string itmqry = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Item_Code between Cast(@FRMITEM as Int) and Cast(@TOITEM as Int) and APOS_PurchaseMaster.Firm=@FIRM";
                            da = new SqlDataAdapter(itmqry, con);

                            // Parameters are bound by name, so the order in which they are added
                            // does not matter.
                            da.SelectCommand.Parameters.AddWithValue("@FRMITEM", fromcode);
                            da.SelectCommand.Parameters.AddWithValue("@TOITEM", tocode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rpt;
                            rpt = new ReportDocument();
                            if (papersize == "A4")
                            {
                                rpt.Load(reportpath + "QOHCodeReport.rpt");
                            }
                            else
                            {
                                rpt.Load(reportpath + "QOHCodeThermalReport.rpt");
                            }
                            rpt.SetDataSource(dt);
                            rpt.SetParameterValue("FIRM", firm);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            rpt.SetParameterValue("Header", header);
                            rpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rpt;

                        }
                    }
                }                
                else if (rtype== "Item Supplier")
                {
                    // Supplier grouping. The INNER JOIN drops any item whose Supplier_Code has no
                    // row in the supplier master, so such items never appear in these reports.
                    if (string.IsNullOrEmpty(pcode))
                    {
                        if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                        {
                            // The ORDER BY splits each supplier code at its first digit: the part
                            // before it sorts as text, and the rest sorts as a number. For S2 and
                            // S10 both prefixes are S, and 2 comes before 10, whereas plain text
                            // order would put S10 first. A code with no digit, or with a non-digit
                            // after its first digit, makes the expression fail, and that error is
                            // shown by the catch below.
                            string itmqr = "SELECT APOS_PurchaseMaster.Item_Code , APOS_PurchaseMaster.FQOH , APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Supplier_Code,APOS_Supplier_Master.Supplier_Name FROM APOS_PurchaseMaster INNER JOIN APOS_Supplier_Master on APOS_PurchaseMaster.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseMaster.Firm=@Firm order by LEFT(APOS_Supplier_Master.Supplier_Code,PATINDEX('%[0-9]%',APOS_Supplier_Master.Supplier_Code)-1), CONVERT(INT,SUBSTRING(APOS_Supplier_Master.Supplier_Code,PATINDEX('%[0-9]%',APOS_Supplier_Master.Supplier_Code), LEN(APOS_Supplier_Master.Supplier_Code)))";
                            da = new SqlDataAdapter(itmqr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rpt;
                            rpt = new ReportDocument();
                            if (papersize == "A4")
                            {
                                rpt.Load(reportpath + "QOHSupplierReport.rpt");
                            }
                            else
                            {
                                rpt.Load(reportpath + "QOHSupplierThermalReport.rpt");
                            }
                            rpt.SetDataSource(dt);
                            rpt.SetParameterValue("FIRM", firm);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            rpt.SetParameterValue("Header", header);
                            rpt.SetParameterValue("SNO", sno);
                            // The supplier layouts replace the item-code layouts, but the same
                            // four parameters are set.
                            crystalReportViewer1.ReportSource = rpt;
                        }
                        else
                        {
                            // This range compares supplier codes as text, not as numbers. From S1
                            // to S5 includes S10, because as a string S10 sorts between S1 and S5,
                            // yet the ORDER BY still places S10 after S5.
                            string itmqry = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Supplier_Code,APOS_Supplier_Master.Supplier_Name FROM APOS_PurchaseMaster INNER JOIN APOS_Supplier_Master on APOS_PurchaseMaster.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseMaster.Supplier_Code between @FRMITEM and @TOITEM and APOS_PurchaseMaster.Firm=@Firm order by LEFT(APOS_PurchaseMaster.Supplier_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Supplier_Code)-1), CONVERT(INT,SUBSTRING(APOS_PurchaseMaster.Supplier_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Supplier_Code),LEN(APOS_PurchaseMaster.Supplier_Code)))";
                            da = new SqlDataAdapter(itmqry, con);
                            da.SelectCommand.Parameters.AddWithValue("@FRMITEM", fromcode);
                            da.SelectCommand.Parameters.AddWithValue("@TOITEM", tocode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rpt;
                            rpt = new ReportDocument();
                            if (papersize == "A4")
                            {
                                rpt.Load(reportpath + "QOHSupplierReport.rpt");
                            }
                            else
                            {
                                rpt.Load(reportpath + "QOHSupplierThermalReport.rpt");
                            }
                            rpt.SetDataSource(dt);
                            rpt.SetParameterValue("FIRM", firm);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            rpt.SetParameterValue("Header", header);
                            rpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rpt;
                        }
                    }
                    else
                    {
                        // A location was chosen: the supplier queries below add the location
                        // filter on top of the join.
                        if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                        {
                            string itmqr = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Supplier_Code,APOS_Supplier_Master.Supplier_Name FROM APOS_PurchaseMaster INNER JOIN APOS_Supplier_Master on APOS_PurchaseMaster.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm order by LEFT(APOS_Supplier_Master.Supplier_Code,PATINDEX('%[0-9]%',APOS_Supplier_Master.Supplier_Code)-1), CONVERT(INT,SUBSTRING(APOS_Supplier_Master.Supplier_Code,PATINDEX('%[0-9]%',APOS_Supplier_Master.Supplier_Code), LEN(APOS_Supplier_Master.Supplier_Code)))";
                            da = new SqlDataAdapter(itmqr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            // This case alone checks for rows. With none, no report is loaded and
                            // the viewer stays empty, while every other case shows a report even
                            // when the table is empty.
                            if (dt.Rows.Count > 0)
                            {
                                ReportDocument rpt1;
                                rpt1 = new ReportDocument();
                                if (papersize == "A4")
                                {
                                    rpt1.Load(reportpath + "QOHSupplierReport.rpt");
                                }
                                else
                                {
                                    rpt1.Load(reportpath + "QOHSupplierThermalReport.rpt");
                                }
                                rpt1.SetDataSource(dt);
                                rpt1.SetParameterValue("FIRM", firm);
                                rpt1.SetParameterValue("RPHEAD", rphead);
                                rpt1.SetParameterValue("Header", header);
                                rpt1.SetParameterValue("SNO", sno);
                                crystalReportViewer1.ReportSource = rpt1;
                            }
                        }
                        else
                        {
                            // Location plus supplier-code text range, sorted the same way as the
                            // other supplier queries.
                            string itmqry = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Supplier_Code,APOS_Supplier_Master.Supplier_Name FROM APOS_PurchaseMaster INNER JOIN APOS_Supplier_Master on APOS_PurchaseMaster.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Supplier_Code between @FRMITEM and @TOITEM and APOS_PurchaseMaster.Firm=@Firm order by LEFT(APOS_PurchaseMaster.Supplier_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Supplier_Code)-1), CONVERT(INT,SUBSTRING(APOS_PurchaseMaster.Supplier_Code,PATINDEX('%[0-9]%',APOS_PurchaseMaster.Supplier_Code),LEN(APOS_PurchaseMaster.Supplier_Code)))";
                            da = new SqlDataAdapter(itmqry, con);

                            da.SelectCommand.Parameters.AddWithValue("@FRMITEM", fromcode);
                            da.SelectCommand.Parameters.AddWithValue("@TOITEM", tocode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rpt;
                            rpt = new ReportDocument();
                            if (papersize == "A4")
                            {
                                rpt.Load(reportpath + "QOHSupplierReport.rpt");
                            }
                            else
                            {
                                rpt.Load(reportpath + "QOHSupplierThermalReport.rpt");
                            }
                            rpt.SetDataSource(dt);
                            rpt.SetParameterValue("FIRM", firm);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            rpt.SetParameterValue("Header", header);
                            rpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rpt;

                        }
                    }
                }
                else if (rtype == "Item Brand")
                {
                    // Brand grouping reads Brand straight from the purchase master, with no join,
                    // so no item is dropped for lack of a matching row elsewhere.
                    if (string.IsNullOrEmpty(pcode))
                    {
                        if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                        {
                            string itmqr = "SELECT APOS_PurchaseMaster.Item_Code , APOS_PurchaseMaster.FQOH , APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Brand FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(itmqr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rpt;
                            rpt = new ReportDocument();
                            if (papersize == "A4")
                            {
                                rpt.Load(reportpath + "QOHBrandReport.rpt");
                            }
                            else
                            {
                                rpt.Load(reportpath + "QOHBrandThermalReport.rpt");
                            }
                            rpt.SetDataSource(dt);
                            rpt.SetParameterValue("FIRM", firm);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            rpt.SetParameterValue("Header", header);
                            rpt.SetParameterValue("SNO", sno);
                            // The brand layouts are used for both paper choices of this grouping,
                            // with the same four parameters.
                            crystalReportViewer1.ReportSource = rpt;
                        }
                        else
                        {
                            // Brand bounds compare as text: from A to C includes Apple and Bose
                            // but not Canon, because Canon sorts after the single letter C.
                            string itmqry = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Brand FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Brand between @FRMITEM and @TOITEM and APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(itmqry, con);
                            da.SelectCommand.Parameters.AddWithValue("@FRMITEM", fromcode);
                            da.SelectCommand.Parameters.AddWithValue("@TOITEM", tocode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rpt;
                            rpt = new ReportDocument();
                            if (papersize == "A4")
                            {
                                rpt.Load(reportpath + "QOHBrandReport.rpt");
                            }
                            else
                            {
                                rpt.Load(reportpath + "QOHBrandThermalReport.rpt");
                            }
                            rpt.SetDataSource(dt);
                            rpt.SetParameterValue("FIRM", firm);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            rpt.SetParameterValue("Header", header);
                            rpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rpt;
                        }
                    }
                    else
                    {
                        // A location was chosen: the brand queries below add Location=@Location.
                        if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                        {
                            string itmqr = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Brand FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(itmqr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rpt1;
                            rpt1 = new ReportDocument();
                           
                            if (papersize == "A4")
                            {
                                rpt1.Load(reportpath + "QOHBrandReport.rpt");
                            }
                            else
                            {
                                rpt1.Load(reportpath + "QOHBrandThermalReport.rpt");
                            }
                            rpt1.SetDataSource(dt);
                            rpt1.SetParameterValue("FIRM", firm);
                            rpt1.SetParameterValue("RPHEAD", rphead);
                            rpt1.SetParameterValue("Header", header);
                            rpt1.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rpt1;
                        }
                        else
                        {
                            // Location plus brand text range.
                            string itmqry = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Brand FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Brand between @FRMITEM and @TOITEM and APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(itmqry, con);

                            da.SelectCommand.Parameters.AddWithValue("@FRMITEM", fromcode);
                            da.SelectCommand.Parameters.AddWithValue("@TOITEM", tocode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rpt;
                            rpt = new ReportDocument();
                            if (papersize == "A4")
                            {
                                rpt.Load(reportpath + "QOHBrandReport.rpt");
                            }
                            else
                            {
                                rpt.Load(reportpath + "QOHBrandThermalReport.rpt");
                            }
                            rpt.SetDataSource(dt);
                            rpt.SetParameterValue("FIRM", firm);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            rpt.SetParameterValue("Header", header);
                            rpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rpt;

                        }
                    }
                }
                else
                {
                    // Any rtype not matched above, null included, ends up here and reports by
                    // Manufacturer with the manufacturer layouts.
                    if (string.IsNullOrEmpty(pcode))
                    {
                        if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                        {
                            // Whole firm. Both Brand and Manufacturer are selected for the
                            // manufacturer layouts.
                            string itmqr = "SELECT APOS_PurchaseMaster.Item_Code , APOS_PurchaseMaster.FQOH , APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Manufacturer FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(itmqr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rpt;
                            rpt = new ReportDocument();
                            if (papersize == "A4")
                            {
                                rpt.Load(reportpath + "QOHManufacturerReport.rpt");
                            }
                            else
                            {
                                rpt.Load(reportpath + "QOHManufacturerThermalReport.rpt");
                            }
                            rpt.SetDataSource(dt);
                            rpt.SetParameterValue("FIRM", firm);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            rpt.SetParameterValue("Header", header);
                            rpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rpt;
                        }
                        else
                        {
                            // Manufacturer bounds compare as text, in the same way as brand
                            // bounds.
                            string itmqry = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Manufacturer FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Manufacturer between @FRMITEM and @TOITEM and APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(itmqry, con);
                            da.SelectCommand.Parameters.AddWithValue("@FRMITEM", fromcode);
                            da.SelectCommand.Parameters.AddWithValue("@TOITEM", tocode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rpt;
                            rpt = new ReportDocument();
                            if (papersize == "A4")
                            {
                                rpt.Load(reportpath + "QOHManufacturerReport.rpt");
                            }
                            else
                            {
                                rpt.Load(reportpath + "QOHManufacturerThermalReport.rpt");
                            }
                            rpt.SetDataSource(dt);
                            rpt.SetParameterValue("FIRM", firm);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            rpt.SetParameterValue("Header", header);
                            rpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rpt;
                        }
                    }
                    else
                    {
                        // A location was chosen: the manufacturer queries below add the location
                        // filter.
                        if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                        {
                            string itmqr = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Manufacturer FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(itmqr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rpt1;
                            rpt1 = new ReportDocument();
                            if (papersize == "A4")
                            {
                                rpt1.Load(reportpath + "QOHManufacturerReport.rpt");
                            }
                            else
                            {
                                rpt1.Load(reportpath + "QOHManufacturerThermalReport.rpt");
                            }
                            rpt1.SetDataSource(dt);
                            rpt1.SetParameterValue("FIRM", firm);
                            rpt1.SetParameterValue("RPHEAD", rphead);
                            rpt1.SetParameterValue("Header", header);
                            rpt1.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rpt1;
                        }
                        else
                        {
                            // Location plus manufacturer text range.
                            string itmqry = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH,APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Manufacturer FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Manufacturer between @FRMITEM and @TOITEM and APOS_PurchaseMaster.Firm=@Firm";
                            da = new SqlDataAdapter(itmqry, con);
                            da.SelectCommand.Parameters.AddWithValue("@FRMITEM", fromcode);
                            da.SelectCommand.Parameters.AddWithValue("@TOITEM", tocode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rpt;
                            rpt = new ReportDocument();
                            if (papersize == "A4")
                            {
                                rpt.Load(reportpath + "QOHManufacturerReport.rpt");
                            }
                            else
                            {
                                rpt.Load(reportpath + "QOHManufacturerThermalReport.rpt");
                            }
                            rpt.SetDataSource(dt);
                            rpt.SetParameterValue("FIRM", firm);
                            rpt.SetParameterValue("RPHEAD", rphead);
                            rpt.SetParameterValue("Header", header);
                            rpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = rpt;

                        }
                    }
                }
            }
            catch (SqlException s)
            {
                // SQL errors, such as a range bound that cannot be cast to int, are shown in full
                // with their stack trace. The form stays open, and the viewer keeps whatever
                // source it already had.
                MessageBox.Show(s.ToString());
            }
            catch (Exception w)
            {
                // Any other failure, such as a missing .rpt file or a parameter name the layout
                // does not define, is shown the same way.
                MessageBox.Show(w.ToString());
            }
            finally
            {
                // Runs after success or failure. Closing an already closed connection does
                // nothing, so this step is harmless even though each Fill has already closed it.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees Escape even while the report viewer
        /// has focus.
        /// </summary>
        private void QOHCodeForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // OK closes the form. Cancel, or dismissing the box, leaves it open.
                DialogResult dlgRslt = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dlgRslt == DialogResult.OK)
                {
                    // Once the form is disposed, the designer's Dispose also closes the report
                    // document held by the viewer.
                    Close();
                }
            }
        }
    }
}
