/*
 * Moves item data between SQL Server and Excel workbooks through a small dialog. Blank Format
 * writes a styled 25-column header sheet named Inventory into the folder typed in the path box.
 * Export reopens that workbook as a template and fills it from a join of the item master, rate and
 * purchase tables, using the same column order. Import reads the Inventory sheet of a chosen
 * workbook row by row. For each row it cleans the values, checks the tax, unit and brand codes,
 * picks a location and adds or updates the item in three tables. The firm name and the effective
 * date come from the owner window's title, and the settings and connection live in fields that all
 * the handlers share.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.Drawing;
using ExcelDataReader;
using System.Data;
using System.Text.RegularExpressions;
using System.Text;

namespace POS
{
    /// <summary>
    /// Every query in this form runs on the single connection held in con. Each method opens it
    /// just before a command and closes it just after. A method must therefore never call another
    /// write method while the connection is open, because the callee opens it again.
    /// </summary>
    public class ImportExportMenuItems : Form
    {

        /// <summary>
        /// The constructor replaces this initial object with a connection built from DataLAccess's
        /// connection string, so the object created here is never the one that is opened.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Shared adapter, overwritten by each query in Export, Blank and Import before use.
        /// </summary>
        private SqlDataAdapter da;
        private SqlCommand cmd;
        /// <summary>
        /// ds is overwritten by each settings query and by the per-row location lookup in the
        /// import loop, so it only ever holds the most recent result.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Kept apart from ds so the firm's default-location result is not replaced by the settings
        /// queries that reuse ds.
        /// </summary>
        private DataSet dsassignloc;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Text of the cell most recently written by Export. It is only a scratch value inside the
        /// export loop.
        /// </summary>
        public string data;
        public string deflocation;

        public string mname = "";
        /// <summary>
        /// Import sets this to "N" for every row and passes it to both the item master write and
        /// the purchase master write.
        /// </summary>
        public string Expire;
        /// <summary>
        /// Expiry text written to all three tables. It is either the owner-title date unchanged or
        /// that date plus two months, depending on the "Search Cust. Identifier Wise" setting.
        /// </summary>
        public string expirydate;
        /// <summary>
        /// Active text of the "Item Code as BarCode" setting. Only the exact string "True" turns on
        /// the fallback from a blank barcode to the item code.
        /// </summary>
        public string ams;
        /// <summary>
        /// The first run of three slash-separated digit groups found in the owner window's title.
        /// It is written as Effect_From for new item master rows.
        /// </summary>
        public string effectfrom;
        /// <summary>
        /// Active text of the "Search Cust. Identifier Wise" setting, or "False" when the procedure
        /// returns no rows.
        /// </summary>
        public string searchcustid;
        /// <summary>
        /// Default location for the firm. It is not cleared when the lookup finds no row, so it
        /// keeps its value from an earlier import, or null on the first import.
        /// </summary>
        public string assignloc;
        /// <summary>
        /// Firm name taken from the owner's title on load. Every lookup and write filters by it or
        /// stores it.
        /// </summary>
        public string firm;
        /// <summary>
        /// Reset to "P - Percentage" at the start of each import and written as Disc_Type in the
        /// purchase master.
        /// </summary>
        public string idisctype;
        /// <summary>
        /// i and j are the row and column counters of the export loop. They are kept as fields, so
        /// their values remain after an export.
        /// </summary>
        public int i;
        public int j;
        /// <summary>
        /// CreateConnection runs before SqlCon is read, so the connection string is copied from the
        /// data layer's prepared connection. InitializeComponent then builds the controls.
        /// </summary>
        public ImportExportMenuItems()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
        }

        /// <summary>
        /// Filters window messages so that one system-menu command never reaches the default
        /// handler. All other messages pass through unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;

            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // The WParam value identifies what is occurring.
                    int command = m.WParam.ToInt32() & 0xFFF0;
                    // The mask above clears the low four bits of WParam, which Windows uses
                    // internally, so this one command matches whatever those bits hold. Returning
                    // without calling base.WndProc means Windows never carries the command out for
                    // this form.
                    if (command == 0xF010)
                    {
                        return;
                    }
                    // Any other system command falls through to the default handler below.
                    break;
            }
            // Pass message to default handler.
            base.WndProc(ref m);
        }


        /// <summary>
        /// The form must be shown with an owner whose type is Login, because the cast below throws
        /// otherwise. The owner's title text is the only source of the firm name here.
        /// </summary>
        private void ImportMenuItems_Load(object sender, EventArgs e)
        {
            Login login = (Login)this.Owner;
            // Default folder for Blank Format and Export. Import needs a file path in this box
            // instead, which the Browse button supplies.
            txtFILEPATH.Text = @"D:\MenuItems";
            string txt = this.Owner.Text;
            // Lazy capture of the text between the first "->" and the next "-@-". For example,
            // "POS ->Main Store -@- Admin" gives "Main Store" after Trim. When nothing matches,
            // Groups[1].Value is empty, so firm becomes "".
            string pattern = "->(.*?)-@-";

            Match match = Regex.Match(txt, pattern);
            firm = match.Groups[1].Value.Trim();
            // Stored so the settings procedure can be queried for this machine.
            mname = System.Environment.MachineName;

        }

        /// <summary>
        /// Fills Import.xlsx with every joined item row, using BlankFormat.xlsx from the same
        /// folder as the template. Blank Format must therefore have been run on this folder first.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Both joins are inner joins. An item appears only if it has a rate row with the
                // same code and POS code and at least one purchase row with the same code. An item
                // with several matching rate or purchase rows appears once per combination. The 25
                // columns follow exactly the header order written by Blank Format and the indices
                // read by Import.
                string sqlselect1 = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Short_Code,APOS_Item_Master.Alias_Name,APOS_Item_Master.Item_Category,APOS_Item_Master.Item_Group,APOS_Item_Master.Brand,APOS_Item_Master.UOM,APOS_Item_Master.Size,APOS_Item_Master.BarCode,APOS_Item_Master.EANCode,APOS_Item_Master.HSN,APOS_PurchaseMaster.Manufacturer,APOS_Item_Master.MRP," +
                    "APOS_Item_Master.Purchase_Cost,APOS_Item_Master.Purchase_Tax,APOS_Item_Master.Opening_Balance,APOS_TempRate.Free_Qty,APOS_TempRate.Rate_F,APOS_TempRate.Rate_S,APOS_TempRate.Rate_T,APOS_Item_Master.Tax,APOS_PurchaseMaster.CESSPER,APOS_PurchaseMaster.Supplier_Code,APOS_Item_Master.POS_Code " +
                    "from APOS_Item_Master INNER JOIN APOS_TempRate on APOS_Item_Master.Item_Code=APOS_TempRate.Item_Code and APOS_Item_Master.POS_Code=APOS_TempRate.POS_Code  INNER JOIN APOS_PurchaseMaster on APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code";
                da = new SqlDataAdapter(sqlselect1, con);
                ds = new DataSet();
                da.Fill(ds);
                // The path box is read as a folder here. When it holds a file path chosen with
                // Browse, the files below are looked for beside a folder of that name.
                DirectoryInfo dirInfo = new DirectoryInfo(txtFILEPATH.Text.Trim());
                if (!dirInfo.Exists)
                {
                    MessageBox.Show("First click on a Blank Format then click on Import");
                }
                // The template is the header-only workbook from Blank Format. Any exception in
                // this handler, such as a missing template, a database error or a locked file,
                // shows the full exception text and then the blank-format hint.
                FileInfo template = new FileInfo(dirInfo.FullName + @"\" + "BlankFormat" + ".xlsx");
                FileInfo newFile = new FileInfo(dirInfo.FullName + @"\" + "Import" + ".xlsx");
                // An earlier Import.xlsx is deleted so the package below is built fresh from the
                // template instead of from an old export. The file is deleted even when the export
                // fails later.
                if (newFile.Exists)
                {
                    newFile.Delete();
                    newFile = new FileInfo(dirInfo.FullName + @"\" + "Import" + ".xlsx");
                }
                {
                    using (ExcelPackage excelPackage = new ExcelPackage(newFile, template))
                    {

                        ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets[1];

                        // Result row i, column j goes to sheet row i + 2, column j + 1, so row 1
                        // keeps the template's headers. For example, the first item code lands in
                        // row 2, column 1. Every value is written as text through ToString, and a
                        // database null becomes an empty string.
                        for (i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                        {
                            for (j = 0; j <= ds.Tables[0].Columns.Count - 1; j++)
                            {
                                data = ds.Tables[0].Rows[i].ItemArray[j].ToString();
                                worksheet.Cells[i + 2, j + 1].Value = data;

                            }

                        }
                        // Makes the saved sheet open in normal view rather than page layout.
                        worksheet.View.PageLayoutView = false;
                        // Writes only Import.xlsx; the template file is left as it was.
                        excelPackage.Save();
                        MessageBox.Show("Data Exported successfully");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                MessageBox.Show("Please first create a blank format");
            }
        }

        /// <summary>
        /// Creates the folder if it is missing and writes BlankFormat.xlsx, which holds only the
        /// styled header row that Export and Import depend on.
        /// </summary>
        private void btnBlank_Click(object sender, EventArgs e)
        {
            try
            {
                string sqlselect1 = "select * from APOS_Item_Master";
                da = new SqlDataAdapter(sqlselect1, con);
                ds = new DataSet();
                da.Fill(ds);

                // CreateDirectory creates any missing folders along the path and does nothing when
                // the folder already exists.
                Directory.CreateDirectory(txtFILEPATH.Text.Trim());
                DirectoryInfo dirInfo = new DirectoryInfo(txtFILEPATH.Text.Trim());
                if (!dirInfo.Exists)
                {
                    MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
                }
                // An existing BlankFormat.xlsx is replaced. If the file is open in Excel, the
                // delete throws, and the general catch shows the "might be open" message.
                FileInfo newFile = new FileInfo(dirInfo.FullName + @"\" + "BlankFormat" + ".xlsx");
                if (newFile.Exists)
                {
                    newFile.Delete();
                    newFile = new FileInfo(dirInfo.FullName + @"\" + "BlankFormat" + ".xlsx");
                }
                {
                    using (ExcelPackage excelPackage = new ExcelPackage(newFile))
                    {
                        // Import finds this sheet by the name "Inventory", so renaming it makes
                        // every import of an edited export fail.
                        ExcelWorksheet Summary = excelPackage.Workbook.Worksheets.Add("Inventory");
                        // These 25 headers must stay in the same order as the Export SELECT list
                        // and the rows[0] to rows[24] reads in Import. Adding, removing or moving
                        // a column means changing all three places.
                        Summary.Cells[1, 1].Value = "Item Code";
                        Summary.Cells[1, 2].Value = "Item Description";
                        Summary.Cells[1, 3].Value = "Short Code";
                        Summary.Cells[1, 4].Value = "Alias Name";
                        Summary.Cells[1, 5].Value = "Item Category";
                        Summary.Cells[1, 6].Value = "Item Group";
                        Summary.Cells[1, 7].Value = "Brand";
                        Summary.Cells[1, 8].Value = "UOM";
                        Summary.Cells[1, 9].Value = "Size";
                        Summary.Cells[1, 10].Value = "BarCode";
                        Summary.Cells[1, 11].Value = "EANCode";
                        Summary.Cells[1, 12].Value = "HSN";
                        Summary.Cells[1, 13].Value = "Manufacturer";
                        Summary.Cells[1, 14].Value = "MRP";
                        Summary.Cells[1, 15].Value = "Purchase Rate";
                        Summary.Cells[1, 16].Value = "Purchase Tax";
                        Summary.Cells[1, 17].Value = "Opening Balance";
                        Summary.Cells[1, 18].Value = "Free Qty";
                        Summary.Cells[1, 19].Value = "First Rate";
                        Summary.Cells[1, 20].Value = "Second Rate";
                        Summary.Cells[1, 21].Value = "Third Rate";
                        Summary.Cells[1, 22].Value = "Tax";
                        Summary.Cells[1, 23].Value = "CessPer";
                        Summary.Cells[1, 24].Value = "Supplier Code";
                        Summary.Cells[1, 25].Value = "POS Code";

                        // Styles only row 1, columns 1 to 25, which are the header cells just
                        // written.
                        using (ExcelRange col = Summary.Cells[1, 1, 1, 25])
                        {
                            col.Style.Font.Bold = true;
                            col.Style.Fill.PatternType = ExcelFillStyle.Solid;
                            col.Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.Azure);
                            col.Style.Font.Color.SetColor(System.Drawing.Color.Black);
                        }

                        // Page header and footers used when the sheet is printed. The EPPlus
                        // constants insert field codes that Excel fills in at print time with the
                        // page number, page count, sheet name, and file path and name.
                        Summary.HeaderFooter.OddHeader.CenteredText = "&24&U&\"Arial,Regular Bold\" Menu Items";
                        Summary.HeaderFooter.OddFooter.RightAlignedText =
                            string.Format("Page {0} of {1}", ExcelHeaderFooter.PageNumber, ExcelHeaderFooter.NumberOfPages);
                        Summary.HeaderFooter.OddFooter.CenteredText = ExcelHeaderFooter.SheetName;
                        Summary.HeaderFooter.OddFooter.LeftAlignedText = string.Format("{0}{1}", ExcelHeaderFooter.FilePath, ExcelHeaderFooter.FileName);
                        // Document properties stored inside the workbook. Import does not read
                        // them.
                        excelPackage.Workbook.Properties.Title = "Inventory";
                        excelPackage.Workbook.Properties.Author = "Kestrel";
                        excelPackage.Workbook.Properties.Comments = "This excel sheet for Menu Items";
                        excelPackage.Workbook.Properties.Company = "Kestrel Systems";
                        excelPackage.Save();
                        MessageBox.Show("Blank Format created Successfully");
                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception es)
            {
                MessageBox.Show("Excel Sheet might be open");
                es.ToString();
            }


        }

        /// <summary>
        /// Asks for confirmation before closing; Cancel leaves the form open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
                txtFILEPATH.Text = "";
            }
        }

        /// <summary>
        /// Puts the full path of the chosen file into the box, which is the form Import expects.
        /// Blank Format and Export read the same box as a folder.
        /// </summary>
        private void btnBROWSE_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtFILEPATH.Text = openFileDialog1.FileName.ToString();
            }
        }


        /// <summary>
        /// Imports the Inventory sheet of the workbook named in the path box. It loads two settings
        /// and the firm's default location once, then checks and writes each row in order. It stops
        /// at the first row that fails a code check.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Registers the code-page encodings that ExcelDataReader needs to read older binary
            // .xls files on .NET Core and later. Registering it again on a later click is
            // harmless.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            try
            {
                // Reads the "Search Cust. Identifier Wise" setting for this machine and firm. Only
                // the Active column of the first row is used.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Search Cust. Identifier Wise");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // A missing setting is treated the same as an inactive one.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    searchcustid = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    searchcustid = "False";
                }
                string txt4 = this.Owner.Text;
                // Finds the first three digit runs joined by slashes in the owner's title. With no
                // match, the text is empty, so Effect_From and the expiry end up empty or fail to
                // parse.
                Regex methodRegex4 = new Regex(@"(\d+)[/](\d+)[/](\d+)");

                Match myMatch4 = methodRegex4.Match(txt4);
                effectfrom = myMatch4.ToString();
                // Only the exact text "False" keeps the expiry equal to the effective date. Any
                // other text, including "True" or an empty Active value, adds two months.
                // DateTime.Parse uses the current culture, and AddMonths moves a day 31 back to
                // the last day of a shorter target month. ToString also adds a time part to the
                // text.
                if (searchcustid == "False")
                {
                    expirydate = myMatch4.ToString();
                }

                else
                {
                    expirydate = DateTime.Parse(myMatch4.ToString()).AddMonths(2).ToString();
                }

                // The firm's default location, used for rows whose POS code has no entry in
                // APOS_LocationAssign.
                string sqlSelect2 = "select Location from APOS_DefaultLocation where Firm=@Firm";
                da = new SqlDataAdapter(sqlSelect2, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsassignloc = new DataSet();
                da.Fill(dsassignloc, "APOS_DefaultLocation");
                if (dsassignloc.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = dsassignloc.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();

                }

                // Reads the "Item Code as BarCode" setting in the same way as the first setting,
                // again using the first row only.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Item Code as BarCode");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    ams = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    ams = "False";
                }


                // These locals are reused for every row. Each one is overwritten in the loop
                // before it is used, so no value carries over from the previous row.
                string Item_Code = "";
                string Description = "";
                string Short_Code = "";
                string Alias_Name = "";
                string Item_Category = "";
                string Item_Group = "";
                string UOM = "";
                string Brand = "";
                string MRP = "";
                string EANCode = "";
                string Company = "";
                string BarCode = "";
                string BarCode_Print = "";
                string Purchase_Cost = "";
                string Opening_Balance = "";
                string Rate_F = "";
                string Rate_S = "";
                string Rate_T = "";
                string Tax = "";
                string Purchase_Tax = "";
                string QOH = "";
                string Free_Qty = "";
                string FQOH = "";
                string ReOrder_Qty = "";
                string ReOrder_Level = "";
                string Minimum_Level = "";
                string Maximum_Level = "";
                string Tax_Type = "";
                string POS_Code = "";
                string size = "";
                string suppcode = "";
                string cessper = "";
                string hsn = "";
                string Active = "";

                // Discount type written to the purchase master for every imported row.
                idisctype = "P - Percentage";

                // FileShare.ReadWrite lets the workbook be read even while Excel has it open.
                using (var stream = File.Open(txtFILEPATH.Text.Trim(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // Auto-detect format, supports:
                    //  - Binary Excel files (2.0-2003 format; *.xls)
                    //  - OpenXml Excel files (2007 format; *.xlsx)
                    using (var reader = ExcelReaderFactory.CreateReader(stream))
                    {


                        // With UseHeaderRow set, the first sheet row becomes the column names and
                        // is not imported as data. Columns are still read by position, so the
                        // header text itself does not matter, but the column order does.
                        var result = reader.AsDataSet(new ExcelDataSetConfiguration()
                        {
                            // Gets or sets a callback to obtain configuration options for a DataTable. 
                            ConfigureDataTable = (_) => new ExcelDataTableConfiguration()
                            {
                                UseHeaderRow = true
                            }
                        });


                        // The result of each spreadsheet is in result.Tables
                        DataTable table = result.Tables["Inventory"];
                        // If the workbook has no sheet named Inventory, table is null and this
                        // line throws. The outer catch then shows the message and nothing is
                        // imported.
                        foreach (DataRow rows in table.Rows)
                        {
                            // The item code and description are used exactly as read. They form
                            // part of the key that decides whether a row is updated or inserted.
                            Item_Code = rows[0].ToString();
                            Description = rows[1].ToString();
                            Short_Code = rows[2].ToString();
                            // Optional text columns are cleaned the same way throughout: an empty
                            // cell or the text "0" becomes "". This turns zeros from numeric cells
                            // into blanks for alias, brand, UOM, size, EAN, HSN, manufacturer,
                            // supplier and POS code.
                            if (string.IsNullOrEmpty(Short_Code) || Short_Code == "0")
                            {
                                Short_Code = "";
                            }
                            Alias_Name = rows[3].ToString();
                            if (string.IsNullOrEmpty(Alias_Name) || Alias_Name == "0")
                            {
                                Alias_Name = "";
                            }
                            Item_Category = rows[4].ToString();
                            Item_Group = rows[5].ToString();
                            Brand = rows[6].ToString();
                            if (string.IsNullOrEmpty(Brand) || Brand == "0")
                            {
                                Brand = "";
                            }
                            UOM = rows[7].ToString();
                            if (string.IsNullOrEmpty(UOM) || UOM == "0")
                            {
                                UOM = "";
                            }
                            size = rows[8].ToString();
                            if (string.IsNullOrEmpty(size) || size == "0")
                            {
                                size = "";
                            }
                            BarCode = rows[9].ToString();

                            // When the setting is on, a blank or "0" barcode falls back to the
                            // item code, so every row gets a barcode. When it is off, such a
                            // barcode stays blank along with its print form.
                            if (ams == "True")
                            {
                                if (string.IsNullOrEmpty(BarCode) || BarCode == "0")
                                {
                                    BarCode = rows[0].ToString();
                                }
                                else
                                {
                                    BarCode = rows[9].ToString();
                                }
                                // The print form wraps the code in asterisks. For example, item
                                // code A100 with a blank barcode cell gives the barcode A100 and
                                // the print form *A100*.
                                BarCode_Print = "*" + BarCode + "*";
                            }
                            else
                            {
                                // When the setting is off, a blank or "0" barcode clears both
                                // fields instead of falling back to the item code.
                                if (string.IsNullOrEmpty(BarCode) || BarCode == "0")
                                {
                                    BarCode = "";
                                    BarCode_Print = "";
                                }
                                else
                                {
                                    BarCode = rows[9].ToString();
                                    BarCode_Print = "*" + BarCode + "*";
                                }
                            }

                            EANCode = rows[10].ToString();
                            if (string.IsNullOrEmpty(EANCode) || EANCode == "0")
                            {
                                EANCode = "";
                            }
                            hsn = rows[11].ToString();
                            if (string.IsNullOrEmpty(hsn) || hsn == "0")
                            {
                                hsn = "";
                            }
                            // Column 12 is the Manufacturer header. Its value is passed on as the
                            // manufacturer of the purchase master row.
                            Company = rows[12].ToString();
                            if (string.IsNullOrEmpty(Company) || Company == "0")
                            {
                                Company = "";
                            }
                            // MRP and purchase cost are not cleaned here. MRP is later parsed as a
                            // decimal by the item master insert and by the purchase master writes,
                            // so a blank or non-numeric MRP makes those writes fail.
                            MRP = rows[13].ToString();
                            Purchase_Cost = rows[14].ToString();
                            // A blank or "0" purchase tax becomes "NT"; any other text is kept as
                            // written.
                            Purchase_Tax = rows[15].ToString();
                            if (string.IsNullOrEmpty(Purchase_Tax) || Purchase_Tax == "0")
                            {
                                Purchase_Tax = "NT";
                            }
                            else
                            {
                                Purchase_Tax = rows[15].ToString();
                            }
                            // Tax_Type follows the cleaned purchase tax. A sheet value of "0"
                            // becomes NT and gives NT-NonTaxable, while a value such as 5 gives
                            // T-Taxable.
                            if (string.IsNullOrEmpty(Purchase_Tax) || Purchase_Tax == "0")
                            {
                                Tax_Type = "NT-NonTaxable";
                            }
                            else if (Purchase_Tax == "NT")
                            {
                                Tax_Type = "NT-NonTaxable";
                            }
                            else
                            {
                                Tax_Type = "T-Taxable";
                            }

                            // Quantities and the three rates are passed on as text. The purchase
                            // master later adds Opening_Balance and Free_Qty as numbers.
                            Opening_Balance = rows[16].ToString();
                            Free_Qty = rows[17].ToString();
                            Rate_F = rows[18].ToString();
                            Rate_S = rows[19].ToString();
                            Rate_T = rows[20].ToString();
                            // A blank or "0" sales tax also becomes "NT". Because of this, the tax
                            // check below always looks up a code.
                            Tax = rows[21].ToString();
                            if (string.IsNullOrEmpty(Tax) || Tax == "0")
                            {
                                Tax = "NT";
                            }
                            // Only an empty cess becomes "0"; a cell that already holds "0" keeps
                            // it.
                            cessper = rows[22].ToString();
                            if (string.IsNullOrEmpty(cessper))
                            {
                                cessper = "0";
                            }
                            suppcode = rows[23].ToString();
                            if (string.IsNullOrEmpty(suppcode) || suppcode == "0")
                            {
                                suppcode = "";
                            }
                            // A blank or "0" POS code becomes "", and the check further down then
                            // stops the import at this row.
                            POS_Code = rows[24].ToString();
                            if (string.IsNullOrEmpty(POS_Code) || POS_Code == "0")
                            {
                                POS_Code = "";
                            }

                            // New items start with zero stock levels and reorder values, Active
                            // set to Y and Expire set to N.
                            QOH = "0";
                            FQOH = "0";
                            ReOrder_Qty = "0";
                            ReOrder_Level = "0";
                            Minimum_Level = "0";
                            Maximum_Level = "0";
                            Active = "Y";
                            Expire = "N";

                            // Each lookup opens and closes the shared connection itself. Closing
                            // it also releases that lookup's open reader, which must happen before
                            // the next command can run on the same connection.
                            con.Open();
                            string sqlSelect5 = "select GroupCode from APOS_Group_Master where GroupCode=@GroupCode";
                            cmd = new SqlCommand(sqlSelect5, con);

                            cmd.Parameters.AddWithValue("@GroupCode", Item_Group);

                            SqlDataReader myReader5 = cmd.ExecuteReader();
                            bool avlingrp = myReader5 != null ? myReader5.HasRows : false;
                            con.Close();


                            con.Open();
                            string sqlSelect6 = "select Item_Description from APOS_Item_Category_Master where Item_Description=@Item_Description";
                            cmd = new SqlCommand(sqlSelect6, con);

                            cmd.Parameters.AddWithValue("@Item_Description", Item_Category);

                            SqlDataReader myReader6 = cmd.ExecuteReader();
                            bool avlincat = myReader6 != null ? myReader6.HasRows : false;

                            con.Close();

                            con.Open();
                            // Tax was set to NT above when it was blank, so the empty branch is
                            // not taken after that cleaning. A tax structure with the code NT must
                            // therefore exist, or every row without a tax stops the import.
                            bool avltax = false;
                            if (string.IsNullOrEmpty(Tax))
                            {
                                avltax = true;
                            }
                            else
                            {
                                string sqlSelect7 = "select Tax_Code from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                cmd = new SqlCommand(sqlSelect7, con);

                                cmd.Parameters.AddWithValue("@Tax_Structure_Code", Tax);

                                SqlDataReader myReader7 = cmd.ExecuteReader();
                                avltax = myReader7 != null ? myReader7.HasRows : false;
                            }
                            con.Close();

                            con.Open();
                            // A blank unit of measure passes the check; a non-blank one must exist
                            // in AUTO_UOM.
                            bool avluom = false;
                            if (string.IsNullOrEmpty(UOM))
                            {
                                avluom = true;
                            }
                            else
                            {
                                string sqlSelect8 = "select UOM_Code from AUTO_UOM where UOM_Code=@UOM_Code";
                                cmd = new SqlCommand(sqlSelect8, con);

                                cmd.Parameters.AddWithValue("@UOM_Code", UOM);

                                SqlDataReader myReader8 = cmd.ExecuteReader();
                                avluom = myReader8 != null ? myReader8.HasRows : false;
                            }
                            con.Close();

                            con.Open();
                            // A blank brand passes the check; a non-blank one must match a
                            // Brand_Description in APOS_Brand exactly.
                            bool avlbrand = false;
                            if (string.IsNullOrEmpty(Brand))
                            {
                                avlbrand = true;
                            }
                            else
                            {
                                string sqlSelect9 = "select Brand_Description from APOS_Brand where Brand_Description=@Brand";
                                cmd = new SqlCommand(sqlSelect9, con);

                                cmd.Parameters.AddWithValue("@Brand", Brand);

                                SqlDataReader myReader9 = cmd.ExecuteReader();
                                avlbrand = myReader9 != null ? myReader9.HasRows : false;
                            }
                            con.Close();

                            // The checks run in this order: tax, UOM, brand, then POS code. The
                            // first failure shows its message and returns from the whole handler.
                            // Rows already written stay in the tables, and the success message is
                            // not shown.
                            if (avltax == false)
                            {
                                MessageBox.Show("Tax Code " + Tax + " not Found please create Tax Code");
                                return;
                            }
                            if (avluom == false)
                            {
                                MessageBox.Show("UOM Code " + UOM + " not Found please create UOM Code");
                                return;
                            }
                            if (avlbrand == false)
                            {
                                MessageBox.Show("Brand " + Brand + " not Found please create Brand");
                                return;
                            }
                            if (string.IsNullOrEmpty(POS_Code))
                            {
                                MessageBox.Show("POS Code can't Blank");
                                return;
                            }

                            // The location comes from the assignment for this POS code and firm.
                            // When there is none, the firm default loaded before the loop is used.
                            string sqlSelect3 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                            da = new SqlDataAdapter(sqlSelect3, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", POS_Code);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_LocationAssign");
                            if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                            {
                                deflocation = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();

                            }
                            else
                            {
                                deflocation = assignloc;
                            }
                            //insert master
                            insertdataintosql(Item_Code, Description, Short_Code, Alias_Name, Item_Category,
                                Item_Group, Brand, UOM, MRP, EANCode, BarCode, BarCode_Print, Purchase_Cost, Opening_Balance,
                                Rate_F, Tax, Purchase_Tax, QOH, Free_Qty, FQOH, ReOrder_Qty, ReOrder_Level, Minimum_Level, Maximum_Level, Tax_Type, POS_Code,
                                Expire, effectfrom, expirydate, Active, size, hsn, deflocation);
                            //insert temp
                            insertdataintoTemp(Item_Code, Description, MRP, Rate_F, Rate_S, Rate_T, Opening_Balance, Free_Qty, Purchase_Cost,
                                expirydate, POS_Code, deflocation);
                            // This runs after the master and rate writes whatever happened in
                            // them. Each of the three methods catches its own errors and shows
                            // them in a message box, so a failure in one never stops the others
                            // or the loop.
                            insertdataintopurchasemaster(Item_Code, Description, UOM, BarCode, BarCode_Print, Item_Category,
                                Item_Group, Company, Tax, Purchase_Cost, Opening_Balance, QOH, Free_Qty, FQOH, Expire, expirydate, ReOrder_Qty, ReOrder_Level,
                                Minimum_Level, Maximum_Level, MRP, cessper, hsn, idisctype, deflocation, suppcode);
                        }

                    }
                }
                // Shown whenever the loop ends normally, including when errors were caught and
                // shown inside the write methods.
                MessageBox.Show("Menu Items Import Successfully");
            }
            catch (System.Data.DataException de)
            {
                // Data-layer exceptions that reach this point end the import at the current row
                // and show only the message.
                MessageBox.Show(de.Message);
            }
            catch (Exception ex)
            {
                // Any other exception, such as an unreadable file, a missing sheet, an unparsable
                // date or a failed lookup, ends the import here with only its message. Rows
                // already written are kept.
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Returns the reader column at index stval as text, or "0" when it holds a database null.
        /// For example, a null quantity column gives "0" rather than an empty string.
        /// </summary>
        protected string valid(OleDbDataReader myreader, int stval)
        {
            object @out = myreader[stval];
            if (@out != System.DBNull.Value)
            {
                return @out.ToString();
            }
            else
            {
                return Convert.ToString(0);
            }

        }



        /// <summary>
        /// Adds or updates the APOS_TempRate row keyed by item code, trimmed description, POS code,
        /// location and firm. A changed description therefore adds a new row rather than updating
        /// the old one. Errors are shown in a message box.
        /// </summary>
        public void insertdataintoTemp(string Item_Code, string Description, string MRP, string Rate_F, string Rate_S, string Rate_T, string Opening_Balance, string Free_Qty, string Purchase_Cost, string expirydate, string POS_Code, string Location)
        {
            // Each step below opens and closes the shared connection on its own. The finally block
            // closes it again, so it is left closed even after an error.
            try
            {
                con.Open();
                // The existence check uses the same five key values as the update's WHERE clause,
                // so the update always targets the row that was found.
                SqlCommand cmdchk = new SqlCommand("select Item_Code,Item_Description,MRP from APOS_TempRate where Item_Code=@Item_Code and Item_Description=@Item_Description and POS_Code=@POS_Code and Location=@Location and Firm=@Firm", con);
                cmdchk.Parameters.AddWithValue("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                cmdchk.Parameters.AddWithValue("@Item_Description", SqlDbType.NVarChar).Value = Description.Trim();
                cmdchk.Parameters.AddWithValue("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                cmdchk.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = Location;
                cmdchk.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;
                SqlDataReader myReader = cmdchk.ExecuteReader();
                bool avl = myReader != null ? myReader.HasRows : false;
                // Closing here releases the check's reader before the update or insert opens the
                // connection again.
                con.Close();
                if (avl == true)
                {
                    // On update, the stock on hand (QOH) is reset to the opening balance from the
                    // sheet, and all rates, the cost and the expiry are replaced.
                    SqlCommand cmd2 = new SqlCommand("update APOS_TempRate set MRP=@MRP,Rate_F=@Rate_F,Rate_S=@Rate_S,Rate_T=@Rate_T,Opn_Bal=@Opn_Bal, QOH=@Opn_Bal,Free_Qty=@Free_Qty,Expiry_Date=@Expiry_Date,Pur_Cost=@Pur_Cost where Item_Code=@Item_Code and Item_Description=@Item_Description and POS_Code=@POS_Code and Location=@Location and Firm=@Firm", con);
                    cmd2.Parameters.Add("@MRP", SqlDbType.NVarChar).Value = MRP;
                    cmd2.Parameters.Add("@Rate_F", SqlDbType.NVarChar).Value = Rate_F;
                    cmd2.Parameters.Add("@Rate_S", SqlDbType.NVarChar).Value = Rate_S;
                    cmd2.Parameters.Add("@Rate_T", SqlDbType.NVarChar).Value = Rate_T;
                    cmd2.Parameters.Add("@Opn_Bal", SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd2.Parameters.Add("@Free_Qty", SqlDbType.NVarChar).Value = Free_Qty;
                    cmd2.Parameters.Add("@Expiry_Date", SqlDbType.NVarChar).Value = expirydate;
                    cmd2.Parameters.Add("@Pur_Cost", SqlDbType.NVarChar).Value = Purchase_Cost;
                    cmd2.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    cmd2.Parameters.Add("@Item_Description", SqlDbType.NVarChar).Value = Description.Trim();
                    cmd2.Parameters.Add("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                    cmd2.Parameters.Add("@Location", SqlDbType.NVarChar).Value = Location;
                    cmd2.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;
                    con.Open();
                    cmd2.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    cmd = new SqlCommand();
                    cmd.Connection = con;
                    cmd.CommandText = @"insert into APOS_TempRate(Item_Code,Item_Description,MRP,Rate_F,Rate_S,Rate_T,Opn_Bal,QOH,Free_Qty,Expiry_Date,Pur_Cost,CreateDate,ModifyDate,POS_Code,Location,Firm)values(@Item_Code,@Item_Description,@MRP,@Rate_F,@Rate_S,@Rate_T,@Opn_Bal,@QOH,@Free_Qty,@Expiry_Date,@Pur_Cost,@CreateDate,@ModifyDate,@POS_Code,@Location,@Firm)";
                    cmd.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    cmd.Parameters.Add("@Item_Description", SqlDbType.NVarChar).Value = Description.Trim();
                    cmd.Parameters.Add("@MRP", SqlDbType.NVarChar).Value = MRP;
                    cmd.Parameters.Add("@Rate_F", SqlDbType.NVarChar).Value = Rate_F;
                    cmd.Parameters.Add("@Rate_S", SqlDbType.NVarChar).Value = Rate_S;
                    cmd.Parameters.Add("@Rate_T", SqlDbType.NVarChar).Value = Rate_T;
                    cmd.Parameters.Add("@Opn_Bal", SqlDbType.NVarChar).Value = Opening_Balance;
                    // A new rate row starts with its stock on hand equal to its opening balance.
                    cmd.Parameters.Add("@QOH", SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@Free_Qty", SqlDbType.NVarChar).Value = Free_Qty;
                    // The expiry text is converted to a DateTime only when the command runs. Text
                    // that cannot be converted fails there and is shown by the catch below.
                    cmd.Parameters.Add("@Expiry_Date", SqlDbType.DateTime).Value = expirydate;
                    cmd.Parameters.Add("@Pur_Cost", SqlDbType.NVarChar).Value = Purchase_Cost;
                    // The create and modify dates are today's date as short-date text. They are
                    // converted to SQL dates when the command runs.
                    cmd.Parameters.Add("@CreateDate", SqlDbType.Date).Value = System.DateTime.Now.ToShortDateString();
                    cmd.Parameters.Add("@ModifyDate", SqlDbType.Date).Value = System.DateTime.Now.ToShortDateString();
                    cmd.Parameters.Add("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                    cmd.Parameters.Add("@Location", SqlDbType.NVarChar).Value = Location;
                    cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;
                    cmd.CommandType = System.Data.CommandType.Text;

                    con.Open();                                                                      //open connection
                    cmd.ExecuteNonQuery(); con.Close();                                               //execute
                }
            }
            catch (SqlException myerror)
            {
                MessageBox.Show(myerror.Message.ToString());

            }
            catch (Exception fm)
            {
                MessageBox.Show(fm.Message.ToString());
            }
            finally
            { con.Close(); }

        }
        // master


        public void insertdataintosql(string Item_Code, string Description, string Short_Code, string Alias_Name, string Item_Category, string Item_Group, string Brand, string UOM, string MRP, string EANCode, string BarCode, string BarCode_Print, string Purchase_Cost, string Opening_Balance, string Rate, string Tax, string Purchase_Tax, string QOH, string Free_Qty, string FQOH, string ReOrder_Qty, string ReOrder_Level, string Minimum_Level, string Maximum_Level, string Tax_Type, string POS_Code, string Expire, string effectfrom, string expirydate, string Active, string size, string hsn, string Location)
        {
            // Adds or updates the APOS_Item_Master row keyed by item code, trimmed description,
            // POS code, location and firm, then returns. A changed description therefore adds a
            // new row, and errors are only shown in a message box.
            try
            {
                con.Open();
                // The key includes the location, so the same item and POS code at two locations
                // are kept as two master rows.
                SqlCommand cmdchk = new SqlCommand("select Item_Code,Description from APOS_Item_Master where Item_Code=@Item_Code and Description=@Description and POS_Code=@POS_Code and Location=@Location and Firm=@Firm", con);
                cmdchk.Parameters.AddWithValue("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                cmdchk.Parameters.AddWithValue("@Description", SqlDbType.NVarChar).Value = Description.Trim();
                cmdchk.Parameters.AddWithValue("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                cmdchk.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = Location;
                cmdchk.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;
                SqlDataReader myReader = cmdchk.ExecuteReader();
                bool avl = myReader != null ? myReader.HasRows : false;
                con.Close();

                if (avl == true)
                {
                    // The update rewrites descriptive fields, prices and tax only. EANCode, the
                    // stock levels, Expire, the two dates, Active and the fixed flags keep the
                    // values they were given on insert. MRP is stored here as read from the sheet,
                    // while the insert below reformats it.
                    SqlCommand cmd2 = new SqlCommand("update APOS_Item_Master set Short_Code=@Short_Code,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Item_Group=@Item_Group,Brand=@Brand,UOM=@UOM,MRP=@MRP,BarCode=@BarCode, BarCode_Print=@BarCode_Print, Purchase_Cost=@Purchase_Cost,Opening_Balance=@Opening_Balance,Rate=@Rate,Purchase_Tax=@Purchase_Tax,Tax=@Tax,Tax_Type=@Tax_Type,POS_Code=@POS_Code,Size=@Size,HSN=@HSN where Item_Code=@Item_Code and Description=@Description and POS_Code=@POS_Code and Location=@Location and Firm=@Firm", con);
                    cmd2.Parameters.Add("@Short_Code", SqlDbType.NVarChar).Value = Short_Code.Trim();
                    cmd2.Parameters.Add("@Alias_Name", SqlDbType.NVarChar).Value = Alias_Name.Trim();
                    cmd2.Parameters.Add("@Item_Category", SqlDbType.NVarChar).Value = Item_Category.Trim();
                    cmd2.Parameters.Add("@Item_Group", SqlDbType.NVarChar).Value = Item_Group.Trim();
                    cmd2.Parameters.Add("@Brand", SqlDbType.NVarChar).Value = Brand.Trim();
                    cmd2.Parameters.Add("@UOM", SqlDbType.NVarChar).Value = UOM.Trim();
                    cmd2.Parameters.Add("@MRP", SqlDbType.NVarChar).Value = MRP;
                    cmd2.Parameters.Add("@BarCode", SqlDbType.NVarChar).Value = BarCode;
                    cmd2.Parameters.Add("@BarCode_Print", SqlDbType.NVarChar).Value = BarCode_Print;
                    cmd2.Parameters.Add("@Purchase_Cost", SqlDbType.NVarChar).Value = Purchase_Cost;
                    cmd2.Parameters.Add("@Opening_Balance", SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd2.Parameters.Add("@Rate", SqlDbType.NVarChar).Value = Rate;
                    cmd2.Parameters.Add("@Purchase_Tax", SqlDbType.NVarChar).Value = Purchase_Tax;
                    cmd2.Parameters.Add("@Tax", SqlDbType.NVarChar).Value = Tax;
                    cmd2.Parameters.Add("@Tax_Type", SqlDbType.NVarChar).Value = Tax_Type;
                    cmd2.Parameters.Add("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                    cmd2.Parameters.Add("@Size", SqlDbType.NVarChar).Value = size;
                    cmd2.Parameters.Add("@HSN", SqlDbType.NVarChar).Value = hsn;
                    cmd2.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    cmd2.Parameters.Add("@Description", SqlDbType.NVarChar).Value = Description.Trim();
                    cmd2.Parameters.Add("@Location", SqlDbType.NVarChar).Value = Location;
                    cmd2.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;
                    con.Open();
                    cmd2.ExecuteNonQuery();
                    con.Close();
                }


                else

                {
                    // New item rows get every column, including the stock levels, dates and fixed
                    // flags.
                    cmd = new SqlCommand();
                    cmd.Connection = con;
                    cmd.CommandText = @"insert into APOS_Item_Master(Item_Code,Description,Short_Code,Alias_Name,Item_Category,Item_Group,Brand,UOM,MRP,EANCode,BarCode,BarCode_Print,Purchase_Cost,Opening_Balance,Rate,Purchase_Tax,Tax,QOH,Free_Qty,FQOH,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Tax_Type,POS_Code,Expire,Effect_From,Expiry_Date,Active,Combo_Item,Pershiable_Item,Combo_Type,Open_Rate,POS_Balance,Size,HSN,Location,Firm)values(@Item_Code,@Description,@Short_Code,@Alias_Name,@Item_Category,@Item_Group,@Brand,@UOM,@MRP,@EANCode,@BarCode,@BarCode_Print,@Purchase_Cost,@Opening_Balance,@Rate,@Purchase_Tax,@Tax,@QOH,@Free_Qty,@FQOH,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Tax_Type,@POS_Code,@Expire,@Effect_From,@Expiry_Date,@Active,@Combo_Item,@Pershiable_Item,@Combo_Type,@Open_Rate,@POS_Balance,@Size,@HSN,@Location,@Firm)";
                    cmd.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    cmd.Parameters.Add("@Description", SqlDbType.NVarChar).Value = Description.Trim();
                    cmd.Parameters.Add("@Short_Code", SqlDbType.NVarChar).Value = Short_Code.Trim();
                    cmd.Parameters.Add("@Alias_Name", SqlDbType.NVarChar).Value = Alias_Name.Trim();
                    cmd.Parameters.Add("@Item_Category", SqlDbType.NVarChar).Value = Item_Category.Trim();
                    cmd.Parameters.Add("@Item_Group", SqlDbType.NVarChar).Value = Item_Group.Trim();
                    cmd.Parameters.Add("@Brand", SqlDbType.NVarChar).Value = Brand.Trim();
                    cmd.Parameters.Add("@UOM", SqlDbType.NVarChar).Value = UOM.Trim();
                    // A whole-number MRP is stored without decimals, and any other value with two.
                    // For example, 120.00 becomes "120" and 99.5 becomes "99.50". A blank MRP
                    // throws a FormatException, which the catch below shows, and the row is
                    // skipped.
                    cmd.Parameters.Add("@MRP", SqlDbType.NVarChar).Value = Convert.ToDecimal(MRP) % 1 == 0 ? Convert.ToDecimal(MRP).ToString("0") : Convert.ToDecimal(MRP).ToString("0.00");
                    cmd.Parameters.Add("@EANCode", SqlDbType.NVarChar).Value = EANCode;
                    cmd.Parameters.Add("@BarCode", SqlDbType.NVarChar).Value = BarCode;
                    cmd.Parameters.Add("@BarCode_Print", SqlDbType.NVarChar).Value = BarCode_Print;
                    cmd.Parameters.Add("@Purchase_Cost", SqlDbType.NVarChar).Value = Purchase_Cost;
                    cmd.Parameters.Add("@Opening_Balance", SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@Rate", SqlDbType.NVarChar).Value = Rate;
                    cmd.Parameters.Add("@Purchase_Tax", SqlDbType.NVarChar).Value = Purchase_Tax;
                    cmd.Parameters.Add("@Tax", SqlDbType.NVarChar).Value = Tax;
                    cmd.Parameters.Add("@QOH", SqlDbType.NVarChar).Value = QOH;
                    cmd.Parameters.Add("@Free_Qty", SqlDbType.NVarChar).Value = Free_Qty;
                    cmd.Parameters.Add("@FQOH", SqlDbType.NVarChar).Value = FQOH;
                    cmd.Parameters.Add("@ReOrder_Qty", SqlDbType.NVarChar).Value = ReOrder_Qty;
                    cmd.Parameters.Add("@ReOrder_Level", SqlDbType.NVarChar).Value = ReOrder_Level;
                    cmd.Parameters.Add("@Minimum_Level", SqlDbType.NVarChar).Value = Minimum_Level;
                    cmd.Parameters.Add("@Maximum_Level", SqlDbType.NVarChar).Value = Maximum_Level;
                    cmd.Parameters.Add("@Tax_Type", SqlDbType.NVarChar).Value = Tax_Type;
                    cmd.Parameters.Add("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                    cmd.Parameters.Add("@Expire", SqlDbType.NVarChar).Value = Expire;
                    // The effective date and expiry are converted from text when the command
                    // executes, so the effective date is the date found in the owner window's
                    // title.
                    cmd.Parameters.Add("@Effect_From", SqlDbType.DateTime).Value = effectfrom;
                    cmd.Parameters.Add("@Expiry_Date", SqlDbType.DateTime).Value = expirydate;
                    cmd.Parameters.Add("@Active", SqlDbType.NVarChar).Value = Active;
                    // New items are never combo, perishable or open-rate items, and their combo
                    // type is O.
                    cmd.Parameters.Add("@Combo_Item", SqlDbType.NVarChar).Value = "N";
                    cmd.Parameters.Add("@Pershiable_Item", SqlDbType.NVarChar).Value = "N";
                    cmd.Parameters.Add("@Combo_Type", SqlDbType.NVarChar).Value = "O";
                    cmd.Parameters.Add("@Open_Rate", SqlDbType.NVarChar).Value = "N";
                    cmd.Parameters.Add("@POS_Balance", SqlDbType.NVarChar).Value = "N";
                    cmd.Parameters.Add("@Size", SqlDbType.NVarChar).Value = size;
                    cmd.Parameters.Add("@HSN", SqlDbType.NVarChar).Value = hsn;
                    cmd.Parameters.Add("@Location", SqlDbType.NVarChar).Value = Location;
                    cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;
                    cmd.CommandType = System.Data.CommandType.Text;

                    con.Open();                                                                      //open connection
                    cmd.ExecuteNonQuery(); con.Close();                                               //execute
                }
            }
            catch (SqlException myerror)
            {
                MessageBox.Show(myerror.Message.ToString());

            }
            catch (Exception fm)
            {
                MessageBox.Show(fm.Message.ToString());
            }
            finally
            { con.Close(); }

        }
        /// <summary>
        /// Adds or updates the APOS_PurchaseMaster row for the item at the given location and firm.
        /// Errors are shown in a message box and do not propagate to the import loop.
        /// </summary>
        public void insertdataintopurchasemaster(string Item_Code, string Description, string UOM, string BarCode, string BarCode_Print,
            string Item_Category, string Item_Group, string manufact, string Tax, string Purchase_Cost, string Opening_Balance, string QOH, string Free_Qty, string FQOH,
            string Expire, string expirydate, string ReOrder_Qty, string ReOrder_Level, string Minimum_Level, string Maximum_Level, string MRP, string cessper,
            string hsn, string idisctype, string deflocation, string suppcode)
        {
            try
            {
                con.Open();
                // Unlike the other two tables, this key leaves out the POS code. The same item
                // code and description under two POS codes at one location therefore share one
                // purchase row, and the later row's values win.
                SqlCommand cmdchk = new SqlCommand("select Item_Code,Item_Description from APOS_PurchaseMaster where Item_Code=@Item_Code and Item_Description=@Item_Description and Location=@Location and Firm=@Firm", con);
                cmdchk.Parameters.AddWithValue("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                cmdchk.Parameters.AddWithValue("@Item_Description", SqlDbType.NVarChar).Value = Description.Trim();
                cmdchk.Parameters.AddWithValue("@Location", SqlDbType.NVarChar).Value = deflocation;
                cmdchk.Parameters.AddWithValue("@Firm", SqlDbType.NVarChar).Value = firm;
                SqlDataReader myReader = cmdchk.ExecuteReader();
                bool avl = myReader != null ? myReader.HasRows : false;
                con.Close();

                if (avl == true)
                {
                    // The first update sets the classification, barcode, opening balance,
                    // discount, supplier, cess and HSN fields. It does not change the purchase
                    // cost.
                    string stropn = "update APOS_PurchaseMaster set UOM=@UOM,BarCode=@BarCode, BarCode_Print=@BarCode_Print,Category=@Category,Item_Group=@Item_Group,Manufacturer=@Manufacturer, Opening_Balance=@Opening_Balance,Disc_Type=@Disc_Type,Supplier_Code=@Supplier_Code,CESSPER=@CESSPER,HSN=@HSN where Item_Code=@Item_Code and Item_Description=@Item_Description and Location=@Location  and Firm=@Firm";
                    cmd = new SqlCommand(stropn, con);
                    cmd.Parameters.Add("@UOM", SqlDbType.NVarChar).Value = UOM.Trim();
                    cmd.Parameters.Add("@BarCode", SqlDbType.NVarChar).Value = BarCode;
                    cmd.Parameters.Add("@BarCode_Print", SqlDbType.NVarChar).Value = BarCode_Print;
                    cmd.Parameters.Add("@Category", SqlDbType.NVarChar).Value = Item_Category.Trim();
                    cmd.Parameters.Add("@Item_Group", SqlDbType.NVarChar).Value = Item_Group.Trim();
                    cmd.Parameters.Add("@Manufacturer", SqlDbType.NVarChar).Value = manufact.Trim();
                    cmd.Parameters.Add("@Opening_Balance", SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@Disc_Type", SqlDbType.NVarChar).Value = idisctype;
                    cmd.Parameters.Add("@Supplier_Code", SqlDbType.NVarChar).Value = suppcode.Trim();
                    cmd.Parameters.Add("@CESSPER", SqlDbType.NVarChar).Value = cessper;
                    cmd.Parameters.Add("@HSN", SqlDbType.NVarChar).Value = hsn;
                    cmd.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    cmd.Parameters.Add("@Item_Description", SqlDbType.NVarChar).Value = Description.Trim();
                    cmd.Parameters.Add("@Location", SqlDbType.NVarChar).Value = deflocation;
                    cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // The second update repeats most of the first and also writes the purchase
                    // cost. Its WHERE clause uses the same key as the first update, so
                    // Item_Description is rewritten with its own value.
                    cmd = new SqlCommand();
                    cmd.Connection = con;
                    cmd.CommandText = "update APOS_PurchaseMaster set Item_Description=@Item_Description, Category=@Category, Item_Group=@Item_Group, Manufacturer=@Manufacturer, UOM=@UOM, BarCode=@BarCode, BarCode_Print=@BarCode_Print, Purchase_Cost=@Purchase_Cost, Opening_Balance=@Opening_Balance,Disc_Type=@Disc_Type,Supplier_Code=@Supplier_Code,CESSPER=@CESSPER,HSN=@HSN where Item_Code=@Item_Code and Item_Description=@Item_Description and Location=@Location  and Firm=@Firm";
                    cmd.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    cmd.Parameters.Add("@Item_Description", SqlDbType.NVarChar).Value = Description.Trim();
                    cmd.Parameters.Add("@Category", SqlDbType.NVarChar).Value = Item_Category.Trim();
                    cmd.Parameters.Add("@Item_Group", SqlDbType.NVarChar).Value = Item_Group.Trim();
                    cmd.Parameters.Add("@Manufacturer", SqlDbType.NVarChar).Value = manufact.Trim();
                    cmd.Parameters.Add("@UOM", SqlDbType.NVarChar).Value = UOM;
                    cmd.Parameters.Add("@BarCode", SqlDbType.NVarChar).Value = BarCode;
                    cmd.Parameters.Add("@BarCode_Print", SqlDbType.NVarChar).Value = BarCode_Print;
                    cmd.Parameters.Add("@Purchase_Cost", SqlDbType.NVarChar).Value = Purchase_Cost;
                    cmd.Parameters.Add("@Opening_Balance", SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@QOH", SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@Free_Qty", SqlDbType.NVarChar).Value = Free_Qty;
                    // Building these values still parses Opening_Balance, Free_Qty and MRP. Text
                    // that is not a number throws here, after the first update has already been
                    // saved, and the catch below shows the error.
                    cmd.Parameters.Add("@FQOH", SqlDbType.NVarChar).Value = Convert.ToDouble(Opening_Balance) + Convert.ToDouble(Free_Qty);
                    cmd.Parameters.Add("@Expire", SqlDbType.NVarChar).Value = Expire;
                    cmd.Parameters.Add("@Expiry_Date", SqlDbType.DateTime).Value = expirydate;
                    cmd.Parameters.Add("@ReOrder_Qty", SqlDbType.NVarChar).Value = ReOrder_Qty;
                    cmd.Parameters.Add("@ReOrder_Level", SqlDbType.NVarChar).Value = ReOrder_Level;
                    cmd.Parameters.Add("@Minimum_Level", SqlDbType.NVarChar).Value = Minimum_Level;
                    cmd.Parameters.Add("@Maximum_Level", SqlDbType.NVarChar).Value = Maximum_Level;
                    cmd.Parameters.Add("@MRP", SqlDbType.NVarChar).Value = Convert.ToDecimal(MRP) % 1 == 0 ? Convert.ToDecimal(MRP).ToString("0") : Convert.ToDecimal(MRP).ToString("0.00");
                    cmd.Parameters.Add("@CESSPER", SqlDbType.NVarChar).Value = cessper;
                    cmd.Parameters.Add("@HSN", SqlDbType.NVarChar).Value = hsn;
                    cmd.Parameters.Add("@Disc_Type", SqlDbType.NVarChar).Value = idisctype;
                    cmd.Parameters.Add("@Supplier_Code", SqlDbType.NVarChar).Value = suppcode.Trim();
                    cmd.Parameters.Add("@Create_Date", SqlDbType.Date).Value = System.DateTime.Now.ToShortDateString();
                    cmd.Parameters.Add("@Active", SqlDbType.NVarChar).Value = "Y";
                    cmd.Parameters.Add("@OpnRate", SqlDbType.NVarChar).Value = "N";
                    cmd.Parameters.Add("@Combo_Item", SqlDbType.NVarChar).Value = "N";
                    cmd.Parameters.Add("@TrackInv", SqlDbType.Bit).Value = true;
                    cmd.Parameters.Add("@IRemark", SqlDbType.Bit).Value = false;
                    cmd.Parameters.Add("@SelfDepreciation", SqlDbType.Bit).Value = false;
                    cmd.Parameters.Add("@IType", SqlDbType.NVarChar).Value = "I";
                    cmd.Parameters.Add("@Location", SqlDbType.NVarChar).Value = deflocation;
                    cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;
                    cmd.CommandType = System.Data.CommandType.Text;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    // A new purchase row gets the full set of stock, expiry and flag columns.
                    cmd = new SqlCommand();
                    cmd.Connection = con;
                    cmd.CommandText = @"insert into APOS_PurchaseMaster(Item_Code,Item_Description,Category,Item_Group,Manufacturer,UOM,BarCode,BarCode_Print,Purchase_Cost,Opening_Balance,QOH,Free_Qty,FQOH,Expire,Expiry_Date,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,MRP,CESSPER,HSN,Disc_Type,Supplier_Code,Create_Date,Active,OpnRate,Combo_Item,TrackInv,IRemark,SelfDepreciation,IType,Location,Firm)values(@Item_Code,@Item_Description,@Category,@Item_Group,@Manufacturer,@UOM,@BarCode,@BarCode_Print,@Purchase_Cost,@Opening_Balance,@QOH,@Free_Qty,@FQOH,@Expire,@Expiry_Date,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@MRP,@CESSPER,@HSN,@Disc_Type,@Supplier_Code,@Create_Date,@Active,@OpnRate,@Combo_Item,@TrackInv,@IRemark,@SelfDepreciation,@IType,@Location,@Firm)";
                    cmd.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    cmd.Parameters.Add("@Item_Description", SqlDbType.NVarChar).Value = Description.Trim();
                    cmd.Parameters.Add("@Category", SqlDbType.NVarChar).Value = Item_Category.Trim();
                    cmd.Parameters.Add("@Item_Group", SqlDbType.NVarChar).Value = Item_Group.Trim();
                    cmd.Parameters.Add("@Manufacturer", SqlDbType.NVarChar).Value = manufact.Trim();
                    cmd.Parameters.Add("@UOM", SqlDbType.NVarChar).Value = UOM;
                    cmd.Parameters.Add("@BarCode", SqlDbType.NVarChar).Value = BarCode;
                    cmd.Parameters.Add("@BarCode_Print", SqlDbType.NVarChar).Value = BarCode_Print;
                    cmd.Parameters.Add("@Purchase_Cost", SqlDbType.NVarChar).Value = Purchase_Cost;
                    cmd.Parameters.Add("@Opening_Balance", SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@QOH", SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@Free_Qty", SqlDbType.NVarChar).Value = Free_Qty;
                    // The free stock on hand (FQOH) is the opening balance plus the free quantity.
                    // For example, 10 and 2 give 12. A blank in either cell throws, and no
                    // purchase row is written.
                    cmd.Parameters.Add("@FQOH", SqlDbType.NVarChar).Value = Convert.ToDouble(Opening_Balance) + Convert.ToDouble(Free_Qty);
                    cmd.Parameters.Add("@Expire", SqlDbType.NVarChar).Value = Expire;
                    cmd.Parameters.Add("@Expiry_Date", SqlDbType.DateTime).Value = expirydate;
                    cmd.Parameters.Add("@ReOrder_Qty", SqlDbType.NVarChar).Value = ReOrder_Qty;
                    cmd.Parameters.Add("@ReOrder_Level", SqlDbType.NVarChar).Value = ReOrder_Level;
                    cmd.Parameters.Add("@Minimum_Level", SqlDbType.NVarChar).Value = Minimum_Level;
                    cmd.Parameters.Add("@Maximum_Level", SqlDbType.NVarChar).Value = Maximum_Level;
                    cmd.Parameters.Add("@MRP", SqlDbType.NVarChar).Value = Convert.ToDecimal(MRP) % 1 == 0 ? Convert.ToDecimal(MRP).ToString("0") : Convert.ToDecimal(MRP).ToString("0.00");
                    cmd.Parameters.Add("@CESSPER", SqlDbType.NVarChar).Value = cessper;
                    cmd.Parameters.Add("@HSN", SqlDbType.NVarChar).Value = hsn;
                    cmd.Parameters.Add("@Disc_Type", SqlDbType.NVarChar).Value = idisctype;
                    cmd.Parameters.Add("@Supplier_Code", SqlDbType.NVarChar).Value = suppcode.Trim();
                    // The create date is today's date as short-date text, converted to a SQL date
                    // when the command runs.
                    cmd.Parameters.Add("@Create_Date", SqlDbType.Date).Value = System.DateTime.Now.ToShortDateString();
                    // New purchase rows are active, not open-rate, not combo items, tracked in
                    // inventory, of item type I, and have the remark and self-depreciation flags
                    // off.
                    cmd.Parameters.Add("@Active", SqlDbType.NVarChar).Value = "Y";
                    cmd.Parameters.Add("@OpnRate", SqlDbType.NVarChar).Value = "N";
                    cmd.Parameters.Add("@Combo_Item", SqlDbType.NVarChar).Value = "N";
                    cmd.Parameters.Add("@TrackInv", SqlDbType.Bit).Value = true;
                    cmd.Parameters.Add("@IRemark", SqlDbType.Bit).Value = false;
                    cmd.Parameters.Add("@SelfDepreciation", SqlDbType.Bit).Value = false;
                    cmd.Parameters.Add("@IType", SqlDbType.NVarChar).Value = "I";
                    cmd.Parameters.Add("@Location", SqlDbType.NVarChar).Value = deflocation;
                    cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;
                    cmd.CommandType = System.Data.CommandType.Text;
                    con.Open();                                                                      //open connection
                    cmd.ExecuteNonQuery(); con.Close();                                               //execute
                }
            }
            catch (SqlException myerror)
            {
                MessageBox.Show(myerror.Message.ToString());

            }
            catch (Exception fm)
            {
                MessageBox.Show(fm.Message.ToString());
            }
            finally
            { con.Close(); }

        }

        /// <summary>
        /// Clears the path box whenever the form closes, whichever way it was closed.
        /// </summary>
        private void ImportMenuItems_FormClosed(object sender, FormClosedEventArgs e)
        {
            txtFILEPATH.Text = "";
        }

        /// <summary>
        /// Same confirmation as the Close button, for the toolbar's close icon.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// The form receives Escape before any focused control does because KeyPreview is set to
        /// true in InitializeComponent.
        /// </summary>
        private void ImportMenuItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Container for designer-created components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnBlank;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds a folder path for Blank Format and Export, and a workbook file path for Import.
        /// </summary>
        private System.Windows.Forms.TextBox txtFILEPATH;
        private System.Windows.Forms.Button btnBROWSE;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;

        /// <summary>
        /// Releases the designer components and then the form itself. The shared connection field
        /// is not part of components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their events. The Load, FormClosed and
        /// KeyDown handlers are attached here, and KeyPreview is set so that Escape reaches the
        /// form. The fixed dialog border and disabled maximize box keep the window at its designed
        /// size.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportExportMenuItems));
            this.btnBlank = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFILEPATH = new System.Windows.Forms.TextBox();
            this.btnBROWSE = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBlank
            // 
            this.btnBlank.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnBlank.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlank.Image = global::POS.Properties.Resources.blankfmtimg;
            this.btnBlank.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBlank.Location = new System.Drawing.Point(280, 118);
            this.btnBlank.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.Size = new System.Drawing.Size(114, 53);
            this.btnBlank.TabIndex = 1;
            this.btnBlank.Text = "BLANK FORMAT";
            this.btnBlank.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBlank.UseVisualStyleBackColor = false;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(24, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 22);
            this.label1.TabIndex = 3;
            this.label1.Text = "Excel";
            // 
            // txtFILEPATH
            // 
            this.txtFILEPATH.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFILEPATH.Location = new System.Drawing.Point(112, 73);
            this.txtFILEPATH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFILEPATH.Name = "txtFILEPATH";
            this.txtFILEPATH.Size = new System.Drawing.Size(294, 27);
            this.txtFILEPATH.TabIndex = 4;
            // 
            // btnBROWSE
            // 
            this.btnBROWSE.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBROWSE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBROWSE.Location = new System.Drawing.Point(412, 70);
            this.btnBROWSE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBROWSE.Name = "btnBROWSE";
            this.btnBROWSE.Size = new System.Drawing.Size(61, 34);
            this.btnBROWSE.TabIndex = 5;
            this.btnBROWSE.Text = ".....";
            this.btnBROWSE.UseVisualStyleBackColor = false;
            this.btnBROWSE.Click += new System.EventHandler(this.btnBROWSE_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(24, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 19);
            this.label2.TabIndex = 6;
            this.label2.Text = "FILE PATH";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(485, 25);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::POS.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::POS.Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::POS.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::POS.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnImport.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.Image = global::POS.Properties.Resources.importimg;
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnImport.Location = new System.Drawing.Point(112, 118);
            this.btnImport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(85, 53);
            this.btnImport.TabIndex = 7;
            this.btnImport.Text = "IMPORT";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::POS.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(393, 118);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 53);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "CLOSE";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnExport.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Image = global::POS.Properties.Resources.exportimg3;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExport.Location = new System.Drawing.Point(196, 118);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(85, 53);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "EXPORT";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // ImportExportMenuItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(485, 194);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnBROWSE);
            this.Controls.Add(this.txtFILEPATH);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnBlank);
            this.Controls.Add(this.btnExport);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "ImportMenuItems";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IMPORT ITEMS";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ImportMenuItems_FormClosed);
            this.Load += new System.EventHandler(this.ImportMenuItems_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImportMenuItems_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
