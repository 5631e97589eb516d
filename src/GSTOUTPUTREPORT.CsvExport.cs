/*
 * Produces the GSTR1 CSV files for one firm, session, terminal and date range. For each section it
 * runs a parameterised SQL query into a DataTable, binds that table to a Crystal Reports layout,
 * exports the layout as CSV, and then puts a row of column labels in front. Form fields carry the
 * state between steps. TIN, header, getpath, da and dt are written here, while firm, session, def,
 * hsnfrmt, path, reportpath and con are only read. getpath is also the folder that the JSON
 * builders in this class take their CSV input from and write their JSON into. Each query text
 * exists four times: split by def, and by ALL versus a single section.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using System.Data.OleDb;
using System.IO;
using System.Linq;
namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {
        /// <summary>
        /// Exports the GSTR1 sections picked in cmbRPTTYPE as CSV files in path. "ALL" writes eight
        /// files (B2B, B2CL, B2CS, HSN, HSNB2B, HSNB2C, HSNALLTYPE and CDNR) and then calls
        /// MCSVICSV; any other value writes one file. Every section runs the same five steps in
        /// order: query into dt, bind dt to a Crystal report, export that report as CSV to disk,
        /// read the CSV back, and write it again with a header row in front. The type checks are
        /// separate ifs, not else-ifs, but the strings are distinct, so at most one block runs. A
        /// value that matches none of them writes nothing and shows no message.
        /// </summary>
        private void btnGNEXCEL_Click(object sender, EventArgs e)
        {
            // Any failure lands in the catch, which only shows the message: a missing .rpt, picker
            // text the current culture cannot parse as a date, a report parameter name the .rpt
            // lacks, or a locked CSV file. Nothing is rolled back. In ALL, the files finished
            // before the failure stay in path, and the later ones keep whatever a previous run
            // left there. The connection is closed in finally either way.
            try
            {
                // The firm's TIN is looked up once, before any section, and passed as the GSTIN
                // parameter to the B2CS and HSN reports only. The B2B, B2CL and CDNR reports do
                // not receive it. If no AUTO_Firm row matches firm, TIN keeps the value it already
                // held.
                string tined = "select TIN_No from AUTO_Firm where Company_Name=@Firm"; da = new SqlDataAdapter(tined, con); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); ds = new DataSet(); da.Fill(ds, "AUTO_Firm");
                // Only the first matching AUTO_Firm row is used. If Company_Name is not unique,
                // which TIN is chosen depends on the order the server returns the rows.
                if (ds.Tables["AUTO_Firm"].Rows.Count > 0) { TIN = ds.Tables["AUTO_Firm"].Rows[0]["TIN_No"].ToString(); }

                // The combo texts are trimmed, and every comparison below is exact and
                // case-sensitive, so "all" does not match "ALL". frmdt and todt stay as the picker
                // texts. Every query parses them again with Convert.ToDateTime under the current
                // culture, and the headers show them as typed.
                poscode = cmbPOS.Text.Trim(); type = cmbRPTTYPE.Text.Trim(); frmdt = dateFROM.Text; todt = dateTO.Text;
                // def decides which column the terminal text from cmbPOS is matched against. When
                // it is "Y", bills, billing lines and credit notes are filtered on POS_Code;
                // otherwise the same text is matched against DPOS. Apart from that column the two
                // halves run the same queries, reports, file names and headers. A change to one
                // section therefore has to be made four times: in the ALL block and in the
                // single-section block of both halves.
                if (def == "Y")
                {
                    // ALL runs its eight sections one after another inside this click handler, on
                    // the UI thread. The form does not respond until every export and MCSVICSV
                    // have returned. A later section replaces da and dt only after the earlier
                    // report has been exported, so no report is handed a table that a later query
                    // refilled.
                    if (type == "ALL")
                    {
                        // header is a shared field. It is overwritten at the start of every
                        // section and must be set before the report below is given it as HEADER.
                        // In ALL, each report gets the text current at its own SetParameterValue
                        // call.
                        header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;
                        // B2B rows are the bill lines whose customer has a TIN. Cust_TINNO<>''
                        // drops both empty and NULL TINs, because a comparison with NULL is never
                        // true in SQL. For the same reason, each Bill_Status test drops rows whose
                        // status is NULL, and ITYPE<>'N' drops NULL ITYPE. The inner join to
                        // APOS_Customer leaves out any bill whose Cust_Code has no customer row.
                        // The join to APOS_BillPrint on Bill_No, POS_Code, Session and Firm yields
                        // one row per item line, so bill-level columns such as Amount and
                        // Round_Value repeat on every line of the same bill. BETWEEN includes both
                        // the from and the to date.
                        string selsal = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_GRT,APOS_BillPrint.RCM,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''"; da = new SqlDataAdapter(selsal, con); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // The report reads from dt. A fresh DataTable is created for every
                        // section, so each ReportDocument keeps the rows it was given. "FIRM" and
                        // "HEADER" must match the parameter names defined in GSTB2BCSV.rpt.
                        ReportDocument rddgr = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rddgr.Load(reportpath + "GSTB2BCSV.rpt"); rddgr.SetDataSource(dt); rddgr.SetParameterValue("FIRM", firm); rddgr.SetParameterValue("HEADER", header);
                        // CreateDirectory makes any missing folders along path and does nothing
                        // when they already exist, so it is repeated before each section at no
                        // cost. The file name is appended to path with no separator, so path has
                        // to end with one. For example, "Exports\" gives "Exports\B2B.csv", while
                        // "Exports" would give "ExportsB2B.csv" in the parent folder.
                        Directory.CreateDirectory(path); getpath = path;
                        // The option objects are new for each section. In the ALL block they carry
                        // a number suffix because all eight sections share one scope. The
                        // single-section blocks can reuse dfo, eo and csvo because each if has its
                        // own scope.
                        DiskFileDestinationOptions dfg = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions ez = new ExportOptions(); CharacterSeparatedValuesFormatOptions csv = new CharacterSeparatedValuesFormatOptions();
                        // After this assignment ez refers to the report's own ExportOptions, so
                        // the format and destination are set on the report itself, and the same
                        // object is handed to Export. The CSV options object is left at its
                        // defaults. The header row added below is joined with commas, so it lines
                        // up with the data only while the export also separates fields with
                        // commas.
                        ez = rddgr.ExportOptions; ez.ExportFormatType = ExportFormatType.CharacterSeparatedValues; ez.ExportFormatOptions = csv; ez.ExportDestinationType = ExportDestinationType.DiskFile;
                        // Export must finish writing this file before it is read back two lines
                        // down. File names carry no date range or terminal, so every run, for any
                        // range or terminal, writes the same names in path. Files from an earlier
                        // export are replaced.
                        dfg.DiskFileName = getpath + "B2B.csv"; ez.ExportDestinationOptions = dfg; rddgr.Export(ez);
                        // FileInfo is used here only to resolve the name. FullName turns a
                        // relative path into an absolute one against the process's current
                        // directory at this moment.
                        FileInfo fileInfo = new FileInfo(getpath + "B2B.csv");
                        // Split(',') followed by Join(",") gives back exactly the line that was
                        // read, including quoted fields that hold commas, so the rows Crystal
                        // wrote come out unchanged and only the header row is new. Code that edits
                        // cells between the split and the join would see such a quoted field cut
                        // into two cells. If the report produced no rows, ReadAllLines returns an
                        // empty list and the rewritten file holds the header alone.
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // The header row is added here rather than in the report, so its 16 names
                        // have to stay in the same order as the columns GSTB2BCSV.rpt writes.
                        // Nothing compares the two counts: a column added to or moved in the
                        // report shifts every value under the wrong heading without any error. In
                        // the B2B, B2CL and B2CS headers the tax order is CGST, SGST, IGST, which
                        // differs from the HSN files.
                        csvLines.Insert(0, new List<string>() { "GSTIN/UIN of Recipient", "Receiver Name", "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Reverse Charge", "Applicable % of Tax Rate", "Invoice Type", "E-Commerce GSTIN", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess" });
                        // WriteAllLines replaces the whole file, encoded as UTF-8 without a byte
                        // order mark. Each inner list is joined back with commas, so the header
                        // names must not contain a comma themselves, or they would split into
                        // extra columns.
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));

                        // B2CL section. da and dt are replaced below. The B2B file is already on
                        // disk, and nothing from that section carries over except TIN, path and
                        // the header field.
                        header = "SUMMARY FOR B2CL FROM " + frmdt + " TO " + todt;
                        // The column list matches the B2B query except for Cust_GRT and RCM. The
                        // joins and the status, Sett_Type and date conditions are the same as for
                        // B2B.
                        string selsal1 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)>250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''"; da = new SqlDataAdapter(selsal1, con); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // The B2CL report receives FIRM and HEADER but not GSTIN.
                        ReportDocument rddgr1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rddgr1.Load(reportpath + "GSTB2CLCSV.rpt"); rddgr1.SetDataSource(dt); rddgr1.SetParameterValue("FIRM", firm); rddgr1.SetParameterValue("HEADER", header);
                        // getpath is set again before the B2CL file. GENERATEJSONB2B and
                        // GENERATEJSONB2CS build both their input and output file names from
                        // getpath, so after an export they read from and write into this same
                        // folder.
                        Directory.CreateDirectory(path); getpath = path;
                        // CreateDiskFileDestinationOptions returns a destination that has no file
                        // name yet. DiskFileName is filled in two lines further down, and Export
                        // must not run before that assignment.
                        DiskFileDestinationOptions dfg1 = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions ez1 = new ExportOptions(); CharacterSeparatedValuesFormatOptions csv1 = new CharacterSeparatedValuesFormatOptions();
                        // ez1 is read from rddgr1 and later passed back to rddgr1.Export, so the
                        // CSV format and disk destination set here belong to the B2CL report
                        // alone. The B2B report's options, set earlier through ez, stay as they
                        // were.
                        ez1 = rddgr1.ExportOptions; ez1.ExportFormatType = ExportFormatType.CharacterSeparatedValues; ez1.ExportFormatOptions = csv1; ez1.ExportDestinationType = ExportDestinationType.DiskFile;
                        // The destination is getpath plus a fixed name, so a path of "Out\" makes
                        // the report write "Out\B2CL.csv". If another program holds B2CL.csv open,
                        // Export throws, and the HSN, HSN-type and CDNR files of this run are not
                        // produced.
                        dfg1.DiskFileName = getpath + "B2CL.csv"; ez1.ExportDestinationOptions = dfg1; rddgr1.Export(ez1);
                        // fileInfo1.FullName is used for both the read and the write below, so the
                        // label row is put in front of the very file that Export just produced.
                        FileInfo fileInfo1 = new FileInfo(getpath + "B2CL.csv");
                        // ReadAllLines returns only after it has read the file to the end and
                        // closed it. That is what allows the WriteAllLines two lines below to
                        // replace the same file without a temporary name.
                        var csvLines1 = File.ReadAllLines(fileInfo1.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // This header has 12 columns. E-Commerce GSTIN comes last here but tenth
                        // in B2B, and each position follows its own report's column order.
                        csvLines1.Insert(0, new List<string>() { "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E- Commerce GSTIN" });
                        // csvLines1 now holds the 12-label row at index 0, followed by the
                        // exported lines. The file grows by exactly one line: an export of 5 lines
                        // becomes 6.
                        File.WriteAllLines(fileInfo1.FullName, csvLines1.Select(x => string.Join(",", x)));
                        
                        // B2CS section. It uses the same joins and the same status, Sett_Type and
                        // date conditions as B2CL, but a much shorter column list.
                        header = "SUMMARY FOR B2CS FROM " + frmdt + " TO " + todt;
                        // Only tax and amount columns are selected: no bill number, date or
                        // customer. A field the B2CS report uses must appear in this list, or
                        // SetDataSource gives the report a table without it.
                        string selsal2 = "SELECT APOS_Billing.VAT_Percentage,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)<=250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''"; da = new SqlDataAdapter(selsal2, con); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // Unlike B2B and B2CL, the B2CS report also receives the firm's TIN as
                        // GSTIN.
                        ReportDocument rddgr2 = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rddgr2.Load(reportpath + "GSTB2CSCSV.rpt"); rddgr2.SetDataSource(dt); rddgr2.SetParameterValue("FIRM", firm); rddgr2.SetParameterValue("HEADER", header); rddgr2.SetParameterValue("GSTIN", TIN);
                        // The B2CS.csv written under this getpath is the file that
                        // GENERATEB2CSTOCLEANEDB2CS opens as getpath + "B2CS.csv". Renaming the
                        // file here, or writing it to another folder, removes that method's input.
                        Directory.CreateDirectory(path); getpath = path;
                        // csv2 keeps its default settings. GENERATEB2CSTOCLEANEDB2CS parses
                        // B2CS.csv with CsvHelper under the invariant culture, so a different
                        // separator or quoting set here would change what that reader has to
                        // parse.
                        DiskFileDestinationOptions dfg2 = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions ez2 = new ExportOptions(); CharacterSeparatedValuesFormatOptions csv2 = new CharacterSeparatedValuesFormatOptions();
                        // ez2 comes from rddgr2 and goes back into rddgr2.Export, so this line
                        // switches only the B2CS report to CSV on disk.
                        ez2 = rddgr2.ExportOptions; ez2.ExportFormatType = ExportFormatType.CharacterSeparatedValues; ez2.ExportFormatOptions = csv2; ez2.ExportDestinationType = ExportDestinationType.DiskFile;
                        // If this Export throws, control jumps to the catch. HSN.csv, the three
                        // HSN-type files and CDNR.csv are then not rewritten in this run, and
                        // MCSVICSV is not called.
                        dfg2.DiskFileName = getpath + "B2CS.csv"; ez2.ExportDestinationOptions = dfg2; rddgr2.Export(ez2);
                        // fileInfo2 is built from the same getpath + "B2CS.csv" string that was
                        // passed to Export, so the read below picks up the file just written.
                        FileInfo fileInfo2 = new FileInfo(getpath + "B2CS.csv");
                        var csvLines2 = File.ReadAllLines(fileInfo2.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // This header has 10 columns and starts with Type; the order must follow
                        // GSTB2CSCSV.rpt.
                        csvLines2.Insert(0, new List<string>() { "Type", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E- Commerce GSTIN" });
                        // This first line is what CsvHelper in GENERATEB2CSTOCLEANEDB2CS reads as
                        // its header row. That method looks up "Type", "Rate", "Place of Supply",
                        // "Taxable Value", "CGST", "SGST" and "Cess" by name, so renaming any of
                        // these labels makes its GetField calls fail. "IGST", "Applicable % of Tax
                        // Rate" and "E- Commerce GSTIN" are not read there.
                        File.WriteAllLines(fileInfo2.FullName, csvLines2.Select(x => string.Join(",", x)));
                        
                        // HSN section. Unlike the sections above, it does not depend on
                        // APOS_BillPrint or APOS_Customer.
                        header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;
                        // The plain HSN query does not join APOS_BillPrint. Date, status and
                        // terminal come from APOS_Billing's own columns, and Type='Billed' is used
                        // where the B2B query uses Sett_Type='Bill'. Lines of every invoice type
                        // and every customer are therefore included. The inner join to
                        // APOS_PurchaseMaster on Item_Code, Location and Firm leaves out items
                        // with no purchase-master row at that location. If the master holds two
                        // rows for the same Item_Code, Location and Firm, the line is repeated
                        // once per row, and its quantity and value are counted twice.
                        string selsal3 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; da = new SqlDataAdapter(selsal3, con); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // hsnfrmt is appended to the report name, so "1" loads GSTHSNCSV1.rpt; the
                        // same value picks the header row below. The report file and the header
                        // must agree. The "1" header has 11 columns, including Description and
                        // UQC; every other value gets the 9-column header without them. Adding
                        // another format value therefore needs both a new .rpt file and a new
                        // header branch, or the header falls back to the 9-column list.
                        ReportDocument rddgr3 = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rddgr3.Load(reportpath + "GSTHSNCSV" + hsnfrmt + ".rpt"); rddgr3.SetDataSource(dt); rddgr3.SetParameterValue("FIRM", firm); rddgr3.SetParameterValue("HEADER", header); rddgr3.SetParameterValue("GSTIN", TIN);
                        // HSN.csv has the same name for every hsnfrmt value. Exporting with one
                        // format and then another leaves only the later file, and afterwards the
                        // format shows only in the label row's length: 11 columns or 9.
                        Directory.CreateDirectory(path); getpath = path;
                        // csv3 is left at its defaults, so HSN.csv uses the same CSV settings as
                        // the B2B, B2CL and B2CS files written before it.
                        DiskFileDestinationOptions dfg3 = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions ez3 = new ExportOptions(); CharacterSeparatedValuesFormatOptions csv3 = new CharacterSeparatedValuesFormatOptions();
                        // ez3 belongs to rddgr3, the report loaded from GSTHSNCSV plus hsnfrmt, so
                        // the HSN layout that was loaded is the one exported.
                        ez3 = rddgr3.ExportOptions; ez3.ExportFormatType = ExportFormatType.CharacterSeparatedValues; ez3.ExportFormatOptions = csv3; ez3.ExportDestinationType = ExportDestinationType.DiskFile;
                        // HSN.csv goes through the same getpath as the earlier files of this run,
                        // so all eight ALL outputs end up side by side in one folder.
                        dfg3.DiskFileName = getpath + "HSN.csv"; ez3.ExportDestinationOptions = dfg3; rddgr3.Export(ez3);
                        FileInfo fileInfo3 = new FileInfo(getpath + "HSN.csv");
                        // The read starts only after Export has returned, so the file is complete
                        // when the label row is put in front.
                        var csvLines3 = File.ReadAllLines(fileInfo3.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // The HSN headers put IGST before CGST and SGST/UT, the reverse of the
                        // B2B, B2CL and B2CS headers. The order must follow the HSN report's
                        // columns, not the other files.
                        if (hsnfrmt == "1") { csvLines3.Insert(0, new List<string>() { "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else{ csvLines3.Insert(0, new List<string>() { "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        // The label branch above and the .rpt suffix both read hsnfrmt during the
                        // same click, and nothing in this handler changes it. The label row and
                        // the loaded layout therefore come from the same format value.
                        File.WriteAllLines(fileInfo3.FullName, csvLines3.Select(x => string.Join(",", x)));

                        // HSN-B2B section. From here on, each HSN variant uses its own report and
                        // file name but the same hsnfrmt switch.
                        header = "SUMMARY FOR HSN-B2B FROM " + frmdt + " TO " + todt;
                        // HSN-B2B is the HSN query plus a join to APOS_BillPrint and the condition
                        // BInvoiceType='B2B'. Bills are picked by the invoice type stored on the
                        // print row, not by the customer-TIN test that fills B2B.csv, so a bill
                        // can land in one file and not the other when the two disagree. Date and
                        // status still come from APOS_Billing, not APOS_BillPrint.
                        string selsal4 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_BillPrint.BInvoiceType='B2B' and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; da = new SqlDataAdapter(selsal4, con); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // The report name takes the same suffix as in the HSN section, e.g. "1"
                        // loads GSTHSNB2BCSV1.rpt.
                        ReportDocument rddgr4 = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rddgr4.Load(reportpath + "GSTHSNB2BCSV" + hsnfrmt + ".rpt"); rddgr4.SetDataSource(dt); rddgr4.SetParameterValue("FIRM", firm); rddgr4.SetParameterValue("HEADER", header); rddgr4.SetParameterValue("GSTIN", TIN);
                        // HSNB2B.csv is written next to HSN.csv. HSN.csv has no invoice-type
                        // filter, so its totals already include the lines counted here. Adding the
                        // two files together counts those B2B lines twice.
                        Directory.CreateDirectory(path); getpath = path;
                        // The numbered names dfg4, ez4 and csv4 only keep this section's objects
                        // apart from the earlier ones in the same scope. None of them is read
                        // after HSNB2B.csv has been written.
                        DiskFileDestinationOptions dfg4 = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions ez4 = new ExportOptions(); CharacterSeparatedValuesFormatOptions csv4 = new CharacterSeparatedValuesFormatOptions();
                        // ez4 is rddgr4's own options object, so the HSN-B2B layout chosen by
                        // hsnfrmt is the one set to CSV on disk here.
                        ez4 = rddgr4.ExportOptions; ez4.ExportFormatType = ExportFormatType.CharacterSeparatedValues; ez4.ExportFormatOptions = csv4; ez4.ExportDestinationType = ExportDestinationType.DiskFile;
                        // Export writes rddgr4 into HSNB2B.csv. Its data table holds only lines of
                        // bills whose print row has BInvoiceType 'B2B'.
                        dfg4.DiskFileName = getpath + "HSNB2B.csv"; ez4.ExportDestinationOptions = dfg4; rddgr4.Export(ez4);
                        // fileInfo4 gives the absolute name used for both the read and the rewrite
                        // of HSNB2B.csv.
                        FileInfo fileInfo4 = new FileInfo(getpath + "HSNB2B.csv");
                        var csvLines4 = File.ReadAllLines(fileInfo4.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // This header is the HSN header with Type in front, giving 12 columns for
                        // format "1" and 10 for any other value.
                        if (hsnfrmt == "1"){ csvLines4.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else { csvLines4.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        // With hsnfrmt "1" the rewritten HSNB2B.csv has a 12-label first line.
                        // With "2", an empty string or any other value it has 10, whichever layout
                        // file was loaded.
                        File.WriteAllLines(fileInfo4.FullName, csvLines4.Select(x => string.Join(",", x)));

                        // header is overwritten with the HSN-B2C text before rddgr5 receives it.
                        // rddgr4 already got its HSN-B2B text when SetParameterValue ran, so this
                        // change does not reach the earlier report.
                        header = "SUMMARY FOR HSN-B2C FROM " + frmdt + " TO " + todt;
                        // HSN-B2C accepts bills stored as either B2CL or B2CS. A bill whose
                        // BInvoiceType is NULL, empty or any other value falls in neither HSN-B2B
                        // nor HSN-B2C. It is still counted in HSN.csv and HSNALLTYPE.csv, so the
                        // two split files need not add up to the combined ones.
                        string selsal5 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and (APOS_BillPrint.BInvoiceType='B2CL' or APOS_BillPrint.BInvoiceType='B2CS') and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; da = new SqlDataAdapter(selsal5, con); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // For hsnfrmt "1" this loads GSTHSNB2CCSV1.rpt. A value with no matching
                        // file makes Load throw, and the ALL run stops here.
                        ReportDocument rddgr5 = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rddgr5.Load(reportpath + "GSTHSNB2CCSV" + hsnfrmt + ".rpt"); rddgr5.SetDataSource(dt); rddgr5.SetParameterValue("FIRM", firm); rddgr5.SetParameterValue("HEADER", header); rddgr5.SetParameterValue("GSTIN", TIN);
                        // From here on only HSNB2C.csv and the files after it are at stake. B2B
                        // through HSNB2B are already complete on disk, so a failure below leaves
                        // those five rewritten with their labels.
                        Directory.CreateDirectory(path); getpath = path;
                        // dfg5, ez5 and csv5 are new for this section, so no destination name from
                        // HSNB2B.csv carries over.
                        DiskFileDestinationOptions dfg5 = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions ez5 = new ExportOptions(); CharacterSeparatedValuesFormatOptions csv5 = new CharacterSeparatedValuesFormatOptions();
                        // rddgr5's options are set to character-separated values on disk, as in
                        // every section, with csv5 left at its defaults.
                        ez5 = rddgr5.ExportOptions; ez5.ExportFormatType = ExportFormatType.CharacterSeparatedValues; ez5.ExportFormatOptions = csv5; ez5.ExportDestinationType = ExportDestinationType.DiskFile;
                        // Lines of bills stored as B2CL and lines of bills stored as B2CS both end
                        // up in this one HSNB2C.csv. The split by amount that B2CL.csv and
                        // B2CS.csv make is not kept here.
                        dfg5.DiskFileName = getpath + "HSNB2C.csv"; ez5.ExportDestinationOptions = dfg5; rddgr5.Export(ez5);
                        // fileInfo5 resolves HSNB2C.csv once, for the read and the rewrite below.
                        FileInfo fileInfo5 = new FileInfo(getpath + "HSNB2C.csv");
                        var csvLines5 = File.ReadAllLines(fileInfo5.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // Same 12- or 10-column layout as HSN-B2B; Type comes first.
                        if (hsnfrmt == "1") { csvLines5.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else { csvLines5.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        // For the same hsnfrmt, the rewritten HSNB2C.csv has the same first line
                        // as HSNB2B.csv, so the two files can be told apart only by name and
                        // content.
                        File.WriteAllLines(fileInfo5.FullName, csvLines5.Select(x => string.Join(",", x)));

                        // The parentheses, ampersand and spaces in this text are passed to the
                        // HEADER parameter as they are. Only the file name below, HSNALLTYPE.csv,
                        // avoids them.
                        header = "SUMMARY FOR HSN-(B2B & B2C) FROM " + frmdt + " TO " + todt;
                        // This is the HSN-B2B query without the BInvoiceType filter, so every
                        // invoice type is covered. Unlike the plain HSN query, it needs a matching
                        // APOS_BillPrint row. A billing line with no print row is counted in
                        // HSN.csv but missing from HSNALLTYPE.csv.
                        string selsal6 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; da = new SqlDataAdapter(selsal6, con); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // For hsnfrmt "1" this loads GSTHSNALLCSV1.rpt.
                        ReportDocument rddgr6 = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rddgr6.Load(reportpath + "GSTHSNALLCSV" + hsnfrmt + ".rpt"); rddgr6.SetDataSource(dt); rddgr6.SetParameterValue("FIRM", firm); rddgr6.SetParameterValue("HEADER", header); rddgr6.SetParameterValue("GSTIN", TIN);
                        // HSNALLTYPE.csv is the file name for the "HSN-(B2B & B2C)" choice in both
                        // halves and in both kinds of block, so the combo label and the file name
                        // differ.
                        Directory.CreateDirectory(path); getpath = path;
                        DiskFileDestinationOptions dfg6 = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions ez6 = new ExportOptions(); CharacterSeparatedValuesFormatOptions csv6 = new CharacterSeparatedValuesFormatOptions();
                        // ez6 carries rddgr6's settings. Only the destination name differs from
                        // the HSN-B2B and HSN-B2C exports.
                        ez6 = rddgr6.ExportOptions; ez6.ExportFormatType = ExportFormatType.CharacterSeparatedValues; ez6.ExportFormatOptions = csv6; ez6.ExportDestinationType = ExportDestinationType.DiskFile;
                        // For example, 3 lines of B2B bills, 4 lines of B2CS bills and 1 line of a
                        // bill with no BInvoiceType give 3 rows for HSN-B2B, 4 for HSN-B2C and all
                        // 8 for this section's query.
                        dfg6.DiskFileName = getpath + "HSNALLTYPE.csv"; ez6.ExportDestinationOptions = dfg6; rddgr6.Export(ez6);
                        // fileInfo6 points at HSNALLTYPE.csv for the read and the rewrite that
                        // follow.
                        FileInfo fileInfo6 = new FileInfo(getpath + "HSNALLTYPE.csv");
                        var csvLines6 = File.ReadAllLines(fileInfo6.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // Same 12- or 10-column layout as the other HSN-by-type files.
                        if (hsnfrmt == "1") { csvLines6.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else { csvLines6.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        // Seven of the eight files now carry their labels. Only CDNR.csv remains
                        // before the Log folder is created and MCSVICSV is called.
                        File.WriteAllLines(fileInfo6.FullName, csvLines6.Select(x => string.Join(",", x)));

                        // CDNR section, the last one written before MCSVICSV.
                        header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;
                        // CDNR reads credit notes from APOS_Credit and APOS_CreditPrint and
                        // filters on the print row's date, status and terminal. Unlike the sales
                        // queries, it has no Sett_Type or TIN condition. APOS_SaleInfo is joined
                        // on POS_Code and Firm only, and APOS_Item_Master on Item_Code and
                        // POS_Code only. Each credit line is repeated once per matching row in
                        // either table, so the output stays at one row per line only while each
                        // join finds a single match.
                        string selsal7 = "SELECT  APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.HSN, APOS_CreditPrint.Bill_No, APOS_CreditPrint.Amount, APOS_CreditPrint.SubTotal, APOS_CreditPrint.OInvoice, APOS_Credit.Item_Code, APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.SubTotal AS Expr1, APOS_Credit.Discount_Percentage, APOS_Credit.Rate, APOS_Credit.VAT_Percentage, APOS_Credit.Discount, APOS_Credit.Item_Rate, APOS_Credit.VAT, APOS_Credit.Taxable_Amt, APOS_Credit.NonTax_Amt, APOS_Credit.NetAmount, APOS_Credit.Tax_Code, APOS_Credit.VT, APOS_Credit.CessAmt,APOS_Credit.VT_Value, APOS_Credit.ST, APOS_Credit.ST_Value, APOS_Credit.MRP, APOS_CreditPrint.Bill_Status, APOS_CreditPrint.Date, APOS_CreditPrint.OInvDate,APOS_CreditPrint.OInvAmt,APOS_CreditPrint.RID,APOS_CreditPrint.Sett_Mode, APOS_CreditPrint.Round_Value, APOS_CreditPrint.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_State, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_Customer.Cust_StateType,APOS_Customer.Cust_Country, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_EmailId, APOS_Customer.Cust_Identifier, APOS_Customer.Cust_TINNO FROM APOS_Credit INNER JOIN APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code where APOS_Credit.ITYPE<>'N' and APOS_CreditPrint.Firm=@Firm and APOS_CreditPrint.Session=@Session and APOS_CreditPrint.POS_Code=@POS_Code and APOS_CreditPrint.Date between @FromDate and @ToDate and APOS_CreditPrint.Bill_Status<>'Cancelled' and APOS_CreditPrint.Bill_Status<>'Refund' and APOS_CreditPrint.Bill_Status<>'Finished'"; da = new SqlDataAdapter(selsal7, con); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // The CDNR report receives FIRM and HEADER but not GSTIN.
                        ReportDocument rddgr7 = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rddgr7.Load(reportpath + "GSTR1CDNRCSV.rpt"); rddgr7.SetDataSource(dt); rddgr7.SetParameterValue("FIRM", firm); rddgr7.SetParameterValue("HEADER", header);
                        // CDNR.csv goes into the same folder, so the eight files of one ALL run
                        // always share one getpath.
                        Directory.CreateDirectory(path); getpath = path;
                        // dfg7, ez7 and csv7 are the last numbered option objects in this scope. A
                        // ninth section here would need names of its own.
                        DiskFileDestinationOptions dfg7 = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions ez7 = new ExportOptions(); CharacterSeparatedValuesFormatOptions csv7 = new CharacterSeparatedValuesFormatOptions();
                        // ez7 sets rddgr7 to export CSV to disk. GSTR1CDNRCSV.rpt is loaded with
                        // no hsnfrmt suffix, so the CDNR layout does not change with the HSN
                        // format setting.
                        ez7 = rddgr7.ExportOptions; ez7.ExportFormatType = ExportFormatType.CharacterSeparatedValues; ez7.ExportFormatOptions = csv7; ez7.ExportDestinationType = ExportDestinationType.DiskFile;
                        // Export writes credit-note rows into CDNR.csv: one row per credit line
                        // for each combination of matching join rows.
                        dfg7.DiskFileName = getpath + "CDNR.csv"; ez7.ExportDestinationOptions = dfg7; rddgr7.Export(ez7);
                        // fileInfo7 names CDNR.csv for the read and the rewrite below.
                        FileInfo fileInfo7 = new FileInfo(getpath + "CDNR.csv");
                        var csvLines7 = File.ReadAllLines(fileInfo7.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // This header has 16 columns ending with Pre GST. The labels are fixed
                        // text and must stay in the order GSTR1CDNRCSV.rpt writes its columns.
                        csvLines7.Insert(0, new List<string>() { "GSTIN/UIN of Recipient", "Invoice/Advance Receipt No", "Invoice/Advance Receipt Date", "Note/Refund Voucher No", "Note/Refund Voucher Date", "Document Type", "Reason for Issuing Document", "Place of Supply", "Note/Refund Vocuher Value", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "Pre GST" });
                        // With this rewrite the last of the eight section files is complete.
                        // MCSVICSV still runs after the Log folder is made, and the success
                        // message waits for it.
                        File.WriteAllLines(fileInfo7.FullName, csvLines7.Select(x => string.Join(",", x)));
                        // The Log folder is created here, after the last section file is written
                        // and before MCSVICSV runs. CreateDirectory does nothing if the folder
                        // already exists, so repeated runs are harmless.
                        Directory.CreateDirectory(path + "Log\\");
                        
                        // MCSVICSV is called only from the ALL branch, and only after all eight
                        // CSV files have been written and the Log folder under path exists. If it
                        // throws, the eight files stay on disk, but the success message below is
                        // not shown.
                        MCSVICSV();
                        // This message is reached only when all eight sections and MCSVICSV have
                        // finished without an exception. A failure in any of them shows the
                        // exception text instead and skips this line.
                        MessageBox.Show("GSTR1 EXPORTED SUCCESSFULLY");
                    }
                    // The single-section blocks repeat the matching part of the ALL block query
                    // for query and end with their own message. They do not create the Log folder
                    // or call MCSVICSV.
                    if (type == "B2B")
                    {
                        // Each single-section block sets header itself, so this report never
                        // receives a value left over from an earlier ALL run.
                        header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;
                        // The same B2B query as in the ALL block, filtered on POS_Code. Both
                        // copies must be kept in step.
                        string sel = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_GRT,APOS_BillPrint.RCM,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''"; da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // rd is local to this if. Each single-section block declares its own rd,
                        // dfo, eo and csvo, so the names can repeat without clashing, and none of
                        // them is visible after the block ends.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTB2BCSV.rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header);
                        // getpath is set even when only B2B is exported. GENERATEJSONB2B then
                        // looks for B2B_Cleaned.csv, and writes its JSON, in this same folder.
                        Directory.CreateDirectory(path); getpath = path;
                        // These objects mirror dfg, ez and csv in the ALL block. A setting changed
                        // there has to be copied here and into both B2B copies of the DPOS half.
                        DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        // eo is rd's ExportOptions, so the B2B report itself is switched to CSV on
                        // disk before Export is called with it.
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile;
                        // B2B.csv has the same name as in an ALL run. Exporting B2B alone replaces
                        // the B2B.csv of an earlier ALL run, while the other seven files stay as
                        // that run left them.
                        dfo.DiskFileName = getpath + "B2B.csv"; eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "B2B.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // These labels repeat the ALL block's B2B list word for word. Both lists
                        // must change together whenever GSTB2BCSV.rpt changes.
                        csvLines.Insert(0, new List<string>() { "GSTIN/UIN of Recipient", "Receiver Name", "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Reverse Charge", "Applicable % of Tax Rate", "Invoice Type", "E-Commerce GSTIN", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess" });
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                        // The message appears only after B2B.csv has been rewritten. An exception
                        // anywhere above goes to the catch, which shows the error text instead.
                        MessageBox.Show("B2B REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                    // Same B2CL query and report as in ALL, filtered on POS_Code.
                    if (type == "B2CL")
                    {
                        // The B2CL header text is the same as in the ALL block, so the report
                        // title does not show whether one section or all of them were exported.
                        header = "SUMMARY FOR B2CL FROM " + frmdt + " TO " + todt;
                        // CAST(Amount as Float) > 250000 decides B2CL. A bill with an Amount of
                        // exactly 250000 is left out here and goes to B2CS.csv instead, while
                        // 250000.01 is included. A NULL Amount makes both tests unknown, so that
                        // bill is in neither file. A value that cannot be converted to float makes
                        // the query fail, and the first catch shows the server message.
                        string sel = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)>250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''"; da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // GSTB2CLCSV.rpt receives FIRM and HEADER only. A parameter added to that
                        // .rpt would need a SetParameterValue call here and in the three other
                        // B2CL copies.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTB2CLCSV.rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header);
                        // CreateDirectory runs before Export, so a folder that does not exist yet
                        // is created even when only one section is exported.
                        Directory.CreateDirectory(path); getpath = path;
                        DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile;
                        // B2CL.csv is replaced on its own. B2B.csv and the other files in path
                        // keep whatever an earlier run wrote.
                        dfo.DiskFileName = getpath + "B2CL.csv"; eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "B2CL.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // These are the same 12 labels, in the same order, as the ALL block's B2CL
                        // list.
                        csvLines.Insert(0, new List<string>() { "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E- Commerce GSTIN" });
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                        // Shown only after B2CL.csv has been rewritten with its labels.
                        MessageBox.Show("B2CL REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                    // Same B2CS query and report as in ALL. This report also receives GSTIN.
                    if (type == "B2CS")
                    {
                        header = "SUMMARY FOR B2CS FROM " + frmdt + " TO " + todt;
                        // SQL Server reads NOT(APOS_Customer.Cust_TINNO)<>'' as NOT (Cust_TINNO <>
                        // ''), because <> binds tighter than NOT, so only customers whose TIN
                        // equals '' pass. String comparison there ignores trailing spaces, so a
                        // TIN of blanks passes this test and fails the B2B one. A NULL TIN stays
                        // unknown under NOT, and that bill is in neither B2B nor B2CS.
                        string sel = "SELECT APOS_Billing.VAT_Percentage,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POs_Code and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)<=250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''"; da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // The nine selected columns carry no firm data, so the firm's TIN can
                        // reach this report only through the GSTIN parameter.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTB2CSCSV.rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header); rd.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path); getpath = path;
                        DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile;
                        // Exporting B2CS alone replaces B2CS.csv, the file
                        // GENERATEB2CSTOCLEANEDB2CS reads. A later run of that method therefore
                        // picks up the B2CS rows of this range and terminal.
                        dfo.DiskFileName = getpath + "B2CS.csv"; eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "B2CS.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // These are the same 10 labels as the ALL B2CS list.
                        // GENERATEB2CSTOCLEANEDB2CS reads several of them by name, so a rename has
                        // to be made there as well.
                        csvLines.Insert(0, new List<string>() { "Type", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E- Commerce GSTIN" });
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                        // Reached only if B2CS.csv was exported and rewritten without an
                        // exception.
                        MessageBox.Show("B2CS REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                    // The plain HSN query, without APOS_BillPrint, as in ALL.
                    if (type == "HSN")
                    {
                        header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;
                        // The aliases Expr2 and Expr6 become the names of the DataTable columns
                        // that Fill creates, and the report finds columns by name. Renaming an
                        // alias needs the same change in every GSTHSNCSV layout. No customer table
                        // is joined, so lines of bills with and without a customer TIN are counted
                        // together.
                        string sel = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // hsnfrmt is placed between GSTHSNCSV and .rpt with no separator. An empty
                        // hsnfrmt therefore loads GSTHSNCSV.rpt and gets the 9-label row below.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTHSNCSV" + hsnfrmt + ".rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header); rd.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path); getpath = path;
                        DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile;
                        // A single HSN export replaces the HSN.csv of the last ALL run. The
                        // HSN-type files in the folder are not updated to the same range.
                        dfo.DiskFileName = getpath + "HSN.csv"; eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "HSN.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // The test is exact string equality, so " 1" or "01" takes the 9-label
                        // branch even when a matching .rpt was loaded for that text.
                        if (hsnfrmt == "1") { csvLines.Insert(0, new List<string>() { "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else { csvLines.Insert(0, new List<string>() { "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                        // Shown only after HSN.csv has its label row.
                        MessageBox.Show("HSN REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                    // This block and the next two end without a MessageBox. The file in path is
                    // the only sign of success, and failures still show through the catch.
                    if (type == "HSN-B2B")
                    {
                        header = "SUMMARY FOR HSN-B2B FROM " + frmdt + " TO " + todt;
                        // HSN-B2B filters on APOS_Billing.Date, while B2B.csv filters on
                        // APOS_BillPrint.Date. A bill whose two dates fall on different sides of a
                        // range boundary is in one of the two files and not in the other.
                        string sel = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_BillPrint.BInvoiceType='B2B' and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // For hsnfrmt "2" this loads GSTHSNB2BCSV2.rpt, and the label row below
                        // then takes the 10-column branch.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTHSNB2BCSV" + hsnfrmt + ".rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header); rd.SetParameterValue("GSTIN", TIN);
                        // Creating the folder, setting getpath and making the three option objects
                        // share one line here. The steps and their order are the same as in the
                        // B2B block.
                        Directory.CreateDirectory(path); getpath = path; DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        // DiskFileName is assigned at the end of this line. It must still be set
                        // before rd.Export runs on the next line.
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile; dfo.DiskFileName = getpath + "HSNB2B.csv";
                        eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "HSNB2B.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // 12 or 10 labels, the same as the ALL block's HSN-B2B list for the same
                        // hsnfrmt.
                        if (hsnfrmt == "1") { csvLines.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else { csvLines.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        // The block ends after this write. The click still closes con in finally.
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                    }
                    // The text must be exactly "HSN-B2C". "HSN-B2CS" or "HSN B2C" matches no
                    // block, and nothing is written.
                    if (type == "HSN-B2C")
                    {
                        header = "SUMMARY FOR HSN-B2C FROM " + frmdt + " TO " + todt;
                        // The parentheses around the two BInvoiceType tests are needed because AND
                        // binds tighter than OR. Without them, 'B2CS' lines would need only the
                        // terminal, firm and session tests after the OR, and would skip the date,
                        // status, ITYPE and Type checks, while 'B2CL' lines would skip the
                        // terminal, firm and session checks.
                        string sel = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and (APOS_BillPrint.BInvoiceType='B2CL' or APOS_BillPrint.BInvoiceType='B2CS') and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // HSN-B2C loads a layout of its own name, GSTHSNB2CCSV plus hsnfrmt, even
                        // though it shares its label lists with HSN-B2B.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTHSNB2CCSV" + hsnfrmt + ".rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header); rd.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path); getpath = path; DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile; dfo.DiskFileName = getpath + "HSNB2C.csv";
                        // Export writes HSNB2C.csv, with the lines of B2CL and B2CS bills mixed in
                        // one file.
                        eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "HSNB2C.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        if (hsnfrmt == "1") { csvLines.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else { csvLines.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                    }
                    // The combo text must be exactly "HSN-(B2B & B2C)", including the spaces and
                    // parentheses, after trimming.
                    if (type == "HSN-(B2B & B2C)")
                    {
                        header = "SUMMARY FOR HSN-(B2B & B2C) FROM " + frmdt + " TO " + todt;
                        // Compared with plain HSN, this query adds the APOS_BillPrint join and the
                        // BInvoiceType column. Every filter is still taken from APOS_Billing.
                        string sel = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // The layout is GSTHSNALLCSV plus hsnfrmt, but the file written below is
                        // named HSNALLTYPE.csv.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTHSNALLCSV" + hsnfrmt + ".rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header); rd.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path); getpath = path; DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile; dfo.DiskFileName = getpath + "HSNALLTYPE.csv";
                        // HSNALLTYPE.csv is replaced alone. HSNB2B.csv and HSNB2C.csv in the
                        // folder may come from another run and another range.
                        eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "HSNALLTYPE.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        if (hsnfrmt == "1") { csvLines.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else { csvLines.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                    }
                    // CDNR single-section block. It uses the same joins as in ALL, so credit lines
                    // repeat when SaleInfo or Item_Master has more than one match.
                    if (type == "CDNR")
                    {
                        header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;
                        // Every credit line needs a customer row through APOS_Credit.Cust_Code,
                        // and there is no TIN test. Notes for customers with and without a TIN
                        // therefore share one CDNR.csv. APOS_Credit.SubTotal is aliased Expr1 so
                        // that it does not clash with APOS_CreditPrint.SubTotal in the DataTable.
                        string sel = "SELECT  APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.HSN, APOS_CreditPrint.Bill_No, APOS_CreditPrint.Amount, APOS_CreditPrint.SubTotal, APOS_CreditPrint.OInvoice, APOS_Credit.Item_Code, APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.SubTotal AS Expr1, APOS_Credit.Discount_Percentage, APOS_Credit.Rate, APOS_Credit.VAT_Percentage, APOS_Credit.Discount, APOS_Credit.Item_Rate, APOS_Credit.VAT, APOS_Credit.Taxable_Amt, APOS_Credit.NonTax_Amt, APOS_Credit.NetAmount, APOS_Credit.Tax_Code, APOS_Credit.VT, APOS_Credit.CessAmt,APOS_Credit.VT_Value, APOS_Credit.ST, APOS_Credit.ST_Value, APOS_Credit.MRP, APOS_CreditPrint.Bill_Status, APOS_CreditPrint.Date, APOS_CreditPrint.OInvDate,APOS_CreditPrint.OInvAmt,APOS_CreditPrint.RID,APOS_CreditPrint.Sett_Mode, APOS_CreditPrint.Round_Value, APOS_CreditPrint.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_State, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_Customer.Cust_StateType,APOS_Customer.Cust_Country, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_EmailId, APOS_Customer.Cust_Identifier, APOS_Customer.Cust_TINNO FROM APOS_Credit INNER JOIN APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code where APOS_Credit.ITYPE<>'N' and APOS_CreditPrint.Firm=@Firm and APOS_CreditPrint.Session=@Session and APOS_CreditPrint.POS_Code=@POS_Code and APOS_CreditPrint.Date between @FromDate and @ToDate and APOS_CreditPrint.Bill_Status<>'Cancelled' and APOS_CreditPrint.Bill_Status<>'Refund' and APOS_CreditPrint.Bill_Status<>'Finished'"; da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // GSTR1CDNRCSV.rpt has no hsnfrmt suffix, although the query also selects
                        // the HSN and UOM columns.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTR1CDNRCSV.rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header);
                        Directory.CreateDirectory(path); getpath = path; DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile;
                        // CDNR.csv is replaced on its own. The sales files from an earlier run
                        // stay in path.
                        dfo.DiskFileName = getpath + "CDNR.csv"; eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "CDNR.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // These are the same 16 labels as the ALL CDNR list. The count matches
                        // B2B's 16, but the meanings differ position by position.
                        csvLines.Insert(0, new List<string>() { "GSTIN/UIN of Recipient", "Invoice/Advance Receipt No", "Invoice/Advance Receipt Date", "Note/Refund Voucher No", "Note/Refund Voucher Date", "Document Type", "Reason for Issuing Document", "Place of Supply", "Note/Refund Vocuher Value", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "Pre GST" });
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                        // Shown only after CDNR.csv has been rewritten.
                        MessageBox.Show("CDNR REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                }
                else
                {
                    // This ALL block mirrors the one above in the same order. Only the terminal
                    // condition changes: it is matched against DPOS.
                    if (type == "ALL")
                    {
                        // The header text is the same as in the POS_Code half, so neither the
                        // report title nor the file name shows which column the terminal was
                        // matched against.
                        header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;
                        // Here the terminal is matched as APOS_BillPrint.DPOS=@DPOS. The join
                        // still pairs billing and print rows on POS_Code, so a bill is picked by
                        // its DPOS value but joined by its POS_Code.
                        string sel = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_GRT,APOS_BillPrint.RCM,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.DPOS=@DPOS and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''"; da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // From here on, the DPOS ALL block names its objects rd, dfo, eo and csvo,
                        // then rd1, dfo1 and so on, where the POS_Code ALL block used rddgr, dfg,
                        // ez and csv. The steps are the same.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTB2BCSV.rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header);
                        // getpath is set to path in this half as well, so the JSON builders use
                        // the same folder whichever column def selects.
                        Directory.CreateDirectory(path); getpath = path;
                        DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile;
                        // B2B.csv has the same name in both halves. A DPOS export overwrites a
                        // POS_Code export in the same folder, so the two cannot be kept side by
                        // side.
                        dfo.DiskFileName = getpath + "B2B.csv"; eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "B2B.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // The same 16 labels as in the POS_Code half. Both halves export
                        // GSTB2BCSV.rpt, so one label list fits both.
                        csvLines.Insert(0, new List<string>() { "GSTIN/UIN of Recipient", "Receiver Name", "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Reverse Charge", "Applicable % of Tax Rate", "Invoice Type", "E-Commerce GSTIN", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess" });
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));

                        // rd1 receives this B2CL text before header moves on to the B2CS text.
                        header = "SUMMARY FOR B2CL FROM " + frmdt + " TO " + todt;
                        // B2CL with the DPOS condition on APOS_BillPrint. The rest of the query
                        // matches the POS_Code version.
                        string sel1 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.DPOS=@DPOS and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)>250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''"; da = new SqlDataAdapter(sel1, con); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // rd1 loads the same GSTB2CLCSV.rpt as the POS_Code half. Its data table
                        // differs only in which bills the DPOS filter let through.
                        ReportDocument rd1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd1.Load(reportpath + "GSTB2CLCSV.rpt"); rd1.SetDataSource(dt); rd1.SetParameterValue("FIRM", firm); rd1.SetParameterValue("HEADER", header);
                        Directory.CreateDirectory(path); getpath = path;
                        DiskFileDestinationOptions dfo1 = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo1 = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo1 = new CharacterSeparatedValuesFormatOptions();
                        eo1 = rd1.ExportOptions; eo1.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo1.ExportFormatOptions = csvo1; eo1.ExportDestinationType = ExportDestinationType.DiskFile;
                        // If Amount is stored as text, CAST turns "250000.00" into 250000, and
                        // that bill stays out of this B2CL.csv.
                        dfo1.DiskFileName = getpath + "B2CL.csv"; eo1.ExportDestinationOptions = dfo1; rd1.Export(eo1);
                        FileInfo fileInfo1 = new FileInfo(getpath + "B2CL.csv");
                        var csvLines1 = File.ReadAllLines(fileInfo1.FullName).Select(x => x.Split(',').ToList()).ToList();
                        csvLines1.Insert(0, new List<string>() { "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E- Commerce GSTIN" });
                        // The B2CL rewrite in this half matches the POS_Code half label for label.
                        File.WriteAllLines(fileInfo1.FullName, csvLines1.Select(x => string.Join(",", x)));

                        header = "SUMMARY FOR B2CS FROM " + frmdt + " TO " + todt;
                        // B2CS with the DPOS condition on APOS_BillPrint.
                        string sel2 = "SELECT APOS_Billing.VAT_Percentage,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.DPOS=@DPOS and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)<=250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''"; da = new SqlDataAdapter(sel2, con); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // rd2 also receives GSTIN, as in the POS_Code half. TIN comes from the
                        // same AUTO_Firm lookup at the top of the click.
                        ReportDocument rd2 = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd2.Load(reportpath + "GSTB2CSCSV.rpt"); rd2.SetDataSource(dt); rd2.SetParameterValue("FIRM", firm); rd2.SetParameterValue("HEADER", header); rd2.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path); getpath = path;
                        DiskFileDestinationOptions dfo2 = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo2 = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo2 = new CharacterSeparatedValuesFormatOptions();
                        eo2 = rd2.ExportOptions; eo2.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo2.ExportFormatOptions = csvo2; eo2.ExportDestinationType = ExportDestinationType.DiskFile;
                        // The B2CS.csv written here is the DPOS-filtered input for
                        // GENERATEB2CSTOCLEANEDB2CS. That method takes no terminal column, so
                        // nothing in its JSON shows which filter produced the rows.
                        dfo2.DiskFileName = getpath + "B2CS.csv"; eo2.ExportDestinationOptions = dfo2; rd2.Export(eo2);
                        FileInfo fileInfo2 = new FileInfo(getpath + "B2CS.csv");
                        var csvLines2 = File.ReadAllLines(fileInfo2.FullName).Select(x => x.Split(',').ToList()).ToList();
                        // The labels are identical to the POS_Code B2CS list, which keeps
                        // GENERATEB2CSTOCLEANEDB2CS's lookups by name working for files from
                        // either half.
                        csvLines2.Insert(0, new List<string>() { "Type", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E- Commerce GSTIN" });
                        File.WriteAllLines(fileInfo2.FullName, csvLines2.Select(x => string.Join(",", x)));

                        header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;
                        // Without APOS_BillPrint, the HSN query matches the terminal against
                        // APOS_Billing.DPOS. In this half, billing lines must carry DPOS
                        // themselves.
                        string sel3 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; da = new SqlDataAdapter(sel3, con); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // Both halves load the same HSN layout for a given hsnfrmt, so only the
                        // rows differ.
                        ReportDocument rd3 = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd3.Load(reportpath + "GSTHSNCSV" + hsnfrmt + ".rpt"); rd3.SetDataSource(dt); rd3.SetParameterValue("FIRM", firm); rd3.SetParameterValue("HEADER", header); rd3.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path); getpath = path;
                        DiskFileDestinationOptions dfo3 = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo3 = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo3 = new CharacterSeparatedValuesFormatOptions();
                        eo3 = rd3.ExportOptions; eo3.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo3.ExportFormatOptions = csvo3; eo3.ExportDestinationType = ExportDestinationType.DiskFile;
                        // This HSN.csv holds lines whose APOS_Billing.DPOS matched, while B2B.csv
                        // above used APOS_BillPrint.DPOS. For example, a bill whose print row says
                        // one terminal and whose lines say another appears in B2B.csv for the
                        // first and in HSN.csv for the second.
                        dfo3.DiskFileName = getpath + "HSN.csv"; eo3.ExportDestinationOptions = dfo3; rd3.Export(eo3);
                        FileInfo fileInfo3 = new FileInfo(getpath + "HSN.csv");
                        var csvLines3 = File.ReadAllLines(fileInfo3.FullName).Select(x => x.Split(',').ToList()).ToList();
                        if (hsnfrmt == "1") { csvLines3.Insert(0, new List<string>() { "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else { csvLines3.Insert(0, new List<string>() { "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        File.WriteAllLines(fileInfo3.FullName, csvLines3.Select(x => string.Join(",", x)));

                        header = "SUMMARY FOR HSN-B2B FROM " + frmdt + " TO " + todt;
                        // HSN-B2B here also takes DPOS from APOS_Billing, not APOS_BillPrint. The
                        // print row only supplies BInvoiceType.
                        string sel4 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_BillPrint.BInvoiceType='B2B' and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; da = new SqlDataAdapter(sel4, con); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // rd4 loads GSTHSNB2BCSV plus hsnfrmt, the same layout as HSN-B2B in the
                        // POS_Code half.
                        ReportDocument rd4 = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd4.Load(reportpath + "GSTHSNB2BCSV" + hsnfrmt + ".rpt"); rd4.SetDataSource(dt); rd4.SetParameterValue("FIRM", firm); rd4.SetParameterValue("HEADER", header); rd4.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path); getpath = path;
                        DiskFileDestinationOptions dfo4 = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo4 = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo4 = new CharacterSeparatedValuesFormatOptions();
                        eo4 = rd4.ExportOptions; eo4.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo4.ExportFormatOptions = csvo4; eo4.ExportDestinationType = ExportDestinationType.DiskFile;
                        // In this half, HSNB2B.csv takes BInvoiceType from the print row, and the
                        // terminal, date and status from the billing line.
                        dfo4.DiskFileName = getpath + "HSNB2B.csv"; eo4.ExportDestinationOptions = dfo4; rd4.Export(eo4);
                        FileInfo fileInfo4 = new FileInfo(getpath + "HSNB2B.csv");
                        var csvLines4 = File.ReadAllLines(fileInfo4.FullName).Select(x => x.Split(',').ToList()).ToList();
                        if (hsnfrmt == "1") { csvLines4.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else { csvLines4.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        File.WriteAllLines(fileInfo4.FullName, csvLines4.Select(x => string.Join(",", x)));

                        header = "SUMMARY FOR HSN-B2C FROM " + frmdt + " TO " + todt;
                        // HSN-B2C with DPOS taken from APOS_Billing.
                        string sel5 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and (APOS_BillPrint.BInvoiceType='B2CL' or APOS_BillPrint.BInvoiceType='B2CS') and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; da = new SqlDataAdapter(sel5, con); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // rd5 gets this half's HSN-B2C rows. FIRM, HEADER and GSTIN are set
                        // exactly as in the POS_Code half.
                        ReportDocument rd5 = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd5.Load(reportpath + "GSTHSNB2CCSV" + hsnfrmt + ".rpt"); rd5.SetDataSource(dt); rd5.SetParameterValue("FIRM", firm); rd5.SetParameterValue("HEADER", header); rd5.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path); getpath = path;
                        DiskFileDestinationOptions dfo5 = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo5 = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo5 = new CharacterSeparatedValuesFormatOptions();
                        // The destination name is assigned at the end of this line and attached on
                        // the next. Both happen before rd5.Export.
                        eo5 = rd5.ExportOptions; eo5.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo5.ExportFormatOptions = csvo5; eo5.ExportDestinationType = ExportDestinationType.DiskFile; dfo5.DiskFileName = getpath + "HSNB2C.csv";
                        eo5.ExportDestinationOptions = dfo5; rd5.Export(eo5);
                        FileInfo fileInfo5 = new FileInfo(getpath + "HSNB2C.csv");
                        var csvLines5 = File.ReadAllLines(fileInfo5.FullName).Select(x => x.Split(',').ToList()).ToList();
                        if (hsnfrmt == "1") { csvLines5.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else { csvLines5.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        File.WriteAllLines(fileInfo5.FullName, csvLines5.Select(x => string.Join(",", x)));

                        header = "SUMMARY FOR HSN-(B2B & B2C) FROM " + frmdt + " TO " + todt;
                        // HSN-(B2B & B2C) with DPOS taken from APOS_Billing. It still needs a
                        // matching APOS_BillPrint row.
                        string sel6 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; da = new SqlDataAdapter(sel6, con); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // rd6 loads GSTHSNALLCSV plus hsnfrmt. The result below is still written
                        // to HSNALLTYPE.csv.
                        ReportDocument rd6 = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd6.Load(reportpath + "GSTHSNALLCSV" + hsnfrmt + ".rpt"); rd6.SetDataSource(dt); rd6.SetParameterValue("FIRM", firm); rd6.SetParameterValue("HEADER", header); rd6.SetParameterValue("GSTIN", TIN);
                        // One line here creates the folder, sets getpath and makes dfo6, eo6 and
                        // csvo6, the same steps the POS_Code half spreads over two lines.
                        Directory.CreateDirectory(path); getpath = path; DiskFileDestinationOptions dfo6 = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo6 = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo6 = new CharacterSeparatedValuesFormatOptions();
                        eo6 = rd6.ExportOptions; eo6.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo6.ExportFormatOptions = csvo6; eo6.ExportDestinationType = ExportDestinationType.DiskFile; dfo6.DiskFileName = getpath + "HSNALLTYPE.csv";
                        // A failure in this Export skips CDNR.csv, the Log folder and MCSVICSV for
                        // this run.
                        eo6.ExportDestinationOptions = dfo6; rd6.Export(eo6);
                        FileInfo fileInfo6 = new FileInfo(getpath + "HSNALLTYPE.csv");
                        var csvLines6 = File.ReadAllLines(fileInfo6.FullName).Select(x => x.Split(',').ToList()).ToList();
                        if (hsnfrmt == "1") { csvLines6.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else { csvLines6.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        File.WriteAllLines(fileInfo6.FullName, csvLines6.Select(x => string.Join(",", x)));

                        header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;
                        // CDNR matches the terminal against APOS_CreditPrint.DPOS. The join
                        // between credit lines and print rows still uses POS_Code.
                        string sel7 = "SELECT  APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.HSN, APOS_CreditPrint.Bill_No, APOS_CreditPrint.Amount, APOS_CreditPrint.SubTotal, APOS_CreditPrint.OInvoice, APOS_Credit.Item_Code, APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.SubTotal AS Expr1, APOS_Credit.Discount_Percentage, APOS_Credit.Rate, APOS_Credit.VAT_Percentage, APOS_Credit.Discount, APOS_Credit.Item_Rate, APOS_Credit.VAT, APOS_Credit.Taxable_Amt, APOS_Credit.NonTax_Amt, APOS_Credit.NetAmount, APOS_Credit.Tax_Code, APOS_Credit.VT, APOS_Credit.CessAmt,APOS_Credit.VT_Value, APOS_Credit.ST, APOS_Credit.ST_Value, APOS_Credit.MRP, APOS_CreditPrint.Bill_Status, APOS_CreditPrint.Date, APOS_CreditPrint.OInvDate,APOS_CreditPrint.OInvAmt,APOS_CreditPrint.RID,APOS_CreditPrint.Sett_Mode, APOS_CreditPrint.Round_Value, APOS_CreditPrint.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_State, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_Customer.Cust_StateType,APOS_Customer.Cust_Country, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_EmailId, APOS_Customer.Cust_Identifier, APOS_Customer.Cust_TINNO FROM APOS_Credit INNER JOIN APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code where APOS_Credit.ITYPE<>'N' and APOS_CreditPrint.Firm=@Firm and APOS_CreditPrint.Session=@Session and APOS_CreditPrint.DPOS=@DPOS and APOS_CreditPrint.Date between @FromDate and @ToDate and APOS_CreditPrint.Bill_Status<>'Cancelled' and APOS_CreditPrint.Bill_Status<>'Refund' and APOS_CreditPrint.Bill_Status<>'Finished'"; da = new SqlDataAdapter(sel7, con); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // rd7 loads GSTR1CDNRCSV.rpt, which this block shares with the POS_Code
                        // half and with both single CDNR blocks.
                        ReportDocument rd7 = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd7.Load(reportpath + "GSTR1CDNRCSV.rpt"); rd7.SetDataSource(dt); rd7.SetParameterValue("FIRM", firm); rd7.SetParameterValue("HEADER", header);
                        Directory.CreateDirectory(path); getpath = path; DiskFileDestinationOptions dfo7 = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo7 = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo7 = new CharacterSeparatedValuesFormatOptions();
                        eo7 = rd7.ExportOptions; eo7.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo7.ExportFormatOptions = csvo7; eo7.ExportDestinationType = ExportDestinationType.DiskFile;
                        dfo7.DiskFileName = getpath + "CDNR.csv"; eo7.ExportDestinationOptions = dfo7; rd7.Export(eo7);
                        FileInfo fileInfo7 = new FileInfo(getpath + "CDNR.csv");
                        var csvLines7 = File.ReadAllLines(fileInfo7.FullName).Select(x => x.Split(',').ToList()).ToList();
                        csvLines7.Insert(0, new List<string>() { "GSTIN/UIN of Recipient", "Invoice/Advance Receipt No", "Invoice/Advance Receipt Date", "Note/Refund Voucher No", "Note/Refund Voucher Date", "Document Type", "Reason for Issuing Document", "Place of Supply", "Note/Refund Vocuher Value", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "Pre GST" });
                        // After this write all eight DPOS-filtered files carry their labels.
                        File.WriteAllLines(fileInfo7.FullName, csvLines7.Select(x => string.Join(",", x)));
                        // As in the other ALL block, the Log folder exists before MCSVICSV runs.
                        Directory.CreateDirectory(path + "Log\\");
                        // MCSVICSV is called once the eight DPOS-filtered files and the Log folder
                        // exist, at the same point as in the POS_Code half.
                        MCSVICSV();
                        // Reached only when every DPOS section and MCSVICSV completed. The text is
                        // the same as in the POS_Code half, so it does not say which filter was
                        // used.
                        MessageBox.Show("GSTR1 EXPORTED SUCCESSFULLY");
                    }
                    // The single-section blocks of the DPOS half come in the same order as in the
                    // POS_Code half: B2B, B2CL, B2CS, HSN, the three HSN types, then CDNR.
                    if (type == "B2B")
                    {
                        header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;
                        // Single-section B2B in the DPOS half. It must stay identical to the B2B
                        // query in the ALL block above it.
                        string sel = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_GRT,APOS_BillPrint.RCM,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.DPOS=@DPOS and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''"; da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // This rd is a new local, separate from the rd of this half's ALL block,
                        // which is out of scope here.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTB2BCSV.rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header);
                        Directory.CreateDirectory(path); getpath = path;
                        DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile;
                        // B2B.csv is replaced alone, with DPOS-filtered rows. The other files in
                        // path keep their earlier contents.
                        dfo.DiskFileName = getpath + "B2B.csv"; eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "B2B.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        csvLines.Insert(0, new List<string>() { "GSTIN/UIN of Recipient", "Receiver Name", "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Reverse Charge", "Applicable % of Tax Rate", "Invoice Type", "E-Commerce GSTIN", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess" });
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                        // Shown only after the DPOS-filtered B2B.csv has been rewritten.
                        MessageBox.Show("B2B REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                    if (type == "B2CL")
                    {
                        header = "SUMMARY FOR B2CL FROM " + frmdt + " TO " + todt;
                        // Here the query text stands on its own line, with the adapter set-up on
                        // the next. The steps are in the same order as in the other B2CL copies.
                        string sel = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.DPOS=@DPOS and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)>250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";
                        // @DPOS is bound to poscode and compared with APOS_BillPrint.DPOS. When
                        // def is not "Y", the code entered in cmbPOS must be a DPOS value for any
                        // row to match.
                        da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // The B2CL layout gets FIRM and HEADER, as in every other B2CL copy.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTB2CLCSV.rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header);
                        Directory.CreateDirectory(path); getpath = path;
                        DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile;
                        dfo.DiskFileName = getpath + "B2CL.csv"; eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "B2CL.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        csvLines.Insert(0, new List<string>() { "Invoice No", "Invoice Date", "Invoice Value", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E- Commerce GSTIN" });
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                        // Shown only after B2CL.csv has been rewritten.
                        MessageBox.Show("B2CL REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                    if (type == "B2CS")
                    {
                        header = "SUMMARY FOR B2CS FROM " + frmdt + " TO " + todt;
                        // Single-section B2CS in the DPOS half. It matches the ALL copy, including
                        // the GSTIN parameter.
                        string sel = "SELECT APOS_Billing.VAT_Percentage,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.DPOS=@DPOS and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)<=250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''"; da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // The B2CS report receives GSTIN here too, keeping all four B2CS copies
                        // alike.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTB2CSCSV.rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header); rd.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path); getpath = path;
                        DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile;
                        dfo.DiskFileName = getpath + "B2CS.csv"; eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "B2CS.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        csvLines.Insert(0, new List<string>() { "Type", "Place of Supply", "Applicable % of Tax Rate", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "E- Commerce GSTIN" });
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                        // Shown only after B2CS.csv has been rewritten.
                        MessageBox.Show("B2CS REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                    if (type == "HSN")
                    {
                        header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;
                        // Plain HSN in the DPOS half. The terminal is taken from
                        // APOS_Billing.DPOS.
                        string sel = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
                        // The parameters are added in the order FromDate, ToDate, DPOS, Session,
                        // Firm. SqlClient matches them by name, so their order need not follow the
                        // SQL text.
                        da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // The layout choice by hsnfrmt is the same as in the other three HSN
                        // copies.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTHSNCSV" + hsnfrmt + ".rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header); rd.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path); getpath = path; DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile; dfo.DiskFileName = getpath + "HSN.csv";
                        eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "HSN.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        if (hsnfrmt == "1") { csvLines.Insert(0, new List<string>() { "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else { csvLines.Insert(0, new List<string>() { "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                        // Shown only after HSN.csv has its label row.
                        MessageBox.Show("HSN REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                    // As in the POS_Code half, HSN-B2B, HSN-B2C and HSN-(B2B & B2C) show no
                    // message on success.
                    if (type == "HSN-B2B")
                    {
                        header = "SUMMARY FOR HSN-B2B FROM " + frmdt + " TO " + todt;
                        // In this block the adapter is created at the end of the query line, and
                        // its parameters are added on the next. Both must run before Fill.
                        string sel = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_BillPrint.BInvoiceType='B2B' and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session"; da = new SqlDataAdapter(sel, con);
                        // These names match the ones in the SQL text: @FromDate, @ToDate, @DPOS,
                        // @Session and @Firm. A name in the SQL with no matching AddWithValue
                        // makes Fill throw a SqlException, which the first catch shows.
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // Fill opens con itself when it is closed and closes it again afterwards,
                        // so this block does not need an open connection to get its rows.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTHSNB2BCSV" + hsnfrmt + ".rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header); rd.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path); getpath = path; DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile; dfo.DiskFileName = getpath + "HSNB2B.csv";
                        eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "HSNB2B.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        if (hsnfrmt == "1") { csvLines.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else { csvLines.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        // The block ends here with no message, as in the POS_Code HSN-B2B block.
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                    }
                    if (type == "HSN-B2C")
                    {
                        header = "SUMMARY FOR HSN-B2C FROM " + frmdt + " TO " + todt;
                        // The same HSN-B2C text as in this half's ALL block, including the
                        // parenthesised invoice-type test.
                        string sel = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and (APOS_BillPrint.BInvoiceType='B2CL' or APOS_BillPrint.BInvoiceType='B2CS') and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
                        da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // rd receives FIRM, HEADER and GSTIN, as in the other HSN-type copies.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTHSNB2CCSV" + hsnfrmt + ".rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header); rd.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path); getpath = path;
                        DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile; dfo.DiskFileName = getpath + "HSNB2C.csv";
                        eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "HSNB2C.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        if (hsnfrmt == "1") { csvLines.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else { csvLines.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        // Written with no message, as in the POS_Code HSN-B2C block.
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                    }
                    if (type == "HSN-(B2B & B2C)")
                    {
                        header = "SUMMARY FOR HSN-(B2B & B2C) FROM " + frmdt + " TO " + todt;
                        // The same query as this half's ALL HSN-(B2B & B2C) section. BInvoiceType
                        // is selected but not filtered on.
                        string sel = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
                        da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // GSTHSNALLCSV plus hsnfrmt. The file written below is HSNALLTYPE.csv.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTHSNALLCSV" + hsnfrmt + ".rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header); rd.SetParameterValue("GSTIN", TIN);
                        Directory.CreateDirectory(path); getpath = path; DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile; dfo.DiskFileName = getpath + "HSNALLTYPE.csv";
                        eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "HSNALLTYPE.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        if (hsnfrmt == "1") { csvLines.Insert(0, new List<string>() { "Type", "HSN Code", "Description", "UQC", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        else { csvLines.Insert(0, new List<string>() { "Type", "HSN Code", "Total Qty", "Total Value", "Rate", "Taxable Value", "IGST", "CGST", "SGST/UT", "Cess" }); }
                        // Written with no message; HSNALLTYPE.csv on disk is the only result.
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                    }
                    if (type == "CDNR")
                    {
                        header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;
                        // CDNR in the DPOS half. It must stay identical to the CDNR query in the
                        // ALL block above.
                        string sel = "SELECT  APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.HSN, APOS_CreditPrint.Bill_No, APOS_CreditPrint.Amount, APOS_CreditPrint.SubTotal, APOS_CreditPrint.OInvoice, APOS_Credit.Item_Code, APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.SubTotal AS Expr1, APOS_Credit.Discount_Percentage, APOS_Credit.Rate, APOS_Credit.VAT_Percentage, APOS_Credit.Discount, APOS_Credit.Item_Rate, APOS_Credit.VAT, APOS_Credit.Taxable_Amt, APOS_Credit.NonTax_Amt, APOS_Credit.NetAmount, APOS_Credit.Tax_Code, APOS_Credit.VT, APOS_Credit.CessAmt,APOS_Credit.VT_Value, APOS_Credit.ST, APOS_Credit.ST_Value, APOS_Credit.MRP, APOS_CreditPrint.Bill_Status, APOS_CreditPrint.Date, APOS_CreditPrint.OInvDate,APOS_CreditPrint.OInvAmt,APOS_CreditPrint.RID,APOS_CreditPrint.Sett_Mode, APOS_CreditPrint.Round_Value, APOS_CreditPrint.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_State, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_Customer.Cust_StateType,APOS_Customer.Cust_Country, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_EmailId, APOS_Customer.Cust_Identifier, APOS_Customer.Cust_TINNO FROM APOS_Credit INNER JOIN APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code where APOS_Credit.ITYPE<>'N' and APOS_CreditPrint.Firm=@Firm and APOS_CreditPrint.Session=@Session and APOS_CreditPrint.DPOS=@DPOS and APOS_CreditPrint.Date between @FromDate and @ToDate and APOS_CreditPrint.Bill_Status<>'Cancelled' and APOS_CreditPrint.Bill_Status<>'Refund' and APOS_CreditPrint.Bill_Status<>'Finished'";
                        // @DPOS is compared with APOS_CreditPrint.DPOS. No terminal column of the
                        // credit lines themselves is checked.
                        da = new SqlDataAdapter(sel, con); da.SelectCommand.Parameters.AddWithValue("@DPOS", poscode); da.SelectCommand.Parameters.AddWithValue("@FromDate", System.Convert.ToDateTime(frmdt)); da.SelectCommand.Parameters.AddWithValue("@ToDate", System.Convert.ToDateTime(todt)); da.SelectCommand.Parameters.AddWithValue("@Session", session); da.SelectCommand.Parameters.AddWithValue("@Firm", firm); dt = new DataTable(); da.Fill(dt);
                        // rd receives FIRM and HEADER only, as in every CDNR copy.
                        ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); rd.Load(reportpath + "GSTR1CDNRCSV.rpt"); rd.SetDataSource(dt); rd.SetParameterValue("FIRM", firm); rd.SetParameterValue("HEADER", header);
                        Directory.CreateDirectory(path); getpath = path; DiskFileDestinationOptions dfo = ExportOptions.CreateDiskFileDestinationOptions(); ExportOptions eo = new ExportOptions(); CharacterSeparatedValuesFormatOptions csvo = new CharacterSeparatedValuesFormatOptions();
                        eo = rd.ExportOptions; eo.ExportFormatType = ExportFormatType.CharacterSeparatedValues; eo.ExportFormatOptions = csvo; eo.ExportDestinationType = ExportDestinationType.DiskFile;
                        dfo.DiskFileName = getpath + "CDNR.csv"; eo.ExportDestinationOptions = dfo; rd.Export(eo);
                        FileInfo fileInfo = new FileInfo(getpath + "CDNR.csv");
                        var csvLines = File.ReadAllLines(fileInfo.FullName).Select(x => x.Split(',').ToList()).ToList();
                        csvLines.Insert(0, new List<string>() { "GSTIN/UIN of Recipient", "Invoice/Advance Receipt No", "Invoice/Advance Receipt Date", "Note/Refund Voucher No", "Note/Refund Voucher Date", "Document Type", "Reason for Issuing Document", "Place of Supply", "Note/Refund Vocuher Value", "Rate", "Taxable Value", "CGST", "SGST", "IGST", "Cess", "Pre GST" });
                        File.WriteAllLines(fileInfo.FullName, csvLines.Select(x => string.Join(",", x)));
                        // Like the other blocks that show a message, this line runs only after
                        // CDNR.csv has been rewritten.
                        MessageBox.Show("CDNR REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
                    }
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString()); }
            
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { con.Close(); }
        }
    }
}
