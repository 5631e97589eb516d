/*
 * Shows a stock report for one location and firm in a Crystal Reports viewer. A caller builds the
 * form, calls FTData to set the item range, location, date, grouping choice, firm and session, and
 * then shows it. When the form loads, it reads a footer text from PCS_INFO, picks one of six .rpt
 * layouts from the grouping choice, and fills a DataTable from APOS_PurchaseMaster, filtered by
 * location, firm and an optional range. It then binds the table and three report parameters to the
 * viewer. When the form closes, the ReportDocument is detached from the viewer and disposed;
 * pressing Escape asks before closing.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class StockStatusForm : Form
    {
        /// <summary>
        /// Data-access helper; it is used only in the constructor to get the connection string that
        /// con is built from.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// A connection of its own, built from dlac's connection string; every adapter in the Load
        /// handler runs on it, and the Load handler's finally block closes it.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Holds whichever adapter ran last; each query in the Load handler replaces it.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// The DataTable that the chosen report is bound to; FTData has a string parameter with the
        /// same name, which hides this field inside that method.
        /// </summary>
        System.Data.DataTable dt;
        DataSet ds;
        DataSet dsRPTPATH;
        /// <summary>
        /// Base folder for the .rpt files; the Load handler sets it and adds a file name straight
        /// after it, so it must end with a path separator.
        /// </summary>
        public string reportpath = "";
        /// <summary>
        /// The range bounds, location, date text, grouping choice, firm and session below are all
        /// set by FTData and read by the Load handler.
        /// </summary>
        public string fromcode;
        public string tocode;
        public string location;
        /// <summary>
        /// Title text built in the Load handler and passed to the report's "Location" parameter in
        /// place of the bare location.
        /// </summary>
        public string Header;
        public string date;
        /// <summary>
        /// Footer text passed to the report's "SNO" parameter; it comes from the PCS_INFO lookup in
        /// the Load handler.
        /// </summary>
        public string sno;
        public string reporton;
        public string firm;
        public string session;

        /// <summary>
        /// Builds a connection with dlac's connection string before the designer controls exist,
        /// and hooks FormClosed so the report document is released when the form goes away.
        /// </summary>
        public StockStatusForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
            // This handler is attached in code; Load and KeyDown are wired in InitializeComponent.
            FormClosed += StockStatusForm_FormClosed;
        }
        /// <summary>
        /// Must be called before the form is shown, because the Load handler reads every value set
        /// here. If it is skipped, reporton is null, the first Equals call throws, and the general
        /// catch shows that error instead of a report.
        /// </summary>
        public void FTData(string fromitem, string toitem, string loc, string dt, ComboBox rpton, string fm,string ssn)
        {
            fromcode = fromitem;
            tocode = toitem;
            location = loc;
            // Here dt is the string parameter, not the DataTable field, so the date text ends up
            // in date.
            date = dt;
            // Only the combo box's text at the time of this call is kept, so later changes to the
            // combo box do not change the report.
            reporton = rpton.Text;
            firm = fm;
            // session is stored but the Load handler never reads it.
            session = ssn;
        }
        /// <summary>
        /// Builds and binds the whole report in one pass. Each branch has the same steps: build the
        /// title, choose an unfiltered or a ranged query, fill dt, load the .rpt, then set the data
        /// source, then the FIRM, Location and SNO parameters, then give it to the viewer.
        /// </summary>
        private void StockStatusForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first row that matches User_Level 'Admin' is used; any further rows are
                // ignored.
                string query = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                // Fill opens con if it is closed and closes it again afterwards, so no explicit
                // Open is needed.
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A DBNull CPrintText gives an empty string from ToString, so sno becomes ""
                    // when the admin row has no print text, and the built-in text is used only
                    // when no admin row exists.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100199";
                }
                // All six layouts are loaded from this one folder; a missing file makes rd.Load
                // throw, and the general catch handles it.
                reportpath = @"C:\JALNOREX\";

                // The checks are ordinal and case-sensitive, and anything that matches none of the
                // five names falls through to the brand report. For example, "item code" in
                // lowercase gives the brand-wise report.
                if (reporton.Equals("Item Code"))
                {
                    // With location "MAIN" and date text "D", the title reads "Stock Status(Item
                    // Wise) For Location 'MAIN'  as on D", with two spaces before "as".
                    Header = "Stock Status(Item Wise) For Location '" + location + "'  as on " + date;
                    //--------Report Load
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {

                        // The item-wise and brand-wise queries leave out Category, which the other
                        // four select; the .rpt layouts expect the columns their own query
                        // returns.
                        string query1 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.ReOrder_Level, APOS_PurchaseMaster.Minimum_Level, APOS_PurchaseMaster.Maximum_Level,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.MRP, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Tax FROM APOS_PurchaseMaster  where " +
                                       " APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";

                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);

                        // A new ReportDocument is made for each load; FormClosed is the only place
                        // in this file that disposes it.
                        ReportDocument rd = new ReportDocument();
                        rd.Load(reportpath + "StockStatusReport.rpt");
                        // The data source is set before the parameters, and the FIRM, Location and
                        // SNO names must match the parameters defined in the .rpt file.
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("Location", Header);
                        rd.SetParameterValue("SNO", sno);
                        // From here the viewer holds the document until StockStatusForm_FormClosed
                        // takes it back and disposes it.
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {

                        // BETWEEN includes both bounds. If Item_Code holds text, the comparison is
                        // character by character: from "A100" to "A200" includes "A150", and also
                        // "A1000", because "A1000" sorts before "A200".
                        string query1 = "SELECT  APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.ReOrder_Level, APOS_PurchaseMaster.Minimum_Level, APOS_PurchaseMaster.Maximum_Level,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.MRP, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Tax FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Item_Code between @FRMITEM and @TOITEM and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";

                        da = new SqlDataAdapter(query1, con);
                        // AddWithValue types each parameter from its .NET value, so all four
                        // parameters here are sent as strings.
                        da.SelectCommand.Parameters.AddWithValue("@FRMITEM", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOITEM", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rd = new ReportDocument();
                        rd.Load(reportpath + "StockStatusReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("Location", Header);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }

                }
                else if (reporton.Equals("Item Category"))
                {
                    // Category-wise output filters its range on Category and uses the category
                    // layout.
                    Header = "Stock Status(Category Wise) For Location '" + location + "'  as on " + date;
                    // The same rule applies as for item codes: either bound left empty means no
                    // range filter.
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        string query1 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.ReOrder_Level, APOS_PurchaseMaster.Minimum_Level, APOS_PurchaseMaster.Maximum_Level,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.MRP, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Tax FROM APOS_PurchaseMaster  where " +
                                       " APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";

                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rd = new ReportDocument();
                        rd.Load(reportpath + "StockCategoryReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("Location", Header);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // The range here applies to Category instead of Item_Code; the location
                        // and firm filters stay the same.
                        string query1 = "SELECT  APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.ReOrder_Level, APOS_PurchaseMaster.Minimum_Level, APOS_PurchaseMaster.Maximum_Level,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.MRP, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Tax FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Category between @FRMITEM and @TOITEM and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";

                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMITEM", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOITEM", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rd = new ReportDocument();
                        rd.Load(reportpath + "StockCategoryReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("Location", Header);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else if (reporton.Equals("Item Group"))
                {
                    // Group-wise output uses StockGroupReport.rpt and filters its range on
                    // Item_Group.
                    Header = "Stock Status(Group Wise) For Location '" + location + "'  as on " + date;
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {

                        string query1 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.ReOrder_Level, APOS_PurchaseMaster.Minimum_Level, APOS_PurchaseMaster.Maximum_Level,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.MRP, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Tax FROM APOS_PurchaseMaster  where " +
                                       " APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";

                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rd = new ReportDocument();
                        rd.Load(reportpath + "StockGroupReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("Location", Header);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Item_Group values between the two bounds, inclusive, are selected within
                        // the location and firm.
                        string query1 = "SELECT  APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.ReOrder_Level, APOS_PurchaseMaster.Minimum_Level, APOS_PurchaseMaster.Maximum_Level,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.MRP, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Tax FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Item_Group between @FRMITEM and @TOITEM and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";

                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMITEM", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOITEM", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rd = new ReportDocument();
                        rd.Load(reportpath + "StockGroupReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("Location", Header);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }

                }
                else if (reporton.Equals("Item Supplier"))
                {
                    // Supplier-wise output is the only one that joins a second table, to add
                    // Supplier_Name.
                    Header = "Stock Status(Supplier Wise) For Location '" + location + "'  as on " + date;
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        // Because of the INNER JOIN, an item whose Supplier_Code has no row in
                        // APOS_Supplier_Master is left out of this report, even though it would
                        // appear in the other five.
                        string query1 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.ReOrder_Level, APOS_PurchaseMaster.Minimum_Level, APOS_PurchaseMaster.Maximum_Level,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.MRP, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.Manufacturer,APOS_Supplier_Master.Supplier_Name,APOS_PurchaseMaster.Tax FROM APOS_PurchaseMaster INNER JOIN APOS_Supplier_Master ON APOS_PurchaseMaster.Supplier_Code=APOS_Supplier_Master.Supplier_Code  where " +
                                       " APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";

                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rd = new ReportDocument();
                        rd.Load(reportpath + "StockSupplierReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("Location", Header);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // The range is tested on the purchase table's Supplier_Code, so it
                        // compares supplier codes, not supplier names.
                        string query1 = "SELECT  APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.ReOrder_Level, APOS_PurchaseMaster.Minimum_Level, APOS_PurchaseMaster.Maximum_Level,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.MRP, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.Manufacturer,APOS_Supplier_Master.Supplier_Name,APOS_PurchaseMaster.Tax FROM APOS_PurchaseMaster INNER JOIN APOS_Supplier_Master ON APOS_PurchaseMaster.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseMaster.Supplier_Code between @FRMITEM and @TOITEM and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";

                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMITEM", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOITEM", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rd = new ReportDocument();
                        rd.Load(reportpath + "StockSupplierReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("Location", Header);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }

                }
                else if (reporton.Equals("Item Manufacturer"))
                {
                    // Manufacturer-wise output filters its range on the Manufacturer column of
                    // APOS_PurchaseMaster itself.
                    Header = "Stock Status(Manufacturer Wise) For Location '" + location + "'  as on " + date;
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        string query1 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.ReOrder_Level, APOS_PurchaseMaster.Minimum_Level, APOS_PurchaseMaster.Maximum_Level,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.MRP, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Tax FROM APOS_PurchaseMaster  where " +
                                       " APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";

                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rd = new ReportDocument();
                        rd.Load(reportpath + "StockManufacturerReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("Location", Header);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Manufacturer values between the bounds, inclusive, are selected; both
                        // are compared as the column's stored values.
                        string query1 = "SELECT  APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.ReOrder_Level, APOS_PurchaseMaster.Minimum_Level, APOS_PurchaseMaster.Maximum_Level,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.MRP, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Tax FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Manufacturer between @FRMITEM and @TOITEM and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";

                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMITEM", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOITEM", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rd = new ReportDocument();
                        rd.Load(reportpath + "StockManufacturerReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("Location", Header);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }

                }
                else
                {
                    // This is the fallback branch: any reporton value not matched above, including
                    // an empty string, gives the brand-wise report.
                    Header = "Stock Status(Brand Wise) For Location '" + location + "'  as on " + date;
                    //--------Report Load
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {

                        // Like the item-wise query, this one does not select Category.
                        string query1 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.ReOrder_Level, APOS_PurchaseMaster.Minimum_Level, APOS_PurchaseMaster.Maximum_Level,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.MRP, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Tax FROM APOS_PurchaseMaster  where " +
                                       " APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";

                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rd = new ReportDocument();
                        rd.Load(reportpath + "StockBrandReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("Location", Header);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {

                        // The range is tested on Brand, inclusive at both ends, within the
                        // location and firm.
                        string query1 = "SELECT  APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.ReOrder_Level, APOS_PurchaseMaster.Minimum_Level, APOS_PurchaseMaster.Maximum_Level,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.MRP, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Brand,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Supplier_Code,APOS_PurchaseMaster.Manufacturer,APOS_PurchaseMaster.Tax FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Brand between @FRMITEM and @TOITEM and APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";

                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMITEM", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOITEM", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rd = new ReportDocument();
                        rd.Load(reportpath + "StockBrandReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("Location", Header);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }

                }
            }
            catch (SqlException sqex)
            {
                MessageBox.Show(sqex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not an error occurred. Closing a connection that Fill has
                // already closed does not throw.
                con.Close();
            }
        }

        /// <summary>
        /// Runs after the form has closed, whether by Escape or by the window frame.
        /// </summary>
        private void StockStatusForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The cast gives null when the load failed before any document was given to the
            // viewer, and in that case there is nothing to release.
            ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument;
            // The viewer is detached first so that it never holds a document that has already been
            // closed and disposed.
            crystalReportViewer1.ReportSource = null;
            if (rd != null)
            {
                // Close frees the document's engine resources; Dispose then releases the object
                // itself.
                rd.Close();
                rd.Dispose();
            }
        }

        /// <summary>
        /// This receives keys even while the viewer has focus, because the designer sets KeyPreview
        /// to true.
        /// </summary>
        private void StockStatusForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Only OK closes the form; Cancel or dismissing the prompt leaves the report open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    // Close raises FormClosed, which disposes the report document.
                    Close();
                }
            }
        }
    }
}
