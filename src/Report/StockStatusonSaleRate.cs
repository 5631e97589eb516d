/*
 * Shows a stock report valued at sale rate in a maximized window that holds a single Crystal
 * Reports viewer. The caller first passes the item range, location, POS code, date, grouping and
 * firm through FTData, then shows the form; its Load handler reads those fields back. Load fills
 * sno from PCS_INFO, and it fills rphead only when the firm's attribute flag is on. It then picks
 * one of six groupings by the reporton text and runs either a full query or a BETWEEN-ranged query
 * into a DataTable. That table is bound to a matching .rpt file with four parameters. Failures end
 * in a message box; Escape asks before closing, and Dispose releases the report document shown in
 * the viewer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    /// <summary>
    /// State passes between methods through instance fields: FTData fills the inputs, and the Load
    /// handler derives Header, active, rphead and sno from them before binding the report.
    /// </summary>
    public class StockStatusonSaleRate : Form
    {
        /// <summary>
        /// dlac is only used in the constructor to build a connection; the form then copies its
        /// connection string into a SqlConnection of its own.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Every adapter in Load shares this connection. It is never opened explicitly:
        /// SqlDataAdapter.Fill opens a closed connection and closes it again after filling, so con
        /// is closed between queries.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// da and ds are replaced by each query in Load, so after Load they hold only the last
        /// lookup; dt holds the rows bound to the report.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds, dsRPTPATH;
        /// <summary>
        /// Load overwrites reportpath, so any value a caller assigns before the form loads is
        /// replaced.
        /// </summary>
        public string reportpath = "";
        /// <summary>
        /// The first eight of these come from FTData or Load's inputs; Header, active, rphead and
        /// sno are computed inside Load and read only there.
        /// </summary>
        public string fromcode, tocode, location, poscode, date, Header, session, firm, active, rphead, sno, reporton;
        /// <summary>
        /// CreateConnection must run first because the next line reads dlac.SqlCon to get the
        /// connection string.
        /// </summary>
        public StockStatusonSaleRate()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is first shown, because Load fires then and reads these
        /// fields. The combo boxes' Text is copied at call time, so later changes to them are not
        /// seen. A null pos or rpton throws here rather than in Load.
        /// </summary>
        public void FTData(string fromitem, string toitem, string loc, ComboBox pos, string dt, ComboBox rpton, string ssn, string fm)
        {
            fromcode = fromitem;
            tocode = toitem;
            location = loc;
            poscode = pos.Text;
            // Here dt is the string parameter, which hides the DataTable field of the same name;
            // its text goes unchanged into date and later into Header.
            date = dt;
            reporton = rpton.Text;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Wired to the form's Load event in InitializeComponent, so it runs once, when the form is
        /// first shown, and all its work happens before the viewer appears.
        /// </summary>
        private void StockStatuconSaleRate_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Only the first returned row is used; with several Admin rows and no ORDER BY,
                // the server decides which one comes first.
                string querycompdet = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(querycompdet, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // DBNull converts to an empty string, so a null CPrintText also gives an empty
                    // sno. An Admin row with blank text therefore prints nothing rather than the
                    // fallback below.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // The fixed fallback is used only when no Admin row exists at all.
                    sno = "Developed by Example Soft-0000000000";
                }

                // The .rpt file names are appended directly to this folder, so it must keep its
                // trailing backslash.
                reportpath = @"C:\JALNOREX\";

                // firm is placed into the SQL text with each single quote doubled, e.g. A'B
                // becomes 'A''B', so the quote stays inside the literal. If FTData was never
                // called, firm is null and Replace throws; the general catch below then reports
                // it.
                string querystringATTRIHEAD = "select Active from APOS_ARAttributes where Firm='" + firm.Replace("'", "''") + "' and Attributes='Stock Status on Sale Rate on Date'";
                da = new SqlDataAdapter(querystringATTRIHEAD, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first matching row counts, and its value is kept as text.
                    active = (ds.Tables[0].Rows[0]["Active"].ToString());
                }
                else
                {
                    // A firm with no row for this attribute is treated exactly like a switched-off
                    // flag.
                    active = "False";
                }
                // This is an exact, case-sensitive text comparison. A .NET bool converts to "True"
                // or "False", so only a true value, or the literal text True, fetches the header.
                if (active == "True")
                {
                    // The first Report_Header row for the firm becomes rphead; with the flag off
                    // or no row, RPHEAD is passed as an empty string.
                    string querystringHEAD = "select Report_Header from APOS_AllHeader where Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(querystringHEAD, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = (ds.Tables[0].Rows[0]["Report_Header"].ToString());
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
                // reporton is matched against five exact labels; any other text, including an
                // empty combo box, falls through to the brand grouping at the end.
                if (reporton == "Item Code")
                {
                    // Header is later sent as the report parameter "Location". For example,
                    // location MAIN gives "... FOR LOCATION  'MAIN'  AS ON " followed by the date
                    // text exactly as passed.
                    Header = "STOCK STATUS(CODE WISE) FOR LOCATION  '" + location + "'  AS ON " + date;
                    // If either bound is null or empty, the range is dropped entirely; a from
                    // value with an empty to still lists every item for the location.
                    if ((string.IsNullOrEmpty(fromcode)) || (string.IsNullOrEmpty(tocode)))
                    {
                        // The inner join on Item_Code and Firm drops items that have no purchase
                        // row for the same firm; location, POS code and firm are sent as
                        // parameters rather than spliced into the text.
                        string query = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.Location,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Tax FROM  APOS_Item_Master INNER JOIN APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseMaster.Location=@Location and APOS_Item_Master.POS_Code=@POSCode  and APOS_PurchaseMaster.Firm=@Firm ";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        // Fill opens and closes con around the query; a result with zero rows
                        // still binds, and the report then shows no detail lines.
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        // Load reads the layout from disk; a missing or unreadable file throws and
                        // ends up in the general catch below.
                        cryRpt.Load(reportpath + "StockSaleRate.rpt");
                        // SetDataSource is called before the parameters are set, and the
                        // DataTable's column names must match the fields the .rpt expects.
                        cryRpt.SetDataSource(dt);
                        // These four parameter names must exist in the .rpt; the header text goes
                        // into the parameter named Location, not the raw location value.
                        cryRpt.SetParameterValue("Location", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        // Assigning ReportSource makes the viewer render the document; the viewer
                        // holds it until Dispose detaches and releases it.
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // BETWEEN is inclusive at both ends and compares text by the database
                        // collation. For example, from A1 to A2 includes A1, A10 and A2 but not
                        // A3, and from greater than to returns no rows. Unlike the unranged query,
                        // this column list does not select APOS_PurchaseMaster.Location.
                        string query = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Tax FROM  APOS_Item_Master INNER JOIN APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Item_Code between @FRMCODE and @TOCODE and APOS_Item_Master.POS_Code=@POSCode and APOS_PurchaseMaster.Firm=@Firm ";
                        da = new SqlDataAdapter(query, con);
                        // AddWithValue with string values sends the bounds as text parameters, so
                        // the ordering is textual even for numeric-looking codes.
                        da.SelectCommand.Parameters.AddWithValue("@FRMCODE", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + "StockSaleRate.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Location", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else if (reporton == "Item Group")
                {
                    // The unranged query here is the same as in the code-wise branch; only the
                    // .rpt layout differs, and it does its own grouping of the rows.
                    Header = "STOCK STATUS(GROUP WISE) FOR LOCATION  '" + location + "'  AS ON " + date;
                    if ((string.IsNullOrEmpty(fromcode)) || (string.IsNullOrEmpty(tocode)))
                    {
                        string query = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.Location,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Tax FROM  APOS_Item_Master INNER JOIN APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseMaster.Location=@Location and APOS_Item_Master.POS_Code=@POSCode  and APOS_PurchaseMaster.Firm=@Firm ";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + "StockGroupSaleRate.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Location", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // The range here applies to APOS_PurchaseMaster.Item_Group, so fromcode
                        // and tocode are group values, not item codes.
                        string query = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Tax FROM  APOS_Item_Master INNER JOIN APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Item_Group between @FRMCODE and @TOCODE and APOS_Item_Master.POS_Code=@POSCode and APOS_PurchaseMaster.Firm=@Firm ";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCODE", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + "StockGroupSaleRate.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Location", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else if (reporton == "Item Category")
                {
                    // The category branch repeats the same shape, loading
                    // StockCategorySaleRate.rpt instead.
                    Header = "STOCK STATUS(CATEGORY WISE) FOR LOCATION  '" + location + "'  AS ON " + date;
                    if ((string.IsNullOrEmpty(fromcode)) || (string.IsNullOrEmpty(tocode)))
                    {
                        string query = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.Location,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Tax FROM  APOS_Item_Master INNER JOIN APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseMaster.Location=@Location and APOS_Item_Master.POS_Code=@POSCode  and APOS_PurchaseMaster.Firm=@Firm ";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + "StockCategorySaleRate.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Location", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // The range here applies to APOS_PurchaseMaster.Category, compared as text
                        // just like the other ranges.
                        string query = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Tax FROM  APOS_Item_Master INNER JOIN APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Category between @FRMCODE and @TOCODE and APOS_Item_Master.POS_Code=@POSCode and APOS_PurchaseMaster.Firm=@Firm ";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCODE", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + "StockCategorySaleRate.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Location", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else if (reporton == "Item Supplier")
                {
                    // The supplier branch is the only one whose queries add a third table.
                    Header = "STOCK STATUS(SUPPLIER WISE) FOR LOCATION  '" + location + "'  AS ON " + date;
                    if ((string.IsNullOrEmpty(fromcode)) || (string.IsNullOrEmpty(tocode)))
                    {
                        // The extra inner join matches on Supplier_Code alone. Purchase rows whose
                        // supplier code has no supplier record are dropped, and each supplier
                        // record sharing a code yields its own row. The supplier's own code comes
                        // back aliased as SMSUPP, next to Supplier_Name.
                        string query = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.Location,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Tax,APOS_Supplier_Master.Supplier_Code as SMSUPP,APOS_Supplier_Master.Supplier_Name FROM  APOS_Item_Master INNER JOIN APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Supplier_Master on APOS_PurchaseMaster.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseMaster.Location=@Location and APOS_Item_Master.POS_Code=@POSCode  and APOS_PurchaseMaster.Firm=@Firm ";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + "StockSupplierSaleRate.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Location", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // The range applies to the purchase row's Supplier_Code rather than to the
                        // joined SMSUPP column.
                        string query = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Tax,APOS_Supplier_Master.Supplier_Code as SMSUPP,APOS_Supplier_Master.Supplier_Name FROM  APOS_Item_Master INNER JOIN APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Supplier_Master on APOS_PurchaseMaster.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Supplier_Code between @FRMCODE and @TOCODE and APOS_Item_Master.POS_Code=@POSCode and APOS_PurchaseMaster.Firm=@Firm ";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCODE", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + "StockSupplierSaleRate.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Location", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else if (reporton == "Item Manufacturer")
                {
                    // The manufacturer branch repeats the same shape with
                    // StockManufacturerSaleRate.rpt.
                    Header = "STOCK STATUS(MANUFACTURER WISE) FOR LOCATION  '" + location + "'  AS ON " + date;
                    if ((string.IsNullOrEmpty(fromcode)) || (string.IsNullOrEmpty(tocode)))
                    {
                        string query = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.Location,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Tax FROM  APOS_Item_Master INNER JOIN APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseMaster.Location=@Location and APOS_Item_Master.POS_Code=@POSCode  and APOS_PurchaseMaster.Firm=@Firm ";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + "StockManufacturerSaleRate.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Location", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // The range applies to APOS_PurchaseMaster.Manufacturer.
                        string query = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Tax FROM  APOS_Item_Master INNER JOIN APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Manufacturer between @FRMCODE and @TOCODE and APOS_Item_Master.POS_Code=@POSCode and APOS_PurchaseMaster.Firm=@Firm ";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCODE", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + "StockManufacturerSaleRate.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Location", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else
                {
                    // Reached for any reporton text not matched above, so an unexpected label
                    // silently produces the brand-wise report.
                    Header = "STOCK STATUS(BRAND WISE) FOR LOCATION  '" + location + "'  AS ON " + date;
                    if ((string.IsNullOrEmpty(fromcode)) || (string.IsNullOrEmpty(tocode)))
                    {
                        string query = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.Location,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Tax FROM  APOS_Item_Master INNER JOIN APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseMaster.Location=@Location and APOS_Item_Master.POS_Code=@POSCode  and APOS_PurchaseMaster.Firm=@Firm ";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + "StockBrandSaleRate.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Location", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // The range applies to APOS_PurchaseMaster.Brand.
                        string query = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.Tax FROM  APOS_Item_Master INNER JOIN APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Brand between @FRMCODE and @TOCODE and APOS_Item_Master.POS_Code=@POSCode and APOS_PurchaseMaster.Firm=@Firm ";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCODE", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + "StockBrandSaleRate.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Location", Header);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
            }
            catch (SqlException ex)
            {
                // SqlException is caught first because it derives from Exception. Both handlers
                // show the same message. return ends the Load handler after the finally block
                // runs; the form still opens, with whatever the viewer held at that point.
                MessageBox.Show(ex.Message.ToString(), "REPORT ERROR", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            catch (Exception ex)
            {
                // Catches every other failure in Load, such as a missing .rpt file, a parameter
                // name absent from the layout, or a null firm.
                MessageBox.Show(ex.Message.ToString(), "REPORT ERROR", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            finally
            {
                // Runs after success and after either catch. Closing an already-closed
                // SqlConnection does not throw, so this is harmless when Fill has already closed
                // it.
                con.Close();
            }
        }
        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees key presses even while the
        /// viewer has focus. Only Escape is handled.
        /// </summary>
        private void StockStatusonSaleRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Choosing Cancel in the prompt leaves the form open and unchanged.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    // Closing a form shown with Show also disposes it, which runs Dispose below
                    // and releases the report document.
                    this.Close();
                }
            }
        }
        /// <summary>
        /// The designer's components container and the viewer's report document are disposed
        /// here. The viewer is disposed through the form's Controls collection by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The type check skips the release when no report was bound, for example after a
            // failed Load, or when the source is not a ReportDocument.
            if (disposing && crystalReportViewer1 != null && crystalReportViewer1.ReportSource is ReportDocument)
            {
                ReportDocument shownRpt = (ReportDocument)crystalReportViewer1.ReportSource;
                // The viewer is detached before Close and Dispose, so that when base.Dispose later
                // disposes the viewer it no longer references a closed document.
                crystalReportViewer1.ReportSource = null;
                shownRpt.Close();
                shownRpt.Dispose();
            }
            // components is the designer container; it is disposed only on an explicit dispose,
            // not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call comes last; it disposes the child controls, the viewer among them.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Created in InitializeComponent; Load sets its ReportSource, and Dispose clears it.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the viewer to fill the form, with its close button, refresh button, logo and tool
        /// panel hidden. It also sets a maximized fixed-dialog window with KeyPreview on, and wires
        /// the Load and KeyDown handlers that drive the rest of the class.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POS.Report.StockStatusonSaleRate));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            //
            // crystalReportViewer1
            //
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            //
            // StockStatusonSaleRate
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "StockStatusonSaleRate";
            this.Text = "STOCK STATUS ON SALE RATE";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.StockStatuconSaleRate_Load);
            this.KeyDown += new KeyEventHandler(this.StockStatusonSaleRate_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
