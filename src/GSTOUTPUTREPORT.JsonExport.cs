/*
 * Builds one month's GST return output for one firm, session and terminal from the sales and
 * credit-note tables. Each section runs a parameterised query through the shared adapter into a
 * fresh DataTable and binds it to a Crystal Reports template. It exports character-separated
 * values under path, then rereads that output, adds a title row and rewrites it; some sections
 * then call a further method on the result. The document-range step reads APOS_BillPrint through
 * its own connection and reader, counts bills and writes a JSON object. Every step reads members
 * set at the top of the handler (TIN, finperiod, poscode, type, frmdt, todt), so those assignments
 * must come before any section.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Data;

#endregion

namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {

		/// <summary>
		/// Exports the return data for one month. When def is "Y", every section filters on
		/// POS_Code; otherwise the sections filter on DPOS, using the same poscode value. Each
		/// section writes its file only when its query returns rows. "ALL" runs every section in
		/// turn and then writes the document-range JSON.
		/// </summary>
		private void btnGENERATEJSON_Click(object sender, EventArgs e)
		{
			// Every section sits inside this one try. The first exception from SQL, Crystal
			// Reports or file I/O therefore skips all remaining sections and reaches one of the
			// two handlers at the end, which show a message. The finally block runs afterwards in
			// every case, including the month-mismatch path that never touches the database.
			try
			{
				// Both pickers must fall in the same calendar month of the same year; the day is
				// ignored. The JSON period fp holds one month only, so a range that crosses months
				// is refused and nothing is exported.
				if (new DateTime(dateFROM.Value.Year, dateFROM.Value.Month, 1) == new DateTime(dateTO.Value.Year, dateTO.Value.Month, 1))
				{
					// TIN names the JSON file and fills gstin and every GSTIN parameter. If no
					// AUTO_Firm row matches the firm, TIN keeps whatever value it already held.
					string cmdText = "select TIN_No from AUTO_Firm where Company_Name=@Firm";
					// The firm lookup reuses the class-level adapter field da and the shared
					// connection con. Fill opens con when it finds it closed and closes it again
					// when done. No explicit Open is needed here or in any section below that goes
					// through da, and con is left in the state Fill found it in.
					da = new SqlDataAdapter(cmdText, con);
					// firm is bound as a parameter rather than pasted into the SQL text, so a
					// company name that contains a quote still compares exactly. AddWithValue
					// infers nvarchar from the .NET string.
					da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
					// A new DataSet on each click means an AUTO_Firm table from an earlier click
					// is never reused. The row count tested below therefore reflects only this
					// lookup, not rows left over from previous runs.
					ds = new DataSet();
					// Passing the name AUTO_Firm makes Fill create a table under that name, or add
					// to it. That is how the next lines find the result in ds.Tables.
					da.Fill(ds, "AUTO_Firm");
					// The query has no ORDER BY. If several AUTO_Firm rows share the company name,
					// the server decides which one is row 0, and only that row is read.
					if (ds.Tables["AUTO_Firm"].Rows.Count > 0)
					{
						// The value is kept as stored, without trimming. Any spaces in TIN_No
						// carry into the JSON gstin value, every GSTIN report parameter and the
						// JSON file name built further down.
						TIN = ds.Tables["AUTO_Firm"].Rows[0]["TIN_No"].ToString();
					}
					// finperiod is the two-digit month followed by the four-digit year of the To
					// date: month 7 of year 2023 gives "072023". The check above makes the From
					// date's month the same.
					finperiod = DateTime.Parse(dateTO.Text).ToString("MM") + DateTime.Parse(dateTO.Text).Year.ToString();
					// poscode is compared with POS_Code when def is "Y" and with DPOS otherwise.
					poscode = cmbPOS.Text.Trim();
					// type must equal one of the literal strings tested below, with the same case
					// and inner spacing, for example "HSN-(B2B & B2C)" or "DOC ISSUE". Trim
					// removes only outer whitespace. Any other text matches no test, so the click
					// writes nothing and shows no message.
					type = cmbRPTTYPE.Text.Trim();
					// frmdt and todt keep the picker text as it is displayed. It goes into the
					// headers unchanged and is parsed again for every query.
					frmdt = dateFROM.Text;
					// todt is the inclusive upper bound of every BETWEEN. If the picker text
					// carries no time, Convert.ToDateTime gives midnight. A datetime value later
					// on that last day then lies above @ToDate and is left out of every section
					// and of the document count.
					todt = dateTO.Text;
					// The two branches below run the same sections. The only difference is the
					// column that poscode is matched against, except in the document-range query,
					// which uses POS_Code in both.
					if (def == "Y")
					{
						// Order of the run: B2B, B2CL, B2CS, HSN, HSN-B2B, HSN-B2C, HSN-(B2B &
						// B2C), CDNR, then the document-range JSON. Sections with no rows are
						// skipped without a message. An exception in any section stops the rest of
						// the run, and files already written stay on disk.
						if (type == "ALL")
						{
							// header is a class member passed to each template as HEADER. It reads
							// "SUMMARY FOR B2B FROM ", then the From text, " TO " and the To text,
							// exactly as the pickers display them. Every section reassigns header
							// before loading its template, so no section inherits the previous
							// title.
							header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;
							// One row per line item from APOS_Billing, joined to its bill header
							// in APOS_BillPrint on Bill_No, POS_Code, Session and Firm together,
							// so equal bill numbers from another terminal, session or firm are
							// never paired. Only headers with Sett_Type 'Bill' and a status other
							// than Cancelled, Refund or Finished are taken. Lines with ITYPE 'N'
							// are dropped, and the customer must have a non-empty Cust_TINNO. The
							// query does no grouping, so the template receives every line item.
							string cmdText2 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_GRT,APOS_BillPrint.RCM,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''";
							// Each section builds a new adapter on the same con, so its
							// SelectCommand starts with an empty parameter list. The names added
							// below cannot clash with those added for the firm lookup or for any
							// earlier section.
							da = new SqlDataAdapter(cmdText2, con);
							// SqlClient binds parameters by name, so the order of these calls does
							// not matter. AddWithValue types each one from its .NET value: strings
							// as nvarchar, parsed dates as datetime. BETWEEN includes both
							// @FromDate and @ToDate.
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							// Convert.ToDateTime parses the picker text with the current culture.
							// The display format and the culture must agree, or the parse throws
							// into the general catch.
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							// frmdt and todt are parsed again for every section rather than once.
							// Each query receives the same pair of DateTime values as long as the
							// picker text does not change during the run.
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							// session and firm are matched on APOS_BillPrint. The join conditions
							// then keep each line item on the same session and firm as its header,
							// so a line item from another session can never enter through a shared
							// bill number.
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							// A fresh table for each section, so rows and columns from the
							// previous query never reach the next template.
							dt = new DataTable();
							// The aliases keep same-named columns from the two tables apart in dt.
							// The line item's Discount, VAT and Taxable_Amt arrive as Expr1, Expr2
							// and Expr6, and the header's as Discount, VAT and Taxable_Amt.
							// SubTotal and Date are the line item's, while Expr4 and Expr3 are the
							// header's. The template reads them under these names.
							da.Fill(dt);
							// With no rows the section is skipped: nothing is written, and a
							// B2B.csv from an earlier run stays in place.
							if (dt.Rows.Count > 0)
							{
								// A separate ReportDocument per section keeps one template's data
								// and parameter values out of the next. This instance is used only
								// inside this block.
								ReportDocument reportDocument = new ReportDocument();
								// reportpath is joined without a separator, so it must already end
								// with one.
								reportDocument.Load(reportpath + "GSTB2BCSV.rpt");
								// Data is bound before any parameter is set. Keep that order,
								// because binding data to a Crystal report can reset parameter
								// values given earlier.
								reportDocument.SetDataSource(dt);
								// FIRM and HEADER must exist as parameters in the template. An
								// unknown name throws and stops every later section.
								reportDocument.SetParameterValue("FIRM", (object)firm);
								// header was set at the start of this section, so the HEADER value
								// here always names B2B and the current range.
								reportDocument.SetParameterValue("HEADER", (object)header);
								// CreateDirectory does nothing when the folder already exists.
								// File names are appended directly to path, so path must end with
								// a separator.
								Directory.CreateDirectory(path);
								// Every file name in this block is built from getpath, copied from
								// path here, after the folder has been created. A later change to
								// path affects only the sections that copy it afterwards.
								getpath = path;
								// The static factory returns a destination object whose
								// DiskFileName is filled in a few lines down, before it is
								// attached to the export options.
								DiskFileDestinationOptions diskFileDestinationOptions = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions = new CharacterSeparatedValuesFormatOptions();
								// Settings are written onto the document's own ExportOptions, the
								// object that Export reads. The output is character-separated
								// values written to a disk file.
								exportOptions = reportDocument.ExportOptions;
								// No separator or delimiter is set on the format options, so
								// library defaults decide them. The Split(',') below separates
								// fields correctly only when that default separator is a comma.
								exportOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions.ExportFormatOptions = characterSeparatedValuesFormatOptions;
								exportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
								// Export overwrites any existing B2B.csv.
								diskFileDestinationOptions.DiskFileName = getpath + "B2B.csv";
								exportOptions.ExportDestinationOptions = diskFileDestinationOptions;
								// Export renders the report from dt and writes the complete file
								// before returning, so the read that follows sees finished output.
								// If another program holds the file open, Export throws and the
								// run stops here.
								reportDocument.Export(exportOptions);
								// FileInfo resolves getpath plus the name into a full path. A
								// relative path is resolved against the process's current
								// directory at this moment, and the same FullName is used for both
								// the read and the rewrite.
								FileInfo fileInfo = new FileInfo(getpath + "B2B.csv");
								// Splitting on ',' and joining back with ',' returns every line
								// character for character, including fields that contain commas or
								// quotes. The only change this read-and-rewrite makes is the added
								// header row. Line endings become Environment.NewLine and the file
								// is rewritten as UTF-8 without a byte order mark.
								List<List<string>> newItems = (from x in File.ReadAllLines(fileInfo.FullName)
															   select x.Split(',').ToList()).ToList();
								// 16 names, which must line up one for one with the columns
								// GSTB2BCSV.rpt exports. If the template gains or loses a column,
								// the values shift under the wrong titles.
								newItems.Insert(0, new List<string>
								{
								"GSTIN/UIN of Recipient",
								"Receiver Name",
								"Invoice No",
								"Invoice Date",
								"Invoice Value",
								"Place of Supply",
								"Reverse Charge",
								"Applicable % of Tax Rate",
								"Invoice Type",
								"E-Commerce GSTIN",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess"
								});
								// The header row goes first, ahead of the exported lines.
								File.WriteAllLines(fileInfo.FullName, from x in newItems
																	   select string.Join(",", x));
								// Runs only after B2B.csv has been exported and given its header,
								// and only when there were rows.
								GENERATEB2BTOCLEANEDB2B();
							}
							// header changes to the B2CL title even when the B2B section found no
							// rows, so each template receives its own section name whatever
							// happened before.
							header = "SUMMARY FOR B2CL FROM " + frmdt + " TO " + todt;
							// Same joins and status filters as the B2B query. Cust_GRT and RCM are
							// not selected. There are two further conditions, one on
							// APOS_BillPrint.Amount and one on Cust_TINNO, which replace the B2B
							// non-empty TIN test.
							string cmdText3 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)>250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";
							// CAST(Amount as Float) > 250000 here and <= 250000 in the B2CS query
							// split the same bills with no overlap. A bill of exactly 250000 goes
							// to B2CS and one of 250000.5 to B2CL. NOT(Cust_TINNO)<>'' parses as
							// NOT(Cust_TINNO<>''), so only customers whose TIN equals '' pass. SQL
							// Server ignores trailing spaces in that comparison, so a TIN of
							// blanks counts as empty. A NULL TIN fails both this test and the B2B
							// test.
							da = new SqlDataAdapter(cmdText3, con);
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							// Unlike B2B and B2CS, this section makes no follow-up call after
							// writing its file.
							if (dt.Rows.Count > 0)
							{
								// B2CL sets only FIRM and HEADER. Unlike B2CS and the HSN
								// sections, this template receives no GSTIN parameter, so TIN
								// never reaches it.
								ReportDocument reportDocument2 = new ReportDocument();
								reportDocument2.Load(reportpath + "GSTB2CLCSV.rpt");
								reportDocument2.SetDataSource(dt);
								reportDocument2.SetParameterValue("FIRM", (object)firm);
								reportDocument2.SetParameterValue("HEADER", (object)header);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions2 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions2 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions2 = new CharacterSeparatedValuesFormatOptions();
								exportOptions2 = reportDocument2.ExportOptions;
								exportOptions2.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions2.ExportFormatOptions = characterSeparatedValuesFormatOptions2;
								exportOptions2.ExportDestinationType = ExportDestinationType.DiskFile;
								// B2CL.csv sits beside B2B.csv under getpath. Export replaces any
								// earlier copy; when this section finds no rows, the earlier copy
								// stays.
								diskFileDestinationOptions2.DiskFileName = getpath + "B2CL.csv";
								exportOptions2.ExportDestinationOptions = diskFileDestinationOptions2;
								// Export, read and rewrite run in this order with nothing in
								// between. If the rewrite fails, B2CL.csv stays as exported,
								// without the title row.
								reportDocument2.Export(exportOptions2);
								FileInfo fileInfo2 = new FileInfo(getpath + "B2CL.csv");
								// Blank lines survive the Split and Join as well: an empty line
								// becomes a list holding one empty string and is written back as
								// an empty line.
								List<List<string>> newItems2 = (from x in File.ReadAllLines(fileInfo2.FullName)
																select x.Split(',').ToList()).ToList();
								// 12 names, in the column order of GSTB2CLCSV.rpt.
								newItems2.Insert(0, new List<string>
								{
								"Invoice No",
								"Invoice Date",
								"Invoice Value",
								"Place of Supply",
								"Applicable % of Tax Rate",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess",
								"E-Commerce GSTIN"
								});
								// WriteAllLines truncates and rewrites the same path. Because
								// Export recreates the file on every run, running the section
								// again gives one title row, not two.
								File.WriteAllLines(fileInfo2.FullName, from x in newItems2
																		select string.Join(",", x));
							}
							header = "SUMMARY FOR B2CS FROM " + frmdt + " TO " + todt;
							// Only rate, taxable, non-taxable, tax, cess and tax-code columns are
							// selected per line item. There are no bill, date or customer fields,
							// so GSTB2CSCSV.rpt gets nothing that identifies an invoice.
							string cmdText4 = "SELECT APOS_Billing.VAT_Percentage,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)<=250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";
							// The APOS_Customer join adds no columns, but it still carries the TIN
							// test and drops any line whose Cust_Code has no customer row. There
							// is no GROUP BY, so one row per line item reaches GSTB2CSCSV.rpt, and
							// lines at the same rate are not merged by this SQL.
							da = new SqlDataAdapter(cmdText4, con);
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							// When the range has no bill that meets the amount and empty-TIN
							// tests, nothing is exported and GENERATEB2CSTOCLEANEDB2CS is not
							// called.
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument3 = new ReportDocument();
								reportDocument3.Load(reportpath + "GSTB2CSCSV.rpt");
								reportDocument3.SetDataSource(dt);
								reportDocument3.SetParameterValue("FIRM", (object)firm);
								reportDocument3.SetParameterValue("HEADER", (object)header);
								// GSTIN is passed as a parameter because these rows carry no firm
								// TIN. Its value is whatever the AUTO_Firm lookup left in TIN.
								reportDocument3.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions3 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions3 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions3 = new CharacterSeparatedValuesFormatOptions();
								exportOptions3 = reportDocument3.ExportOptions;
								exportOptions3.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions3.ExportFormatOptions = characterSeparatedValuesFormatOptions3;
								exportOptions3.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions3.DiskFileName = getpath + "B2CS.csv";
								exportOptions3.ExportDestinationOptions = diskFileDestinationOptions3;
								// Export runs only after all three parameters are set. A template
								// without a GSTIN parameter would already have thrown on the
								// SetParameterValue line above.
								reportDocument3.Export(exportOptions3);
								FileInfo fileInfo3 = new FileInfo(getpath + "B2CS.csv");
								List<List<string>> newItems3 = (from x in File.ReadAllLines(fileInfo3.FullName)
																select x.Split(',').ToList()).ToList();
								// 10 names, in the column order of GSTB2CSCSV.rpt.
								newItems3.Insert(0, new List<string>
								{
								"Type",
								"Place of Supply",
								"Applicable % of Tax Rate",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess",
								"E-Commerce GSTIN"
								});
								File.WriteAllLines(fileInfo3.FullName, from x in newItems3
																		select string.Join(",", x));
								// Runs only after B2CS.csv has been written with its header.
								GENERATEB2CSTOCLEANEDB2CS();
							}
							header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;
							// This query has no join to APOS_BillPrint, so status, date, terminal
							// and Type='Billed' are all tested on APOS_Billing's own columns. The
							// inner join to APOS_PurchaseMaster on Item_Code, Location and Firm
							// drops any line item with no matching row there. A line item is
							// repeated once for each matching row if there are several.
							string cmdText5 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							// Every filter here sits on APOS_Billing's own Bill_Status, Date,
							// Type, POS_Code, Firm and Session columns. A line is judged by what
							// is stored on the line item, not on its bill header.
							da = new SqlDataAdapter(cmdText5, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							// A fresh dt again. HSN and UOM come from APOS_PurchaseMaster, matched
							// by item, location and firm.
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument4 = new ReportDocument();
								// When hsnfrmt is "1", GSTHSNCSV.rpt is loaded, the layout whose
								// header includes Description and UQC. Any other value loads
								// GSTHSNCSV1.rpt. The header choice below must follow the same
								// test.
								if (hsnfrmt == "1")
								{
									reportDocument4.Load(reportpath + "GSTHSNCSV.rpt");
								}
								else
								{
									// Worked case: with hsnfrmt "2", this section loads
									// GSTHSNCSV1.rpt and writes the 9-name header. The HSN-B2B,
									// HSN-B2C and HSN-(B2B & B2C) sections load GSTHSNB2BCSV2.rpt,
									// GSTHSNB2CCSV2.rpt and GSTHSNALLCSV2.rpt and write their
									// 10-name headers.
									reportDocument4.Load(reportpath + "GSTHSNCSV1.rpt");
								}
								// Data is bound after the template is chosen, so both layouts
								// receive the same table, with HSN and UOM columns.
								reportDocument4.SetDataSource(dt);
								reportDocument4.SetParameterValue("FIRM", (object)firm);
								reportDocument4.SetParameterValue("HEADER", (object)header);
								// GSTIN is set whichever layout was loaded, so both HSN templates
								// must declare that parameter or this line throws.
								reportDocument4.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions4 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions4 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions4 = new CharacterSeparatedValuesFormatOptions();
								exportOptions4 = reportDocument4.ExportOptions;
								exportOptions4.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions4.ExportFormatOptions = characterSeparatedValuesFormatOptions4;
								exportOptions4.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions4.DiskFileName = getpath + "HSN.csv";
								exportOptions4.ExportDestinationOptions = diskFileDestinationOptions4;
								// Export always targets HSN.csv. Only the number of columns inside
								// the file depends on hsnfrmt.
								reportDocument4.Export(exportOptions4);
								FileInfo fileInfo4 = new FileInfo(getpath + "HSN.csv");
								List<List<string>> newItems4 = (from x in File.ReadAllLines(fileInfo4.FullName)
																select x.Split(',').ToList()).ToList();
								// The header must follow the same hsnfrmt test as the template
								// choice: 11 names, with Description and UQC, for "1", and 9
								// otherwise. A mismatch puts titles over the wrong columns.
								if (hsnfrmt == "1")
								{
									newItems4.Insert(0, new List<string>
									{
									"HSN Code",
								"Description",
								"UQC",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								else
								{
									newItems4.Insert(0, new List<string>
									{
									"HSN Code",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								// The title row is written before GENERATEHSNTOCLEANEDHSN is
								// called, so that method is handed a file that already has its
								// header.
								File.WriteAllLines(fileInfo4.FullName, from x in newItems4
																		select string.Join(",", x));
								// Runs only after HSN.csv has been written with its header.
								GENERATEHSNTOCLEANEDHSN();
							}
							header = "SUMMARY FOR HSN-B2B FROM " + frmdt + " TO " + todt;
							// Bills are split by their stored BInvoiceType = 'B2B'. The B2B
							// section above selects on the customer's Cust_TINNO instead, so the
							// two files are chosen by different tests.
							string cmdText6 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_BillPrint.BInvoiceType='B2B' and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							// Line items are joined to APOS_BillPrint for BInvoiceType and to
							// APOS_PurchaseMaster for HSN and UOM. The HSN query has no header
							// join, so a billed line whose header row is missing appears in
							// HSN.csv but in none of the three HSN-type files.
							da = new SqlDataAdapter(cmdText6, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument5 = new ReportDocument();
								// The template name takes hsnfrmt as a suffix, so "1" loads
								// GSTHSNB2BCSV1.rpt. This is the reverse of the HSN section above,
								// where "1" loads the file without a suffix. Every hsnfrmt value
								// in use needs a matching GSTHSNB2BCSV file.
								reportDocument5.Load(reportpath + "GSTHSNB2BCSV" + hsnfrmt + ".rpt");
								reportDocument5.SetDataSource(dt);
								reportDocument5.SetParameterValue("FIRM", (object)firm);
								reportDocument5.SetParameterValue("HEADER", (object)header);
								// GSTIN reaches the HSN-B2B template from TIN, the same value the
								// other HSN templates get.
								reportDocument5.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions5 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions5 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions5 = new CharacterSeparatedValuesFormatOptions();
								exportOptions5 = reportDocument5.ExportOptions;
								exportOptions5.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions5.ExportFormatOptions = characterSeparatedValuesFormatOptions5;
								exportOptions5.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions5.DiskFileName = getpath + "HSNB2B.csv";
								exportOptions5.ExportDestinationOptions = diskFileDestinationOptions5;
								// Each export replaces HSNB2B.csv. When the range has no B2B rows,
								// the file keeps its earlier contents.
								reportDocument5.Export(exportOptions5);
								FileInfo fileInfo5 = new FileInfo(getpath + "HSNB2B.csv");
								List<List<string>> newItems5 = (from x in File.ReadAllLines(fileInfo5.FullName)
																select x.Split(',').ToList()).ToList();
								// One hsnfrmt value picks both the template (GSTHSNB2BCSV1.rpt for
								// "1") and the 12-name header here, so the titles stay paired with
								// the exported columns.
								if (hsnfrmt == "1")
								{
									// Same columns as the HSN header, with Type added in front: 12
									// names for "1" and 10 otherwise.
									newItems5.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Description",
								"UQC",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								else
								{
									// Every hsnfrmt value other than "1" lands here. Each such
									// value must load a template whose columns line up with these
									// 10 titles.
									newItems5.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								File.WriteAllLines(fileInfo5.FullName, from x in newItems5
																		select string.Join(",", x));
								// The argument "B2B" matches the HSNB2B.csv name written above.
								// "B2C" and "ALLTYPE" follow the same pattern further down.
								GENERATEHSNTYPETOCLEANEDHSN("B2B");
							}
							header = "SUMMARY FOR HSN-B2C FROM " + frmdt + " TO " + todt;
							// B2C here means BInvoiceType 'B2CL' or 'B2CS'. A bill with any other
							// or a NULL BInvoiceType falls into neither HSN-B2B nor HSN-B2C, but
							// it still appears in HSN-(B2B & B2C).
							string cmdText7 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and (APOS_BillPrint.BInvoiceType='B2CL' or APOS_BillPrint.BInvoiceType='B2CS') and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							// The parentheses around the two BInvoiceType tests keep them inside
							// the AND chain. Without them, a line whose header has BInvoiceType
							// 'B2CS' would match whatever its date, status, terminal, firm or
							// session.
							da = new SqlDataAdapter(cmdText7, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument6 = new ReportDocument();
								// Suffix rule as for HSN-B2B: "1" loads GSTHSNB2CCSV1.rpt.
								reportDocument6.Load(reportpath + "GSTHSNB2CCSV" + hsnfrmt + ".rpt");
								reportDocument6.SetDataSource(dt);
								reportDocument6.SetParameterValue("FIRM", (object)firm);
								reportDocument6.SetParameterValue("HEADER", (object)header);
								reportDocument6.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions6 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions6 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions6 = new CharacterSeparatedValuesFormatOptions();
								exportOptions6 = reportDocument6.ExportOptions;
								exportOptions6.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions6.ExportFormatOptions = characterSeparatedValuesFormatOptions6;
								exportOptions6.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions6.DiskFileName = getpath + "HSNB2C.csv";
								exportOptions6.ExportDestinationOptions = diskFileDestinationOptions6;
								// A bill appears in at most one of HSNB2B.csv and HSNB2C.csv,
								// because its single BInvoiceType value cannot be both 'B2B' and
								// 'B2CL' or 'B2CS'.
								reportDocument6.Export(exportOptions6);
								FileInfo fileInfo6 = new FileInfo(getpath + "HSNB2C.csv");
								List<List<string>> newItems6 = (from x in File.ReadAllLines(fileInfo6.FullName)
																select x.Split(',').ToList()).ToList();
								if (hsnfrmt == "1")
								{
									newItems6.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
									"Description",
									"UQC",
									"Total Qty",
									"Total Value",
									"Rate",
									"Taxable Value",
									"IGST",
									"CGST",
									"SGST/UT",
									"Cess"
									});
								}
								else
								{
									newItems6.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
									"Total Qty",
									"Total Value",
									"Rate",
									"Taxable Value",
									"IGST",
									"CGST",
									"SGST/UT",
									"Cess"
									});
								}
								File.WriteAllLines(fileInfo6.FullName, from x in newItems6
																		select string.Join(",", x));
								// Called only when HSNB2C.csv was written in this run, after the
								// title row was added.
								GENERATEHSNTYPETOCLEANEDHSN("B2C");
							}
							header = "SUMMARY FOR HSN-(B2B & B2C) FROM " + frmdt + " TO " + todt;
							// There is no BInvoiceType filter, so every billed line that has both
							// a bill header and a purchase-master row is included. Compared with
							// the HSN query, the extra inner join on APOS_BillPrint leaves out
							// lines whose bill has no header row.
							string cmdText8 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							// The select list and joins match the two HSN-type queries above; only
							// the BInvoiceType test is gone. The lines here cover both of those
							// files plus bills whose BInvoiceType is anything else.
							da = new SqlDataAdapter(cmdText8, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument7 = new ReportDocument();
								// Suffix rule as for HSN-B2B: "1" loads GSTHSNALLCSV1.rpt.
								reportDocument7.Load(reportpath + "GSTHSNALLCSV" + hsnfrmt + ".rpt");
								reportDocument7.SetDataSource(dt);
								reportDocument7.SetParameterValue("FIRM", (object)firm);
								reportDocument7.SetParameterValue("HEADER", (object)header);
								reportDocument7.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions7 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions7 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions7 = new CharacterSeparatedValuesFormatOptions();
								exportOptions7 = reportDocument7.ExportOptions;
								exportOptions7.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions7.ExportFormatOptions = characterSeparatedValuesFormatOptions7;
								exportOptions7.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions7.DiskFileName = getpath + "HSNALLTYPE.csv";
								exportOptions7.ExportDestinationOptions = diskFileDestinationOptions7;
								// HSNALLTYPE.csv is the third HSN-type file and uses the same
								// hsnfrmt pairing of template and header as the other two.
								reportDocument7.Export(exportOptions7);
								FileInfo fileInfo7 = new FileInfo(getpath + "HSNALLTYPE.csv");
								List<List<string>> newItems7 = (from x in File.ReadAllLines(fileInfo7.FullName)
																select x.Split(',').ToList()).ToList();
								if (hsnfrmt == "1")
								{
									newItems7.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Description",
								"UQC",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								else
								{
									newItems7.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								File.WriteAllLines(fileInfo7.FullName, from x in newItems7
																		select string.Join(",", x));
								// Runs after HSNALLTYPE.csv has its title row. The argument
								// "ALLTYPE" matches that file name.
								GENERATEHSNTYPETOCLEANEDHSN("ALLTYPE");
							}
							header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;
							// Credit-note lines come from APOS_Credit, joined to their
							// APOS_CreditPrint header on Bill_No, POS_Code, Session and Firm.
							// APOS_SaleInfo is joined on POS_Code and Firm only, and
							// APOS_Item_Master on Item_Code and POS_Code only. Each inner join
							// drops lines with no match and repeats a line for every extra match.
							// There is no Sett_Type or customer TIN test here, so notes to
							// customers without a TIN are included.
							string cmdText9 = "SELECT  APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.HSN, APOS_CreditPrint.Bill_No, APOS_CreditPrint.Amount, APOS_CreditPrint.SubTotal, APOS_CreditPrint.OInvoice, APOS_Credit.Item_Code, APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.SubTotal AS Expr1, APOS_Credit.Discount_Percentage, APOS_Credit.Rate, APOS_Credit.VAT_Percentage, APOS_Credit.Discount, APOS_Credit.Item_Rate, APOS_Credit.VAT, APOS_Credit.Taxable_Amt, APOS_Credit.NonTax_Amt, APOS_Credit.NetAmount, APOS_Credit.Tax_Code, APOS_Credit.VT, APOS_Credit.CessAmt,APOS_Credit.VT_Value, APOS_Credit.ST, APOS_Credit.ST_Value, APOS_Credit.MRP, APOS_CreditPrint.Bill_Status, APOS_CreditPrint.Date, APOS_CreditPrint.OInvDate,APOS_CreditPrint.OInvAmt,APOS_CreditPrint.RID,APOS_CreditPrint.Sett_Mode, APOS_CreditPrint.Round_Value, APOS_CreditPrint.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_State, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_Customer.Cust_StateType,APOS_Customer.Cust_Country, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_EmailId, APOS_Customer.Cust_Identifier, APOS_Customer.Cust_TINNO FROM APOS_Credit INNER JOIN APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code where APOS_Credit.ITYPE<>'N' and APOS_CreditPrint.Firm=@Firm and APOS_CreditPrint.Session=@Session and APOS_CreditPrint.POS_Code=@POS_Code and APOS_CreditPrint.Date between @FromDate and @ToDate and APOS_CreditPrint.Bill_Status<>'Cancelled' and APOS_CreditPrint.Bill_Status<>'Refund' and APOS_CreditPrint.Bill_Status<>'Finished'";
							// Firm, session, terminal, date and status are all tested on
							// APOS_CreditPrint, and APOS_Credit supplies only the ITYPE test. The
							// sales queries split their tests the same way between APOS_Billing
							// and APOS_BillPrint.
							da = new SqlDataAdapter(cmdText9, con);
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								// CDNR, like B2B and B2CL, sets only FIRM and HEADER and passes no
								// GSTIN.
								ReportDocument reportDocument8 = new ReportDocument();
								reportDocument8.Load(reportpath + "GSTR1CDNRCSV.rpt");
								reportDocument8.SetDataSource(dt);
								reportDocument8.SetParameterValue("FIRM", (object)firm);
								reportDocument8.SetParameterValue("HEADER", (object)header);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions8 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions8 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions8 = new CharacterSeparatedValuesFormatOptions();
								exportOptions8 = reportDocument8.ExportOptions;
								exportOptions8.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions8.ExportFormatOptions = characterSeparatedValuesFormatOptions8;
								exportOptions8.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions8.DiskFileName = getpath + "CDNR.csv";
								exportOptions8.ExportDestinationOptions = diskFileDestinationOptions8;
								// CDNR.csv is exported into the same folder as the other files.
								// The Log folder used by the call below is created only
								// afterwards.
								reportDocument8.Export(exportOptions8);
								FileInfo fileInfo8 = new FileInfo(getpath + "CDNR.csv");
								List<List<string>> newItems8 = (from x in File.ReadAllLines(fileInfo8.FullName)
																select x.Split(',').ToList()).ToList();
								// 16 names, in the column order of GSTR1CDNRCSV.rpt.
								newItems8.Insert(0, new List<string>
								{
								"GSTIN/UIN of Recipient",
								"Invoice/Advance Receipt No",
								"Invoice/Advance Receipt Date",
								"Note/Refund Voucher No",
								"Note/Refund Voucher Date",
								"Document Type",
								"Reason for Issuing Document",
								"Place of Supply",
								"Note/Refund Vocuher Value",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess",
								"Pre GST"
								});
								File.WriteAllLines(fileInfo8.FullName, from x in newItems8
																		select string.Join(",", x));
								// The Log folder under path is created just before MCSVICSV runs.
								// That call happens only when CDNR.csv was written.
								Directory.CreateDirectory(path + "Log\\");
								// An exception thrown inside MCSVICSV goes to the handlers below,
								// so in that case the document-range JSON that follows is not
								// written.
								MCSVICSV();
							}
							// The document-range step runs even when every CSV section found no
							// rows, because it reads APOS_BillPrint independently of them.
							Directory.CreateDirectory(path);
							// getpath is set again here because possibly none of the CSV sections
							// ran, and the JSON path must not depend on which of them found rows.
							getpath = path;
							// The file name joins TIN, a fixed tag and finperiod, for example TIN
							// followed by "_GSTR1_DOCISSUE_072023.json". A second run for the same
							// firm and month overwrites the first file.
							string path2 = getpath + TIN + "_GSTR1_DOCISSUE_" + finperiod + ".json";
							// num counts bills with Bill_Status "Paid" or "Pending", and num2
							// counts those with "Cancelled". A bill with any other status still
							// widens the from/to range through the dictionary but adds to neither
							// count.
							int num = 0;
							// Both counters start at zero for this run and grow only inside the
							// read loop, for rows that have a numeric bill number.
							int num2 = 0;
							// Keyed by BillNumber and holding the first Bill_No read for that
							// number. Two bills whose tails give the same integer, such as
							// "INV0042" and "INV42", or the same number under two prefixes, share
							// one key. The later one drops out of the from/to text but is still
							// counted in num or num2, so the counts are row counts, not distinct
							// numbers.
							Dictionary<int, string> dictionary = new Dictionary<int, string>();
							// Prefix of the first row that has a numeric BillNumber. It stays null
							// when no such row exists; in that case the dictionary is also empty
							// and no JSON is built.
							string text = null;
							// A separate connection, built from dlac.SqlCon.ConnectionString,
							// opened here and disposed by the using block. The reader therefore
							// never shares con with the adapters used above.
							using (SqlConnection sqlConnection = new SqlConnection(dlac.SqlCon.ConnectionString))
							{
								// Open is called explicitly because SqlCommand, unlike
								// SqlDataAdapter.Fill, does not open its connection. ExecuteReader
								// on a closed connection throws.
								sqlConnection.Open();
								// BillNumber is the part of Bill_No after the first LEN(Prefix)
								// characters, cast to INT when ISNUMERIC accepts it and NULL
								// otherwise. With Prefix "INV" and Bill_No "INV0042" the tail is
								// "0042" and BillNumber is 42. The ORDER BY first sorts on the
								// text before the number and then on the number as an integer, so
								// "INV9" comes before "INV10". Before PATINDEX looks for the first
								// digit, the prefix is replaced by spaces of the same length, so
								// digits inside the prefix are skipped. With Prefix "A1" and
								// Bill_No "A1007", the search gives position 3, the leading text
								// "A1" and the number 7. Unlike the section queries, there is no
								// Bill_Status filter here, because cancelled bills have to be read
								// in order to be counted. The row order decides which Bill_No is
								// kept for a repeated number and which prefix is taken first
								// below.
								using (SqlCommand sqlCommand = new SqlCommand("SELECT Bill_No, Bill_Status, Prefix, CASE WHEN ISNUMERIC(SUBSTRING(Bill_No, LEN(Prefix) + 1, LEN(Bill_No))) = 1 THEN CAST(SUBSTRING(Bill_No, LEN(Prefix) + 1, LEN(Bill_No)) AS INT) ELSE NULL END AS BillNumber FROM APOS_BillPrint where Date between @FromDate and @ToDate and POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))", sqlConnection))
								{
									// Dates and terminal are read straight from the controls here
									// rather than from frmdt, todt and poscode. They hold the same
									// text at this point, so both reads agree.
									sqlCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(dateFROM.Text));
									sqlCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(dateTO.Text));
									sqlCommand.Parameters.AddWithValue("@POS_Code", (object)cmbPOS.Text.Trim());
									sqlCommand.Parameters.AddWithValue("@Session", (object)session);
									sqlCommand.Parameters.AddWithValue("@Firm", (object)firm);
									// The reader streams rows in ORDER BY order and the loop sees
									// each row once. The connection stays occupied until the
									// reader is disposed at the end of this using block.
									using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
									{
										while (sqlDataReader.Read())
										{
											// GetString throws on a database NULL, so Bill_No,
											// Bill_Status and Prefix must be non-null on every row
											// in the range. A single NULL stops the JSON step and
											// ends in the general catch below.
											string @string = sqlDataReader.GetString(0);
											// Bill_Status is not trimmed. A status stored with
											// trailing spaces therefore equals none of the strings
											// compared below and falls outside both counts.
											string string2 = sqlDataReader.GetString(1);
											string string3 = sqlDataReader.GetString(2);
											// -1 marks a row whose tail is not numeric. A tail
											// that itself casts to -1 is treated the same way.
											int num3 = sqlDataReader.IsDBNull(3) ? (-1) : sqlDataReader.GetInt32(3);
											// A row without a numeric number is ignored
											// completely: it does not widen the range, set the
											// prefix or add to either count.
											if (num3 != -1)
											{
												// Worked case: rows "A7" and "B7" with prefixes "A"
												// and "B" arrive as A7 then B7, because the ORDER BY
												// sorts on the leading text first. dictionary[7]
												// holds "A7", and B7 only adds to the counts.
												if (!dictionary.ContainsKey(num3))
												{
													dictionary[num3] = @string;
												}
												if (text == null)
												{
													text = string3;
												}
												// These are exact, case-sensitive comparisons, so a
												// status stored in another case or spelling is not
												// counted.
												if (string2 == "Paid" || string2 == "Pending")
												{
													num++;
												}
												else if (string2 == "Cancelled")
												{
													num2++;
												}
											}
										}
									}
								}
							}
							// With no numeric bill number in the range, no JSON is written, and an
							// existing file with the same name is left as it was.
							if (dictionary.Count == 0)
							{
								// The same message appears when bills exist but none has a numeric
								// tail, because such rows never reach the dictionary.
								MessageBox.Show("No invoices found.");
							}
							else
							{
								// Worked example: numbers 5 to 40 are present, 30 bills are Paid
								// or Pending, 2 are Cancelled and 4 have some other status. from
								// is the Bill_No stored for 5 and to is the one for 40; totnum is
								// 32, net_issue 30 and cancel 2. totnum is a sum of the two
								// counts, not to minus from plus one (36), so gaps and uncounted
								// statuses make the two figures differ. Min and Max cover every
								// prefix together, so with prefixes "A" and "B" the range can
								// start on an "A" bill and end on a "B" bill.
								int num4 = dictionary.Keys.Min();
								int num5 = dictionary.Keys.Max();
								int num6 = num + num2;
								// from and to carry the complete Bill_No text read from the table,
								// prefix included.
								string value = dictionary.ContainsKey(num4) ? dictionary[num4] : $"{text}{num4}";
								string value2 = dictionary.ContainsKey(num5) ? dictionary[num5] : $"{text}{num5}";
								// A single document series: doc_num and num are fixed at 1, so
								// every bill in the period is reported as one range. JObject keeps
								// keys in insertion order, so the file lists them as written here.
								JObject jObject = new JObject
								{
									["gstin"] = new JValue(TIN),
									["fp"] = new JValue(finperiod),
									["doc_issue"] = new JObject
									{
										["doc_det"] = new JArray
										{
											new JObject
											{
												["doc_num"] = new JValue(1),
												["docs"] = new JArray
												{
													new JObject
													{
														// cancel, net_issue and totnum are JValue integers
														// and are written as JSON numbers; from and to are
														// written as strings.
														["cancel"] = new JValue(num2),
														["from"] = new JValue(value),
														["net_issue"] = new JValue(num),
														["num"] = new JValue(1),
														["to"] = new JValue(value2),
														["totnum"] = new JValue(num6)
													}
												}
											}
										}
									}
								};
								// WriteAllText replaces any earlier file for the same TIN and
								// period.
								File.WriteAllText(path2, jObject.ToString(Formatting.Indented));
								// Shown after the JSON write even when every CSV section found
								// nothing, because in the ALL run those sections show no message
								// of their own.
								MessageBox.Show("GSTR1 EXPORTED SUCCESSFULLY");
							}
						}
						// These are separate if blocks, not else-if. type holds a single value, so
						// at most one of them runs, and "ALL" matches none of the single-type
						// blocks.
						if (type == "B2B")
						{
							header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;
							// Same query as the B2B part of the ALL run. This block adds a message
							// when rows are found.
							string cmdText10 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_GRT,APOS_BillPrint.RCM,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''";
							// For type "B2B" only this query runs. No other CSV file and no JSON
							// file is touched, so files from earlier runs stay as they were.
							da = new SqlDataAdapter(cmdText10, con);
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument9 = new ReportDocument();
								// This is the template the ALL run uses, so both paths produce
								// B2B.csv with the same columns and the same 16-name title row.
								reportDocument9.Load(reportpath + "GSTB2BCSV.rpt");
								reportDocument9.SetDataSource(dt);
								reportDocument9.SetParameterValue("FIRM", (object)firm);
								reportDocument9.SetParameterValue("HEADER", (object)header);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions9 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions9 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions9 = new CharacterSeparatedValuesFormatOptions();
								exportOptions9 = reportDocument9.ExportOptions;
								exportOptions9.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions9.ExportFormatOptions = characterSeparatedValuesFormatOptions9;
								exportOptions9.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions9.DiskFileName = getpath + "B2B.csv";
								exportOptions9.ExportDestinationOptions = diskFileDestinationOptions9;
								// Export overwrites the B2B.csv from any earlier ALL or B2B run in
								// the same folder.
								reportDocument9.Export(exportOptions9);
								FileInfo fileInfo9 = new FileInfo(getpath + "B2B.csv");
								List<List<string>> newItems9 = (from x in File.ReadAllLines(fileInfo9.FullName)
																select x.Split(',').ToList()).ToList();
								newItems9.Insert(0, new List<string>
								{
								"GSTIN/UIN of Recipient",
								"Receiver Name",
								"Invoice No",
								"Invoice Date",
								"Invoice Value",
								"Place of Supply",
								"Reverse Charge",
								"Applicable % of Tax Rate",
								"Invoice Type",
								"E-Commerce GSTIN",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess"
								});
								File.WriteAllLines(fileInfo9.FullName, from x in newItems9
																		select string.Join(",", x));
								// Called before the message. If GENERATEB2BTOCLEANEDB2B throws,
								// the error box appears instead of the success box, although
								// B2B.csv is already rewritten.
								GENERATEB2BTOCLEANEDB2B();
								// A message is shown only when rows were found; with no rows the
								// button gives no feedback.
								MessageBox.Show("B2B JSON FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						if (type == "B2CL")
						{
							header = "SUMMARY FOR B2CL FROM " + frmdt + " TO " + todt;
							// Same query as the B2CL part of the ALL run.
							string cmdText11 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)>250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";
							// The same 250000 boundary and empty-TIN test as the ALL run, so a
							// type "B2CL" run and an "ALL" run write the same rows to B2CL.csv.
							da = new SqlDataAdapter(cmdText11, con);
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument10 = new ReportDocument();
								reportDocument10.Load(reportpath + "GSTB2CLCSV.rpt");
								reportDocument10.SetDataSource(dt);
								reportDocument10.SetParameterValue("FIRM", (object)firm);
								reportDocument10.SetParameterValue("HEADER", (object)header);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions10 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions10 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions10 = new CharacterSeparatedValuesFormatOptions();
								exportOptions10 = reportDocument10.ExportOptions;
								exportOptions10.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions10.ExportFormatOptions = characterSeparatedValuesFormatOptions10;
								exportOptions10.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions10.DiskFileName = getpath + "B2CL.csv";
								exportOptions10.ExportDestinationOptions = diskFileDestinationOptions10;
								// The export replaces B2CL.csv before the title row is added again
								// below.
								reportDocument10.Export(exportOptions10);
								FileInfo fileInfo10 = new FileInfo(getpath + "B2CL.csv");
								List<List<string>> newItems10 = (from x in File.ReadAllLines(fileInfo10.FullName)
																 select x.Split(',').ToList()).ToList();
								newItems10.Insert(0, new List<string>
								{
								"Invoice No",
								"Invoice Date",
								"Invoice Value",
								"Place of Supply",
								"Applicable % of Tax Rate",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess",
								"E-Commerce GSTIN"
								});
								// The success message follows directly, because B2CL has no
								// post-processing call.
								File.WriteAllLines(fileInfo10.FullName, from x in newItems10
																		 select string.Join(",", x));
								// Shown only when rows were found.
								MessageBox.Show("B2CL REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						if (type == "B2CS")
						{
							header = "SUMMARY FOR B2CS FROM " + frmdt + " TO " + todt;
							// Same query as the B2CS part of the ALL run.
							string cmdText12 = "SELECT APOS_Billing.VAT_Percentage,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)<=250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";
							// The B2CS selection here equals the ALL run's, so both paths give
							// B2CS.csv the same rows and columns.
							da = new SqlDataAdapter(cmdText12, con);
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument11 = new ReportDocument();
								reportDocument11.Load(reportpath + "GSTB2CSCSV.rpt");
								reportDocument11.SetDataSource(dt);
								reportDocument11.SetParameterValue("FIRM", (object)firm);
								reportDocument11.SetParameterValue("HEADER", (object)header);
								// GSTIN is passed here as in the ALL run's B2CS section, so the
								// template sees the same TIN value.
								reportDocument11.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions11 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions11 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions11 = new CharacterSeparatedValuesFormatOptions();
								exportOptions11 = reportDocument11.ExportOptions;
								exportOptions11.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions11.ExportFormatOptions = characterSeparatedValuesFormatOptions11;
								exportOptions11.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions11.DiskFileName = getpath + "B2CS.csv";
								exportOptions11.ExportDestinationOptions = diskFileDestinationOptions11;
								// Export replaces B2CS.csv from any earlier run.
								reportDocument11.Export(exportOptions11);
								FileInfo fileInfo11 = new FileInfo(getpath + "B2CS.csv");
								List<List<string>> newItems11 = (from x in File.ReadAllLines(fileInfo11.FullName)
																 select x.Split(',').ToList()).ToList();
								newItems11.Insert(0, new List<string>
								{
								"Type",
								"Place of Supply",
								"Applicable % of Tax Rate",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess",
								"E-Commerce GSTIN"
								});
								File.WriteAllLines(fileInfo11.FullName, from x in newItems11
																		 select string.Join(",", x));
								// If GENERATEB2CSTOCLEANEDB2CS throws, the message on the next
								// line is skipped and the error handler reports instead, with
								// B2CS.csv already rewritten.
								GENERATEB2CSTOCLEANEDB2CS();
								MessageBox.Show("B2CS REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						if (type == "HSN")
						{
							header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;
							// Same query as the HSN part of the ALL run, with the same hsnfrmt
							// template choice.
							string cmdText13 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							// Filters again sit on APOS_Billing's own columns, with no header
							// join, exactly as in the ALL run.
							da = new SqlDataAdapter(cmdText13, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument12 = new ReportDocument();
								// The single HSN run keeps the ALL run's hsnfrmt pairing, so
								// HSN.csv has the same shape whichever path wrote it.
								if (hsnfrmt == "1")
								{
									reportDocument12.Load(reportpath + "GSTHSNCSV.rpt");
								}
								else
								{
									reportDocument12.Load(reportpath + "GSTHSNCSV1.rpt");
								}
								reportDocument12.SetDataSource(dt);
								reportDocument12.SetParameterValue("FIRM", (object)firm);
								reportDocument12.SetParameterValue("HEADER", (object)header);
								reportDocument12.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions12 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions12 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions12 = new CharacterSeparatedValuesFormatOptions();
								exportOptions12 = reportDocument12.ExportOptions;
								exportOptions12.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions12.ExportFormatOptions = characterSeparatedValuesFormatOptions12;
								exportOptions12.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions12.DiskFileName = getpath + "HSN.csv";
								exportOptions12.ExportDestinationOptions = diskFileDestinationOptions12;
								// Export replaces HSN.csv before the matching title row is added
								// below.
								reportDocument12.Export(exportOptions12);
								FileInfo fileInfo12 = new FileInfo(getpath + "HSN.csv");
								List<List<string>> newItems12 = (from x in File.ReadAllLines(fileInfo12.FullName)
																 select x.Split(',').ToList()).ToList();
								if (hsnfrmt == "1")
								{
									newItems12.Insert(0, new List<string>
									{
									"HSN Code",
								"Description",
								"UQC",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								else
								{
									newItems12.Insert(0, new List<string>
									{
									"HSN Code",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								File.WriteAllLines(fileInfo12.FullName, from x in newItems12
																		 select string.Join(",", x));
								// Runs before the success message and after HSN.csv holds its
								// title row.
								GENERATEHSNTOCLEANEDHSN();
								MessageBox.Show("HSN REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						if (type == "HSN-B2B")
						{
							header = "SUMMARY FOR HSN-B2B FROM " + frmdt + " TO " + todt;
							// Same query as the HSN-B2B part of the ALL run; the stored
							// BInvoiceType decides which bills are included.
							string cmdText14 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_BillPrint.BInvoiceType='B2B' and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							// Bills are picked here by their stored BInvoiceType. A bill that
							// reaches B2B.csv because its customer has a TIN can be missing from
							// HSNB2B.csv when its stored type is not 'B2B'.
							da = new SqlDataAdapter(cmdText14, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument13 = new ReportDocument();
								// With hsnfrmt "2", this loads GSTHSNB2BCSV2.rpt, and the 10-name
								// header below applies because the test there is only for "1".
								reportDocument13.Load(reportpath + "GSTHSNB2BCSV" + hsnfrmt + ".rpt");
								reportDocument13.SetDataSource(dt);
								reportDocument13.SetParameterValue("FIRM", (object)firm);
								reportDocument13.SetParameterValue("HEADER", (object)header);
								reportDocument13.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions13 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions13 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions13 = new CharacterSeparatedValuesFormatOptions();
								exportOptions13 = reportDocument13.ExportOptions;
								exportOptions13.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions13.ExportFormatOptions = characterSeparatedValuesFormatOptions13;
								exportOptions13.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions13.DiskFileName = getpath + "HSNB2B.csv";
								exportOptions13.ExportDestinationOptions = diskFileDestinationOptions13;
								reportDocument13.Export(exportOptions13);
								FileInfo fileInfo13 = new FileInfo(getpath + "HSNB2B.csv");
								List<List<string>> newItems13 = (from x in File.ReadAllLines(fileInfo13.FullName)
																 select x.Split(',').ToList()).ToList();
								if (hsnfrmt == "1")
								{
									newItems13.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Description",
								"UQC",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								else
								{
									newItems13.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								File.WriteAllLines(fileInfo13.FullName, from x in newItems13
																		 select string.Join(",", x));
								// Called only after HSNB2B.csv has been rewritten with its title
								// row, and before the message.
								GENERATEHSNTYPETOCLEANEDHSN("B2B");
								MessageBox.Show("HSN-B2B REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						if (type == "HSN-B2C")
						{
							header = "SUMMARY FOR HSN-B2C FROM " + frmdt + " TO " + todt;
							// Same query as the HSN-B2C part of the ALL run: BInvoiceType 'B2CL'
							// or 'B2CS'.
							string cmdText15 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and (APOS_BillPrint.BInvoiceType='B2CL' or APOS_BillPrint.BInvoiceType='B2CS') and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							// Both B2C invoice types are selected, grouped in parentheses as in
							// the ALL run.
							da = new SqlDataAdapter(cmdText15, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument14 = new ReportDocument();
								// The name follows the same suffix rule as HSN-B2B.
								reportDocument14.Load(reportpath + "GSTHSNB2CCSV" + hsnfrmt + ".rpt");
								reportDocument14.SetDataSource(dt);
								reportDocument14.SetParameterValue("FIRM", (object)firm);
								reportDocument14.SetParameterValue("HEADER", (object)header);
								reportDocument14.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions14 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions14 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions14 = new CharacterSeparatedValuesFormatOptions();
								exportOptions14 = reportDocument14.ExportOptions;
								exportOptions14.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions14.ExportFormatOptions = characterSeparatedValuesFormatOptions14;
								exportOptions14.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions14.DiskFileName = getpath + "HSNB2C.csv";
								exportOptions14.ExportDestinationOptions = diskFileDestinationOptions14;
								reportDocument14.Export(exportOptions14);
								FileInfo fileInfo14 = new FileInfo(getpath + "HSNB2C.csv");
								List<List<string>> newItems14 = (from x in File.ReadAllLines(fileInfo14.FullName)
																 select x.Split(',').ToList()).ToList();
								if (hsnfrmt == "1")
								{
									newItems14.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
									"Description",
									"UQC",
									"Total Qty",
									"Total Value",
									"Rate",
									"Taxable Value",
									"IGST",
									"CGST",
									"SGST/UT",
									"Cess"
									});
								}
								else
								{
									newItems14.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
									"Total Qty",
									"Total Value",
									"Rate",
									"Taxable Value",
									"IGST",
									"CGST",
									"SGST/UT",
									"Cess"
									});
								}
								File.WriteAllLines(fileInfo14.FullName, from x in newItems14
																		 select string.Join(",", x));
								// The argument "B2C" matches the HSNB2C.csv name written above.
								GENERATEHSNTYPETOCLEANEDHSN("B2C");
								MessageBox.Show("HSN-B2C REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						if (type == "HSN-(B2B & B2C)")
						{
							header = "SUMMARY FOR HSN-(B2B & B2C) FROM " + frmdt + " TO " + todt;
							// Same query as the HSN-(B2B & B2C) part of the ALL run, with no
							// BInvoiceType filter.
							string cmdText16 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							// No BInvoiceType test, so every billed line that has both a header
							// and a purchase-master row is selected.
							da = new SqlDataAdapter(cmdText16, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument15 = new ReportDocument();
								// Same suffix rule as the other HSN-type templates.
								reportDocument15.Load(reportpath + "GSTHSNALLCSV" + hsnfrmt + ".rpt");
								reportDocument15.SetDataSource(dt);
								reportDocument15.SetParameterValue("FIRM", (object)firm);
								reportDocument15.SetParameterValue("HEADER", (object)header);
								reportDocument15.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions15 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions15 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions15 = new CharacterSeparatedValuesFormatOptions();
								exportOptions15 = reportDocument15.ExportOptions;
								exportOptions15.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions15.ExportFormatOptions = characterSeparatedValuesFormatOptions15;
								exportOptions15.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions15.DiskFileName = getpath + "HSNALLTYPE.csv";
								exportOptions15.ExportDestinationOptions = diskFileDestinationOptions15;
								reportDocument15.Export(exportOptions15);
								FileInfo fileInfo15 = new FileInfo(getpath + "HSNALLTYPE.csv");
								List<List<string>> newItems15 = (from x in File.ReadAllLines(fileInfo15.FullName)
																 select x.Split(',').ToList()).ToList();
								if (hsnfrmt == "1")
								{
									newItems15.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Description",
								"UQC",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								else
								{
									newItems15.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								File.WriteAllLines(fileInfo15.FullName, from x in newItems15
																		 select string.Join(",", x));
								// Runs before the success message and after the title row was
								// added.
								GENERATEHSNTYPETOCLEANEDHSN("ALLTYPE");
								MessageBox.Show("HSN-(B2B & B2C) REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						if (type == "CDNR")
						{
							header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;
							// Same query as the CDNR part of the ALL run. Unlike there, no Log
							// folder is created and MCSVICSV is not called.
							string cmdText17 = "SELECT  APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.HSN, APOS_CreditPrint.Bill_No, APOS_CreditPrint.Amount, APOS_CreditPrint.SubTotal, APOS_CreditPrint.OInvoice, APOS_Credit.Item_Code, APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.SubTotal AS Expr1, APOS_Credit.Discount_Percentage, APOS_Credit.Rate, APOS_Credit.VAT_Percentage, APOS_Credit.Discount, APOS_Credit.Item_Rate, APOS_Credit.VAT, APOS_Credit.Taxable_Amt, APOS_Credit.NonTax_Amt, APOS_Credit.NetAmount, APOS_Credit.Tax_Code, APOS_Credit.VT, APOS_Credit.CessAmt,APOS_Credit.VT_Value, APOS_Credit.ST, APOS_Credit.ST_Value, APOS_Credit.MRP, APOS_CreditPrint.Bill_Status, APOS_CreditPrint.Date, APOS_CreditPrint.OInvDate,APOS_CreditPrint.OInvAmt,APOS_CreditPrint.RID,APOS_CreditPrint.Sett_Mode, APOS_CreditPrint.Round_Value, APOS_CreditPrint.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_State, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_Customer.Cust_StateType,APOS_Customer.Cust_Country, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_EmailId, APOS_Customer.Cust_Identifier, APOS_Customer.Cust_TINNO FROM APOS_Credit INNER JOIN APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code where APOS_Credit.ITYPE<>'N' and APOS_CreditPrint.Firm=@Firm and APOS_CreditPrint.Session=@Session and APOS_CreditPrint.POS_Code=@POS_Code and APOS_CreditPrint.Date between @FromDate and @ToDate and APOS_CreditPrint.Bill_Status<>'Cancelled' and APOS_CreditPrint.Bill_Status<>'Refund' and APOS_CreditPrint.Bill_Status<>'Finished'";
							// Credit-note lines and headers are selected as in the ALL run, with
							// no customer TIN test.
							da = new SqlDataAdapter(cmdText17, con);
							da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument16 = new ReportDocument();
								// The same CDNR template as the ALL run, with FIRM and HEADER
								// only.
								reportDocument16.Load(reportpath + "GSTR1CDNRCSV.rpt");
								reportDocument16.SetDataSource(dt);
								reportDocument16.SetParameterValue("FIRM", (object)firm);
								reportDocument16.SetParameterValue("HEADER", (object)header);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions16 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions16 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions16 = new CharacterSeparatedValuesFormatOptions();
								exportOptions16 = reportDocument16.ExportOptions;
								exportOptions16.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions16.ExportFormatOptions = characterSeparatedValuesFormatOptions16;
								exportOptions16.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions16.DiskFileName = getpath + "CDNR.csv";
								exportOptions16.ExportDestinationOptions = diskFileDestinationOptions16;
								reportDocument16.Export(exportOptions16);
								FileInfo fileInfo16 = new FileInfo(getpath + "CDNR.csv");
								List<List<string>> newItems16 = (from x in File.ReadAllLines(fileInfo16.FullName)
																 select x.Split(',').ToList()).ToList();
								newItems16.Insert(0, new List<string>
								{
								"GSTIN/UIN of Recipient",
								"Invoice/Advance Receipt No",
								"Invoice/Advance Receipt Date",
								"Note/Refund Voucher No",
								"Note/Refund Voucher Date",
								"Document Type",
								"Reason for Issuing Document",
								"Place of Supply",
								"Note/Refund Vocuher Value",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess",
								"Pre GST"
								});
								File.WriteAllLines(fileInfo16.FullName, from x in newItems16
																		 select string.Join(",", x));
								// With no MCSVICSV call in this path, the message follows directly
								// after CDNR.csv is rewritten.
								MessageBox.Show("CDNR REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						// Same steps as the document-range block at the end of the ALL run. The
						// completion message includes the full file path.
						if (type == "DOC ISSUE")
						{
							// DOC ISSUE runs no CSV section. Only the JSON file under path is
							// written.
							Directory.CreateDirectory(path);
							getpath = path;
							// The same name pattern as the ALL run, so DOC ISSUE and ALL for one
							// TIN and month write the same file, and the later run's content is
							// the one kept.
							string path3 = getpath + TIN + "_GSTR1_DOCISSUE_" + finperiod + ".json";
							int num7 = 0;
							int num8 = 0;
							Dictionary<int, string> dictionary2 = new Dictionary<int, string>();
							string text2 = null;
							// A separate connection, so this step does not depend on whether con
							// is open or closed.
							using (SqlConnection sqlConnection2 = new SqlConnection(dlac.SqlCon.ConnectionString))
							{
								sqlConnection2.Open();
								// Same query, ordering and counting rules as the ALL run's
								// document-range block.
								using (SqlCommand sqlCommand2 = new SqlCommand("SELECT Bill_No, Bill_Status, Prefix, CASE WHEN ISNUMERIC(SUBSTRING(Bill_No, LEN(Prefix) + 1, LEN(Bill_No))) = 1 THEN CAST(SUBSTRING(Bill_No, LEN(Prefix) + 1, LEN(Bill_No)) AS INT) ELSE NULL END AS BillNumber FROM APOS_BillPrint where Date between @FromDate and @ToDate and POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))", sqlConnection2))
								{
									sqlCommand2.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(dateFROM.Text));
									sqlCommand2.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(dateTO.Text));
									sqlCommand2.Parameters.AddWithValue("@POS_Code", (object)cmbPOS.Text.Trim());
									sqlCommand2.Parameters.AddWithValue("@Session", (object)session);
									sqlCommand2.Parameters.AddWithValue("@Firm", (object)firm);
									using (SqlDataReader sqlDataReader2 = sqlCommand2.ExecuteReader())
									{
										while (sqlDataReader2.Read())
										{
											string string4 = sqlDataReader2.GetString(0);
											string string5 = sqlDataReader2.GetString(1);
											string string6 = sqlDataReader2.GetString(2);
											// GetInt32 throws on NULL, which is why IsDBNull is
											// checked first. The query's CASE makes column 3
											// either an INT or NULL, so no other type reaches
											// GetInt32.
											int num9 = sqlDataReader2.IsDBNull(3) ? (-1) : sqlDataReader2.GetInt32(3);
											if (num9 != -1)
											{
												if (!dictionary2.ContainsKey(num9))
												{
													dictionary2[num9] = string4;
												}
												if (text2 == null)
												{
													text2 = string6;
												}
												// The counts and the from/to range are updated from
												// the same rows: every row counted here has already
												// added its number to the dictionary.
												if (string5 == "Paid" || string5 == "Pending")
												{
													num7++;
												}
												else if (string5 == "Cancelled")
												{
													num8++;
												}
											}
										}
									}
								}
							}
							if (dictionary2.Count == 0)
							{
								MessageBox.Show("No invoices found.");
							}
							else
							{
								// Min and Max run over distinct numbers only. With bills numbered
								// 3, 3 and 9, from is the Bill_No stored for 3 and to the one for
								// 9, while totnum counts all three rows if each is Paid, Pending
								// or Cancelled.
								int num10 = dictionary2.Keys.Min();
								int num11 = dictionary2.Keys.Max();
								int num12 = num7 + num8;
								string value3 = dictionary2.ContainsKey(num10) ? dictionary2[num10] : $"{text2}{num10}";
								string value4 = dictionary2.ContainsKey(num11) ? dictionary2[num11] : $"{text2}{num11}";
								JObject jObject2 = new JObject
								{
									["gstin"] = new JValue(TIN),
									["fp"] = new JValue(finperiod),
									["doc_issue"] = new JObject
									{
										["doc_det"] = new JArray
										{
											new JObject
											{
												["doc_num"] = new JValue(1),
												["docs"] = new JArray
												{
													new JObject
													{
														["cancel"] = new JValue(num8),
														["from"] = new JValue(value3),
														["net_issue"] = new JValue(num7),
														["num"] = new JValue(1),
														["to"] = new JValue(value4),
														["totnum"] = new JValue(num12)
													}
												}
											}
										}
									}
								};
								// WriteAllText writes the indented text as UTF-8 without a byte
								// order mark and replaces any file already at path3.
								File.WriteAllText(path3, jObject2.ToString(Formatting.Indented));
								MessageBox.Show("✅ Doc Issue JSON generated successfully:\n" + path3);
							}
						}
					}
					else
					{
						// In this branch the sections filter on the DPOS column. The joins between
						// line items and headers still match on POS_Code.
						if (type == "ALL")
						{
							// Headers and file names in this branch equal those of the POS_Code
							// branch. A DPOS run replaces the same B2B.csv, HSN files and JSON
							// file that a POS_Code run wrote under the same path.
							header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;
							// Same as the B2B query in the POS_Code branch, except that the
							// header's DPOS is compared with poscode.
							string cmdText18 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_GRT,APOS_BillPrint.RCM,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.DPOS=@DPOS and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''";
							// With def not "Y", a bill is found here when its header's DPOS equals
							// the combo text, whatever its POS_Code holds.
							da = new SqlDataAdapter(cmdText18, con);
							// The parameter gets the same poscode value that the other branch
							// compares with POS_Code.
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							// As in the other branch, an empty result skips the section silently
							// and leaves any earlier B2B.csv in place.
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument17 = new ReportDocument();
								reportDocument17.Load(reportpath + "GSTB2BCSV.rpt");
								reportDocument17.SetDataSource(dt);
								reportDocument17.SetParameterValue("FIRM", (object)firm);
								reportDocument17.SetParameterValue("HEADER", (object)header);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions17 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions17 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions17 = new CharacterSeparatedValuesFormatOptions();
								exportOptions17 = reportDocument17.ExportOptions;
								exportOptions17.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions17.ExportFormatOptions = characterSeparatedValuesFormatOptions17;
								exportOptions17.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions17.DiskFileName = getpath + "B2B.csv";
								exportOptions17.ExportDestinationOptions = diskFileDestinationOptions17;
								reportDocument17.Export(exportOptions17);
								FileInfo fileInfo17 = new FileInfo(getpath + "B2B.csv");
								List<List<string>> newItems17 = (from x in File.ReadAllLines(fileInfo17.FullName)
																 select x.Split(',').ToList()).ToList();
								newItems17.Insert(0, new List<string>
								{
								"GSTIN/UIN of Recipient",
								"Receiver Name",
								"Invoice No",
								"Invoice Date",
								"Invoice Value",
								"Place of Supply",
								"Reverse Charge",
								"Applicable % of Tax Rate",
								"Invoice Type",
								"E-Commerce GSTIN",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess"
								});
								File.WriteAllLines(fileInfo17.FullName, from x in newItems17
																		 select string.Join(",", x));
								// The same post-processing call as the POS_Code branch, made after
								// B2B.csv has its title row.
								GENERATEB2BTOCLEANEDB2B();
							}
							header = "SUMMARY FOR B2CL FROM " + frmdt + " TO " + todt;
							// B2CL query filtering on APOS_BillPrint.DPOS; otherwise the same as
							// the other branch.
							string cmdText19 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.DPOS=@DPOS and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)>250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";
							// The same 250000 boundary and empty-TIN test as the POS_Code branch's
							// B2CL query; only the terminal column differs.
							da = new SqlDataAdapter(cmdText19, con);
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument18 = new ReportDocument();
								reportDocument18.Load(reportpath + "GSTB2CLCSV.rpt");
								reportDocument18.SetDataSource(dt);
								reportDocument18.SetParameterValue("FIRM", (object)firm);
								reportDocument18.SetParameterValue("HEADER", (object)header);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions18 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions18 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions18 = new CharacterSeparatedValuesFormatOptions();
								exportOptions18 = reportDocument18.ExportOptions;
								exportOptions18.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions18.ExportFormatOptions = characterSeparatedValuesFormatOptions18;
								exportOptions18.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions18.DiskFileName = getpath + "B2CL.csv";
								exportOptions18.ExportDestinationOptions = diskFileDestinationOptions18;
								reportDocument18.Export(exportOptions18);
								FileInfo fileInfo18 = new FileInfo(getpath + "B2CL.csv");
								List<List<string>> newItems18 = (from x in File.ReadAllLines(fileInfo18.FullName)
																 select x.Split(',').ToList()).ToList();
								newItems18.Insert(0, new List<string>
								{
								"Invoice No",
								"Invoice Date",
								"Invoice Value",
								"Place of Supply",
								"Applicable % of Tax Rate",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess",
								"E-Commerce GSTIN"
								});
								File.WriteAllLines(fileInfo18.FullName, from x in newItems18
																		 select string.Join(",", x));
							}
							header = "SUMMARY FOR B2CS FROM " + frmdt + " TO " + todt;
							// B2CS query filtering on APOS_BillPrint.DPOS.
							string cmdText20 = "SELECT APOS_Billing.VAT_Percentage,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.DPOS=@DPOS and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)<=250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";
							// The B2CS query in this branch also joins APOS_Customer only for the
							// TIN test and selects tax columns only.
							da = new SqlDataAdapter(cmdText20, con);
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument19 = new ReportDocument();
								reportDocument19.Load(reportpath + "GSTB2CSCSV.rpt");
								reportDocument19.SetDataSource(dt);
								reportDocument19.SetParameterValue("FIRM", (object)firm);
								reportDocument19.SetParameterValue("HEADER", (object)header);
								// GSTIN is still TIN, the firm-level value, whatever terminal
								// column the query uses.
								reportDocument19.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions19 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions19 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions19 = new CharacterSeparatedValuesFormatOptions();
								exportOptions19 = reportDocument19.ExportOptions;
								exportOptions19.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions19.ExportFormatOptions = characterSeparatedValuesFormatOptions19;
								exportOptions19.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions19.DiskFileName = getpath + "B2CS.csv";
								exportOptions19.ExportDestinationOptions = diskFileDestinationOptions19;
								reportDocument19.Export(exportOptions19);
								FileInfo fileInfo19 = new FileInfo(getpath + "B2CS.csv");
								List<List<string>> newItems19 = (from x in File.ReadAllLines(fileInfo19.FullName)
																 select x.Split(',').ToList()).ToList();
								newItems19.Insert(0, new List<string>
								{
								"Type",
								"Place of Supply",
								"Applicable % of Tax Rate",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess",
								"E-Commerce GSTIN"
								});
								File.WriteAllLines(fileInfo19.FullName, from x in newItems19
																		 select string.Join(",", x));
								// B2CS.csv is post-processed here exactly as in the POS_Code
								// branch.
								GENERATEB2CSTOCLEANEDB2CS();
							}
							header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;
							// The HSN query has no header join, so the DPOS test here is on
							// APOS_Billing's own DPOS column.
							string cmdText21 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							da = new SqlDataAdapter(cmdText21, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument20 = new ReportDocument();
								// The hsnfrmt template choice is the same in this branch, so
								// HSN.csv keeps its shape whichever terminal column was used.
								if (hsnfrmt == "1")
								{
									reportDocument20.Load(reportpath + "GSTHSNCSV.rpt");
								}
								else
								{
									reportDocument20.Load(reportpath + "GSTHSNCSV1.rpt");
								}
								reportDocument20.SetDataSource(dt);
								reportDocument20.SetParameterValue("FIRM", (object)firm);
								reportDocument20.SetParameterValue("HEADER", (object)header);
								reportDocument20.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions20 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions20 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions20 = new CharacterSeparatedValuesFormatOptions();
								exportOptions20 = reportDocument20.ExportOptions;
								exportOptions20.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions20.ExportFormatOptions = characterSeparatedValuesFormatOptions20;
								exportOptions20.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions20.DiskFileName = getpath + "HSN.csv";
								exportOptions20.ExportDestinationOptions = diskFileDestinationOptions20;
								reportDocument20.Export(exportOptions20);
								FileInfo fileInfo20 = new FileInfo(getpath + "HSN.csv");
								List<List<string>> newItems20 = (from x in File.ReadAllLines(fileInfo20.FullName)
																 select x.Split(',').ToList()).ToList();
								if (hsnfrmt == "1")
								{
									newItems20.Insert(0, new List<string>
									{
									"HSN Code",
								"Description",
								"UQC",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								else
								{
									newItems20.Insert(0, new List<string>
									{
									"HSN Code",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								File.WriteAllLines(fileInfo20.FullName, from x in newItems20
																		 select string.Join(",", x));
								// Called after HSN.csv has its title row, as in the other branch.
								GENERATEHSNTOCLEANEDHSN();
							}
							header = "SUMMARY FOR HSN-B2B FROM " + frmdt + " TO " + todt;
							// HSN-B2B filtering on APOS_Billing.DPOS; BInvoiceType still comes
							// from the joined header.
							string cmdText22 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_BillPrint.BInvoiceType='B2B' and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							// DPOS is tested on APOS_Billing here, while this branch's B2B, B2CL
							// and B2CS queries test APOS_BillPrint.DPOS. A bill whose line-item
							// DPOS differs from its header DPOS is therefore selected differently
							// by the two kinds of query.
							da = new SqlDataAdapter(cmdText22, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument21 = new ReportDocument();
								reportDocument21.Load(reportpath + "GSTHSNB2BCSV" + hsnfrmt + ".rpt");
								reportDocument21.SetDataSource(dt);
								reportDocument21.SetParameterValue("FIRM", (object)firm);
								reportDocument21.SetParameterValue("HEADER", (object)header);
								reportDocument21.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions21 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions21 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions21 = new CharacterSeparatedValuesFormatOptions();
								exportOptions21 = reportDocument21.ExportOptions;
								exportOptions21.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions21.ExportFormatOptions = characterSeparatedValuesFormatOptions21;
								exportOptions21.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions21.DiskFileName = getpath + "HSNB2B.csv";
								exportOptions21.ExportDestinationOptions = diskFileDestinationOptions21;
								reportDocument21.Export(exportOptions21);
								FileInfo fileInfo21 = new FileInfo(getpath + "HSNB2B.csv");
								List<List<string>> newItems21 = (from x in File.ReadAllLines(fileInfo21.FullName)
																 select x.Split(',').ToList()).ToList();
								if (hsnfrmt == "1")
								{
									newItems21.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Description",
								"UQC",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								else
								{
									newItems21.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								File.WriteAllLines(fileInfo21.FullName, from x in newItems21
																		 select string.Join(",", x));
								GENERATEHSNTYPETOCLEANEDHSN("B2B");
							}
							header = "SUMMARY FOR HSN-B2C FROM " + frmdt + " TO " + todt;
							// HSN-B2C filtering on APOS_Billing.DPOS.
							string cmdText23 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and (APOS_BillPrint.BInvoiceType='B2CL' or APOS_BillPrint.BInvoiceType='B2CS') and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							// Bills are again split by BInvoiceType 'B2CL' or 'B2CS', with the
							// terminal matched on APOS_Billing.DPOS.
							da = new SqlDataAdapter(cmdText23, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument22 = new ReportDocument();
								reportDocument22.Load(reportpath + "GSTHSNB2CCSV" + hsnfrmt + ".rpt");
								reportDocument22.SetDataSource(dt);
								reportDocument22.SetParameterValue("FIRM", (object)firm);
								reportDocument22.SetParameterValue("HEADER", (object)header);
								reportDocument22.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions22 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions22 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions22 = new CharacterSeparatedValuesFormatOptions();
								exportOptions22 = reportDocument22.ExportOptions;
								exportOptions22.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions22.ExportFormatOptions = characterSeparatedValuesFormatOptions22;
								exportOptions22.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions22.DiskFileName = getpath + "HSNB2C.csv";
								exportOptions22.ExportDestinationOptions = diskFileDestinationOptions22;
								reportDocument22.Export(exportOptions22);
								FileInfo fileInfo22 = new FileInfo(getpath + "HSNB2C.csv");
								List<List<string>> newItems22 = (from x in File.ReadAllLines(fileInfo22.FullName)
																 select x.Split(',').ToList()).ToList();
								if (hsnfrmt == "1")
								{
									newItems22.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Description",
								"UQC",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								else
								{
									newItems22.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								File.WriteAllLines(fileInfo22.FullName, from x in newItems22
																		 select string.Join(",", x));
								GENERATEHSNTYPETOCLEANEDHSN("B2C");
							}
							header = "SUMMARY FOR HSN-(B2B & B2C) FROM " + frmdt + " TO " + todt;
							// HSN-(B2B & B2C) filtering on APOS_Billing.DPOS.
							string cmdText24 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							// No BInvoiceType test here, so this file covers both HSN-type files
							// above plus bills of any other type.
							da = new SqlDataAdapter(cmdText24, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument23 = new ReportDocument();
								reportDocument23.Load(reportpath + "GSTHSNALLCSV" + hsnfrmt + ".rpt");
								reportDocument23.SetDataSource(dt);
								reportDocument23.SetParameterValue("FIRM", (object)firm);
								reportDocument23.SetParameterValue("HEADER", (object)header);
								reportDocument23.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions23 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions23 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions23 = new CharacterSeparatedValuesFormatOptions();
								exportOptions23 = reportDocument23.ExportOptions;
								exportOptions23.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions23.ExportFormatOptions = characterSeparatedValuesFormatOptions23;
								exportOptions23.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions23.DiskFileName = getpath + "HSNALLTYPE.csv";
								exportOptions23.ExportDestinationOptions = diskFileDestinationOptions23;
								reportDocument23.Export(exportOptions23);
								FileInfo fileInfo23 = new FileInfo(getpath + "HSNALLTYPE.csv");
								List<List<string>> newItems23 = (from x in File.ReadAllLines(fileInfo23.FullName)
																 select x.Split(',').ToList()).ToList();
								if (hsnfrmt == "1")
								{
									newItems23.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Description",
								"UQC",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								else
								{
									newItems23.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								File.WriteAllLines(fileInfo23.FullName, from x in newItems23
																		 select string.Join(",", x));
								GENERATEHSNTYPETOCLEANEDHSN("ALLTYPE");
							}
							header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;
							// CDNR filtering on APOS_CreditPrint.DPOS.
							string cmdText25 = "SELECT  APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.HSN, APOS_CreditPrint.Bill_No, APOS_CreditPrint.Amount, APOS_CreditPrint.SubTotal, APOS_CreditPrint.OInvoice, APOS_Credit.Item_Code, APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.SubTotal AS Expr1, APOS_Credit.Discount_Percentage, APOS_Credit.Rate, APOS_Credit.VAT_Percentage, APOS_Credit.Discount, APOS_Credit.Item_Rate, APOS_Credit.VAT, APOS_Credit.Taxable_Amt, APOS_Credit.NonTax_Amt, APOS_Credit.NetAmount, APOS_Credit.Tax_Code, APOS_Credit.VT, APOS_Credit.CessAmt,APOS_Credit.VT_Value, APOS_Credit.ST, APOS_Credit.ST_Value, APOS_Credit.MRP, APOS_CreditPrint.Bill_Status, APOS_CreditPrint.Date, APOS_CreditPrint.OInvDate,APOS_CreditPrint.OInvAmt,APOS_CreditPrint.RID,APOS_CreditPrint.Sett_Mode, APOS_CreditPrint.Round_Value, APOS_CreditPrint.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_State, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_Customer.Cust_StateType,APOS_Customer.Cust_Country, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_EmailId, APOS_Customer.Cust_Identifier, APOS_Customer.Cust_TINNO FROM APOS_Credit INNER JOIN APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code where APOS_Credit.ITYPE<>'N' and APOS_CreditPrint.Firm=@Firm and APOS_CreditPrint.Session=@Session and APOS_CreditPrint.DPOS=@DPOS and APOS_CreditPrint.Date between @FromDate and @ToDate and APOS_CreditPrint.Bill_Status<>'Cancelled' and APOS_CreditPrint.Bill_Status<>'Refund' and APOS_CreditPrint.Bill_Status<>'Finished'";
							// DPOS is tested on APOS_CreditPrint, the credit-note header, just as
							// the sales queries in this branch test the bill header.
							da = new SqlDataAdapter(cmdText25, con);
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument24 = new ReportDocument();
								reportDocument24.Load(reportpath + "GSTR1CDNRCSV.rpt");
								reportDocument24.SetDataSource(dt);
								reportDocument24.SetParameterValue("FIRM", (object)firm);
								reportDocument24.SetParameterValue("HEADER", (object)header);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions24 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions24 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions24 = new CharacterSeparatedValuesFormatOptions();
								exportOptions24 = reportDocument24.ExportOptions;
								exportOptions24.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions24.ExportFormatOptions = characterSeparatedValuesFormatOptions24;
								exportOptions24.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions24.DiskFileName = getpath + "CDNR.csv";
								exportOptions24.ExportDestinationOptions = diskFileDestinationOptions24;
								reportDocument24.Export(exportOptions24);
								FileInfo fileInfo24 = new FileInfo(getpath + "CDNR.csv");
								List<List<string>> newItems24 = (from x in File.ReadAllLines(fileInfo24.FullName)
																 select x.Split(',').ToList()).ToList();
								newItems24.Insert(0, new List<string>
								{
								"GSTIN/UIN of Recipient",
								"Invoice/Advance Receipt No",
								"Invoice/Advance Receipt Date",
								"Note/Refund Voucher No",
								"Note/Refund Voucher Date",
								"Document Type",
								"Reason for Issuing Document",
								"Place of Supply",
								"Note/Refund Vocuher Value",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess",
								"Pre GST"
								});
								File.WriteAllLines(fileInfo24.FullName, from x in newItems24
																		 select string.Join(",", x));
								// As in the POS_Code branch, the Log folder and MCSVICSV follow
								// only a written CDNR.csv.
								Directory.CreateDirectory(path + "Log\\");
								MCSVICSV();
							}
							Directory.CreateDirectory(path);
							getpath = path;
							// The JSON name has no terminal part, so runs for different terminals
							// with the same TIN and month replace one another's file.
							string path4 = getpath + TIN + "_GSTR1_DOCISSUE_" + finperiod + ".json";
							int num13 = 0;
							int num14 = 0;
							Dictionary<int, string> dictionary3 = new Dictionary<int, string>();
							string text3 = null;
							using (SqlConnection sqlConnection3 = new SqlConnection(dlac.SqlCon.ConnectionString))
							{
								sqlConnection3.Open();
								// This query still filters on POS_Code, as in the "Y" branch, even
								// though the sections above in this branch use DPOS.
								using (SqlCommand sqlCommand3 = new SqlCommand("SELECT Bill_No, Bill_Status, Prefix, CASE WHEN ISNUMERIC(SUBSTRING(Bill_No, LEN(Prefix) + 1, LEN(Bill_No))) = 1 THEN CAST(SUBSTRING(Bill_No, LEN(Prefix) + 1, LEN(Bill_No)) AS INT) ELSE NULL END AS BillNumber FROM APOS_BillPrint where Date between @FromDate and @ToDate and POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))", sqlConnection3))
								{
									sqlCommand3.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(dateFROM.Text));
									sqlCommand3.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(dateTO.Text));
									sqlCommand3.Parameters.AddWithValue("@POS_Code", (object)cmbPOS.Text.Trim());
									sqlCommand3.Parameters.AddWithValue("@Session", (object)session);
									sqlCommand3.Parameters.AddWithValue("@Firm", (object)firm);
									using (SqlDataReader sqlDataReader3 = sqlCommand3.ExecuteReader())
									{
										while (sqlDataReader3.Read())
										{
											string string7 = sqlDataReader3.GetString(0);
											string string8 = sqlDataReader3.GetString(1);
											string string9 = sqlDataReader3.GetString(2);
											int num15 = sqlDataReader3.IsDBNull(3) ? (-1) : sqlDataReader3.GetInt32(3);
											if (num15 != -1)
											{
												if (!dictionary3.ContainsKey(num15))
												{
													dictionary3[num15] = string7;
												}
												if (text3 == null)
												{
													text3 = string9;
												}
												if (string8 == "Paid" || string8 == "Pending")
												{
													num13++;
												}
												else if (string8 == "Cancelled")
												{
													num14++;
												}
											}
										}
									}
								}
							}
							// The empty check works as in the other branch: no numeric bill number
							// means no JSON write and only this message.
							if (dictionary3.Count == 0)
							{
								MessageBox.Show("No invoices found.");
							}
							else
							{
								int num16 = dictionary3.Keys.Min();
								int num17 = dictionary3.Keys.Max();
								int num18 = num13 + num14;
								string value5 = dictionary3.ContainsKey(num16) ? dictionary3[num16] : $"{text3}{num16}";
								string value6 = dictionary3.ContainsKey(num17) ? dictionary3[num17] : $"{text3}{num17}";
								JObject jObject3 = new JObject
								{
									["gstin"] = new JValue(TIN),
									["fp"] = new JValue(finperiod),
									["doc_issue"] = new JObject
									{
										["doc_det"] = new JArray
										{
											new JObject
											{
												["doc_num"] = new JValue(1),
												["docs"] = new JArray
												{
													new JObject
													{
														["cancel"] = new JValue(num14),
														["from"] = new JValue(value5),
														["net_issue"] = new JValue(num13),
														["num"] = new JValue(1),
														["to"] = new JValue(value6),
														["totnum"] = new JValue(num18)
													}
												}
											}
										}
									}
								};
								File.WriteAllText(path4, jObject3.ToString(Formatting.Indented));
								// The same message text as the POS_Code branch's ALL run, so
								// nothing on screen shows which terminal column was used.
								MessageBox.Show("GSTR1 EXPORTED SUCCESSFULLY");
							}
						}
						if (type == "B2B")
						{
							header = "SUMMARY FOR B2B FROM " + frmdt + " TO " + todt;
							// B2B filtering on APOS_BillPrint.DPOS, with a message when rows are
							// found.
							string cmdText26 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_GRT,APOS_BillPrint.RCM,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.DPOS=@DPOS and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_Customer.Cust_TINNO<>''";
							// The B2B selection moves to APOS_BillPrint.DPOS; the TIN, Sett_Type
							// and status tests are unchanged.
							da = new SqlDataAdapter(cmdText26, con);
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument25 = new ReportDocument();
								reportDocument25.Load(reportpath + "GSTB2BCSV.rpt");
								reportDocument25.SetDataSource(dt);
								reportDocument25.SetParameterValue("FIRM", (object)firm);
								reportDocument25.SetParameterValue("HEADER", (object)header);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions25 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions25 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions25 = new CharacterSeparatedValuesFormatOptions();
								exportOptions25 = reportDocument25.ExportOptions;
								exportOptions25.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions25.ExportFormatOptions = characterSeparatedValuesFormatOptions25;
								exportOptions25.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions25.DiskFileName = getpath + "B2B.csv";
								exportOptions25.ExportDestinationOptions = diskFileDestinationOptions25;
								reportDocument25.Export(exportOptions25);
								FileInfo fileInfo25 = new FileInfo(getpath + "B2B.csv");
								List<List<string>> newItems25 = (from x in File.ReadAllLines(fileInfo25.FullName)
																 select x.Split(',').ToList()).ToList();
								newItems25.Insert(0, new List<string>
								{
								"GSTIN/UIN of Recipient",
								"Receiver Name",
								"Invoice No",
								"Invoice Date",
								"Invoice Value",
								"Place of Supply",
								"Reverse Charge",
								"Applicable % of Tax Rate",
								"Invoice Type",
								"E-Commerce GSTIN",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess"
								});
								File.WriteAllLines(fileInfo25.FullName, from x in newItems25
																		 select string.Join(",", x));
								// Called after B2B.csv is complete. An exception here stops the
								// success message on the next line.
								GENERATEB2BTOCLEANEDB2B();
								MessageBox.Show("B2B JSON FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						if (type == "B2CL")
						{
							header = "SUMMARY FOR B2CL FROM " + frmdt + " TO " + todt;
							// B2CL filtering on APOS_BillPrint.DPOS.
							string cmdText27 = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.DPOS=@DPOS and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)>250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";
							// The B2CL query with the header's DPOS as the terminal test; the
							// amount boundary is the same as elsewhere.
							da = new SqlDataAdapter(cmdText27, con);
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument26 = new ReportDocument();
								reportDocument26.Load(reportpath + "GSTB2CLCSV.rpt");
								reportDocument26.SetDataSource(dt);
								reportDocument26.SetParameterValue("FIRM", (object)firm);
								reportDocument26.SetParameterValue("HEADER", (object)header);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions26 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions26 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions26 = new CharacterSeparatedValuesFormatOptions();
								exportOptions26 = reportDocument26.ExportOptions;
								exportOptions26.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions26.ExportFormatOptions = characterSeparatedValuesFormatOptions26;
								exportOptions26.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions26.DiskFileName = getpath + "B2CL.csv";
								exportOptions26.ExportDestinationOptions = diskFileDestinationOptions26;
								reportDocument26.Export(exportOptions26);
								FileInfo fileInfo26 = new FileInfo(getpath + "B2CL.csv");
								List<List<string>> newItems26 = (from x in File.ReadAllLines(fileInfo26.FullName)
																 select x.Split(',').ToList()).ToList();
								newItems26.Insert(0, new List<string>
								{
								"Invoice No",
								"Invoice Date",
								"Invoice Value",
								"Place of Supply",
								"Applicable % of Tax Rate",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess",
								"E-Commerce GSTIN"
								});
								File.WriteAllLines(fileInfo26.FullName, from x in newItems26
																		 select string.Join(",", x));
								MessageBox.Show("B2CL REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						if (type == "B2CS")
						{
							header = "SUMMARY FOR B2CS FROM " + frmdt + " TO " + todt;
							// B2CS filtering on APOS_BillPrint.DPOS.
							string cmdText28 = "SELECT APOS_Billing.VAT_Percentage,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_Billing.ITYPE<>'N' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session and APOS_BillPrint.DPOS=@DPOS and APOS_BillPrint.Date between @FromDate and @ToDate and CAST(APOS_BillPrint.Amount as Float)<=250000 and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and NOT(APOS_Customer.Cust_TINNO)<>''";
							// The B2CS query with the header's DPOS, joining APOS_Customer only
							// for the TIN test.
							da = new SqlDataAdapter(cmdText28, con);
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument27 = new ReportDocument();
								reportDocument27.Load(reportpath + "GSTB2CSCSV.rpt");
								reportDocument27.SetDataSource(dt);
								reportDocument27.SetParameterValue("FIRM", (object)firm);
								reportDocument27.SetParameterValue("HEADER", (object)header);
								// GSTIN is TIN here as in every B2CS export.
								reportDocument27.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions27 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions27 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions27 = new CharacterSeparatedValuesFormatOptions();
								exportOptions27 = reportDocument27.ExportOptions;
								exportOptions27.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions27.ExportFormatOptions = characterSeparatedValuesFormatOptions27;
								exportOptions27.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions27.DiskFileName = getpath + "B2CS.csv";
								exportOptions27.ExportDestinationOptions = diskFileDestinationOptions27;
								reportDocument27.Export(exportOptions27);
								FileInfo fileInfo27 = new FileInfo(getpath + "B2CS.csv");
								List<List<string>> newItems27 = (from x in File.ReadAllLines(fileInfo27.FullName)
																 select x.Split(',').ToList()).ToList();
								newItems27.Insert(0, new List<string>
								{
								"Type",
								"Place of Supply",
								"Applicable % of Tax Rate",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess",
								"E-Commerce GSTIN"
								});
								File.WriteAllLines(fileInfo27.FullName, from x in newItems27
																		 select string.Join(",", x));
								GENERATEB2CSTOCLEANEDB2CS();
								MessageBox.Show("B2CS REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						if (type == "HSN")
						{
							header = "SUMMARY FOR HSN FROM " + frmdt + " TO " + todt;
							// HSN filtering on APOS_Billing.DPOS.
							string cmdText29 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							// The HSN query with APOS_Billing.DPOS and no header join.
							da = new SqlDataAdapter(cmdText29, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument28 = new ReportDocument();
								// The same hsnfrmt rule as every HSN section: "1" loads the
								// unsuffixed template.
								if (hsnfrmt == "1")
								{
									reportDocument28.Load(reportpath + "GSTHSNCSV.rpt");
								}
								else
								{
									reportDocument28.Load(reportpath + "GSTHSNCSV1.rpt");
								}
								reportDocument28.SetDataSource(dt);
								reportDocument28.SetParameterValue("FIRM", (object)firm);
								reportDocument28.SetParameterValue("HEADER", (object)header);
								reportDocument28.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions28 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions28 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions28 = new CharacterSeparatedValuesFormatOptions();
								exportOptions28 = reportDocument28.ExportOptions;
								exportOptions28.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions28.ExportFormatOptions = characterSeparatedValuesFormatOptions28;
								exportOptions28.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions28.DiskFileName = getpath + "HSN.csv";
								exportOptions28.ExportDestinationOptions = diskFileDestinationOptions28;
								reportDocument28.Export(exportOptions28);
								FileInfo fileInfo28 = new FileInfo(getpath + "HSN.csv");
								List<List<string>> newItems28 = (from x in File.ReadAllLines(fileInfo28.FullName)
																 select x.Split(',').ToList()).ToList();
								if (hsnfrmt == "1")
								{
									newItems28.Insert(0, new List<string>
									{
									"HSN Code",
								"Description",
								"UQC",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								else
								{
									newItems28.Insert(0, new List<string>
									{
									"HSN Code",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								File.WriteAllLines(fileInfo28.FullName, from x in newItems28
																		 select string.Join(",", x));
								GENERATEHSNTOCLEANEDHSN();
								MessageBox.Show("HSN REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						if (type == "HSN-B2B")
						{
							header = "SUMMARY FOR HSN-B2B FROM " + frmdt + " TO " + todt;
							// HSN-B2B filtering on APOS_Billing.DPOS.
							string cmdText30 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_BillPrint.BInvoiceType='B2B' and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							// HSN-B2B with APOS_Billing.DPOS; BInvoiceType still comes from the
							// joined header.
							da = new SqlDataAdapter(cmdText30, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument29 = new ReportDocument();
								// The name takes hsnfrmt as a suffix, as in the POS_Code branch.
								reportDocument29.Load(reportpath + "GSTHSNB2BCSV" + hsnfrmt + ".rpt");
								reportDocument29.SetDataSource(dt);
								reportDocument29.SetParameterValue("FIRM", (object)firm);
								reportDocument29.SetParameterValue("HEADER", (object)header);
								reportDocument29.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions29 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions29 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions29 = new CharacterSeparatedValuesFormatOptions();
								exportOptions29 = reportDocument29.ExportOptions;
								exportOptions29.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions29.ExportFormatOptions = characterSeparatedValuesFormatOptions29;
								exportOptions29.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions29.DiskFileName = getpath + "HSNB2B.csv";
								exportOptions29.ExportDestinationOptions = diskFileDestinationOptions29;
								reportDocument29.Export(exportOptions29);
								FileInfo fileInfo29 = new FileInfo(getpath + "HSNB2B.csv");
								List<List<string>> newItems29 = (from x in File.ReadAllLines(fileInfo29.FullName)
																 select x.Split(',').ToList()).ToList();
								if (hsnfrmt == "1")
								{
									newItems29.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Description",
								"UQC",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								else
								{
									newItems29.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								File.WriteAllLines(fileInfo29.FullName, from x in newItems29
																		 select string.Join(",", x));
								// "B2B" matches the HSNB2B.csv name written above.
								GENERATEHSNTYPETOCLEANEDHSN("B2B");
								MessageBox.Show("HSN-B2B REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						if (type == "HSN-B2C")
						{
							header = "SUMMARY FOR HSN-B2C FROM " + frmdt + " TO " + todt;
							// HSN-B2C filtering on APOS_Billing.DPOS.
							string cmdText31 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and (APOS_BillPrint.BInvoiceType='B2CL' or APOS_BillPrint.BInvoiceType='B2CS') and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							// HSN-B2C with APOS_Billing.DPOS and the parenthesised pair of
							// BInvoiceType tests.
							da = new SqlDataAdapter(cmdText31, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument30 = new ReportDocument();
								// The same suffix rule for the B2C template.
								reportDocument30.Load(reportpath + "GSTHSNB2CCSV" + hsnfrmt + ".rpt");
								reportDocument30.SetDataSource(dt);
								reportDocument30.SetParameterValue("FIRM", (object)firm);
								reportDocument30.SetParameterValue("HEADER", (object)header);
								reportDocument30.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions30 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions30 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions30 = new CharacterSeparatedValuesFormatOptions();
								exportOptions30 = reportDocument30.ExportOptions;
								exportOptions30.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions30.ExportFormatOptions = characterSeparatedValuesFormatOptions30;
								exportOptions30.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions30.DiskFileName = getpath + "HSNB2C.csv";
								exportOptions30.ExportDestinationOptions = diskFileDestinationOptions30;
								reportDocument30.Export(exportOptions30);
								FileInfo fileInfo30 = new FileInfo(getpath + "HSNB2C.csv");
								List<List<string>> newItems30 = (from x in File.ReadAllLines(fileInfo30.FullName)
																 select x.Split(',').ToList()).ToList();
								if (hsnfrmt == "1")
								{
									newItems30.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Description",
								"UQC",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								else
								{
									newItems30.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								File.WriteAllLines(fileInfo30.FullName, from x in newItems30
																		 select string.Join(",", x));
								// Called only when HSNB2C.csv was written in this run.
								GENERATEHSNTYPETOCLEANEDHSN("B2C");
								MessageBox.Show("HSN-B2C REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						if (type == "HSN-(B2B & B2C)")
						{
							header = "SUMMARY FOR HSN-(B2B & B2C) FROM " + frmdt + " TO " + todt;
							// HSN-(B2B & B2C) filtering on APOS_Billing.DPOS.
							string cmdText32 = "SELECT APOS_Billing.Item_Code,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN, APOS_PurchaseMaster.UOM,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.BInvoiceType FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.ITYPE<>'N' and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Type='Billed' and APOS_Billing.DPOS=@DPOS and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
							// HSN-(B2B & B2C) with APOS_Billing.DPOS and no BInvoiceType filter.
							da = new SqlDataAdapter(cmdText32, con);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument31 = new ReportDocument();
								// The same suffix rule for the all-type template.
								reportDocument31.Load(reportpath + "GSTHSNALLCSV" + hsnfrmt + ".rpt");
								reportDocument31.SetDataSource(dt);
								reportDocument31.SetParameterValue("FIRM", (object)firm);
								reportDocument31.SetParameterValue("HEADER", (object)header);
								reportDocument31.SetParameterValue("GSTIN", (object)TIN);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions31 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions31 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions31 = new CharacterSeparatedValuesFormatOptions();
								exportOptions31 = reportDocument31.ExportOptions;
								exportOptions31.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions31.ExportFormatOptions = characterSeparatedValuesFormatOptions31;
								exportOptions31.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions31.DiskFileName = getpath + "HSNALLTYPE.csv";
								exportOptions31.ExportDestinationOptions = diskFileDestinationOptions31;
								reportDocument31.Export(exportOptions31);
								FileInfo fileInfo31 = new FileInfo(getpath + "HSNALLTYPE.csv");
								List<List<string>> newItems31 = (from x in File.ReadAllLines(fileInfo31.FullName)
																 select x.Split(',').ToList()).ToList();
								if (hsnfrmt == "1")
								{
									newItems31.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Description",
								"UQC",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								else
								{
									newItems31.Insert(0, new List<string>
									{
									"Type",
									"HSN Code",
								"Total Qty",
								"Total Value",
								"Rate",
								"Taxable Value",
								"IGST",
								"CGST",
								"SGST/UT",
								"Cess"
									});
								}
								File.WriteAllLines(fileInfo31.FullName, from x in newItems31
																		 select string.Join(",", x));
								// Runs before the message, after HSNALLTYPE.csv has its title row.
								GENERATEHSNTYPETOCLEANEDHSN("ALLTYPE");
								MessageBox.Show("HSN-(B2B & B2C) REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						if (type == "CDNR")
						{
							header = "SUMMARY FOR CDNR FROM " + frmdt + " TO " + todt;
							// CDNR filtering on APOS_CreditPrint.DPOS.
							string cmdText33 = "SELECT  APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.HSN, APOS_CreditPrint.Bill_No, APOS_CreditPrint.Amount, APOS_CreditPrint.SubTotal, APOS_CreditPrint.OInvoice, APOS_Credit.Item_Code, APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.SubTotal AS Expr1, APOS_Credit.Discount_Percentage, APOS_Credit.Rate, APOS_Credit.VAT_Percentage, APOS_Credit.Discount, APOS_Credit.Item_Rate, APOS_Credit.VAT, APOS_Credit.Taxable_Amt, APOS_Credit.NonTax_Amt, APOS_Credit.NetAmount, APOS_Credit.Tax_Code, APOS_Credit.VT, APOS_Credit.CessAmt,APOS_Credit.VT_Value, APOS_Credit.ST, APOS_Credit.ST_Value, APOS_Credit.MRP, APOS_CreditPrint.Bill_Status, APOS_CreditPrint.Date, APOS_CreditPrint.OInvDate,APOS_CreditPrint.OInvAmt,APOS_CreditPrint.RID,APOS_CreditPrint.Sett_Mode, APOS_CreditPrint.Round_Value, APOS_CreditPrint.Cust_Code, APOS_Customer.Title, APOS_Customer.Cust_Name, APOS_Customer.Cust_Address, APOS_Customer.Cust_City, APOS_Customer.Cust_Locality, APOS_Customer.Cust_State, APOS_Customer.Cust_StateCode, APOS_Customer.Cust_GRT,APOS_Customer.Cust_CT,APOS_Customer.Cust_StateType,APOS_Customer.Cust_Country, APOS_Customer.Cust_MobileNo, APOS_Customer.Cust_EmailId, APOS_Customer.Cust_Identifier, APOS_Customer.Cust_TINNO FROM APOS_Credit INNER JOIN APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code where APOS_Credit.ITYPE<>'N' and APOS_CreditPrint.Firm=@Firm and APOS_CreditPrint.Session=@Session and APOS_CreditPrint.DPOS=@DPOS and APOS_CreditPrint.Date between @FromDate and @ToDate and APOS_CreditPrint.Bill_Status<>'Cancelled' and APOS_CreditPrint.Bill_Status<>'Refund' and APOS_CreditPrint.Bill_Status<>'Finished'";
							// CDNR with APOS_CreditPrint.DPOS; as in the POS_Code branch's single
							// CDNR run, no Log folder or MCSVICSV follows.
							da = new SqlDataAdapter(cmdText33, con);
							da.SelectCommand.Parameters.AddWithValue("@DPOS", (object)poscode);
							da.SelectCommand.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(frmdt));
							da.SelectCommand.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(todt));
							da.SelectCommand.Parameters.AddWithValue("@Session", (object)session);
							da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm);
							dt = new DataTable();
							da.Fill(dt);
							if (dt.Rows.Count > 0)
							{
								ReportDocument reportDocument32 = new ReportDocument();
								// The same CDNR template and parameters as every other CDNR
								// export.
								reportDocument32.Load(reportpath + "GSTR1CDNRCSV.rpt");
								reportDocument32.SetDataSource(dt);
								reportDocument32.SetParameterValue("FIRM", (object)firm);
								reportDocument32.SetParameterValue("HEADER", (object)header);
								Directory.CreateDirectory(path);
								getpath = path;
								DiskFileDestinationOptions diskFileDestinationOptions32 = ExportOptions.CreateDiskFileDestinationOptions();
								ExportOptions exportOptions32 = new ExportOptions();
								CharacterSeparatedValuesFormatOptions characterSeparatedValuesFormatOptions32 = new CharacterSeparatedValuesFormatOptions();
								exportOptions32 = reportDocument32.ExportOptions;
								exportOptions32.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
								exportOptions32.ExportFormatOptions = characterSeparatedValuesFormatOptions32;
								exportOptions32.ExportDestinationType = ExportDestinationType.DiskFile;
								diskFileDestinationOptions32.DiskFileName = getpath + "CDNR.csv";
								exportOptions32.ExportDestinationOptions = diskFileDestinationOptions32;
								reportDocument32.Export(exportOptions32);
								FileInfo fileInfo32 = new FileInfo(getpath + "CDNR.csv");
								List<List<string>> newItems32 = (from x in File.ReadAllLines(fileInfo32.FullName)
																 select x.Split(',').ToList()).ToList();
								newItems32.Insert(0, new List<string>
								{
								"GSTIN/UIN of Recipient",
								"Invoice/Advance Receipt No",
								"Invoice/Advance Receipt Date",
								"Note/Refund Voucher No",
								"Note/Refund Voucher Date",
								"Document Type",
								"Reason for Issuing Document",
								"Place of Supply",
								"Note/Refund Vocuher Value",
								"Rate",
								"Taxable Value",
								"CGST",
								"SGST",
								"IGST",
								"Cess",
								"Pre GST"
								});
								File.WriteAllLines(fileInfo32.FullName, from x in newItems32
																		 select string.Join(",", x));
								// The message appears only when rows were found and the file was
								// rewritten.
								MessageBox.Show("CDNR REPORT FOR GSTR1 EXPORT SUCCESSFULLY");
							}
						}
						if (type == "DOC ISSUE")
						{
							// DOC ISSUE in this branch runs no CSV section either; only the JSON
							// file is written.
							Directory.CreateDirectory(path);
							getpath = path;
							// The same file name as every other document-range write for this TIN
							// and month.
							string path5 = getpath + TIN + "_GSTR1_DOCISSUE_" + finperiod + ".json";
							int num19 = 0;
							int num20 = 0;
							Dictionary<int, string> dictionary4 = new Dictionary<int, string>();
							string text4 = null;
							// Its own connection, disposed at the end of the using block whatever
							// happens inside.
							using (SqlConnection sqlConnection4 = new SqlConnection(dlac.SqlCon.ConnectionString))
							{
								sqlConnection4.Open();
								// Filters on POS_Code, like the document-range query in the other
								// branch.
								using (SqlCommand sqlCommand4 = new SqlCommand("SELECT Bill_No, Bill_Status, Prefix, CASE WHEN ISNUMERIC(SUBSTRING(Bill_No, LEN(Prefix) + 1, LEN(Bill_No))) = 1 THEN CAST(SUBSTRING(Bill_No, LEN(Prefix) + 1, LEN(Bill_No)) AS INT) ELSE NULL END AS BillNumber FROM APOS_BillPrint where Date between @FromDate and @ToDate and POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix))))-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',REPLACE(APOS_BillPrint.Bill_No,APOS_BillPrint.Prefix,SPACE(Len(APOS_BillPrint.Prefix)))),LEN(APOS_BillPrint.Bill_No)))", sqlConnection4))
								{
									sqlCommand4.Parameters.AddWithValue("@FromDate", (object)Convert.ToDateTime(dateFROM.Text));
									sqlCommand4.Parameters.AddWithValue("@ToDate", (object)Convert.ToDateTime(dateTO.Text));
									sqlCommand4.Parameters.AddWithValue("@POS_Code", (object)cmbPOS.Text.Trim());
									sqlCommand4.Parameters.AddWithValue("@Session", (object)session);
									sqlCommand4.Parameters.AddWithValue("@Firm", (object)firm);
									using (SqlDataReader sqlDataReader4 = sqlCommand4.ExecuteReader())
									{
										while (sqlDataReader4.Read())
										{
											string string10 = sqlDataReader4.GetString(0);
											string string11 = sqlDataReader4.GetString(1);
											string string12 = sqlDataReader4.GetString(2);
											// -1 again stands for a row without a numeric tail;
											// such rows are skipped below.
											int num21 = sqlDataReader4.IsDBNull(3) ? (-1) : sqlDataReader4.GetInt32(3);
											if (num21 != -1)
											{
												if (!dictionary4.ContainsKey(num21))
												{
													dictionary4[num21] = string10;
												}
												if (text4 == null)
												{
													text4 = string12;
												}
												if (string11 == "Paid" || string11 == "Pending")
												{
													num19++;
												}
												else if (string11 == "Cancelled")
												{
													num20++;
												}
											}
										}
									}
								}
							}
							if (dictionary4.Count == 0)
							{
								MessageBox.Show("No invoices found.");
							}
							else
							{
								int num22 = dictionary4.Keys.Min();
								int num23 = dictionary4.Keys.Max();
								int num24 = num19 + num20;
								// from and to hold the complete Bill_No text stored for the
								// smallest and largest numbers.
								string value7 = dictionary4.ContainsKey(num22) ? dictionary4[num22] : $"{text4}{num22}";
								string value8 = dictionary4.ContainsKey(num23) ? dictionary4[num23] : $"{text4}{num23}";
								JObject jObject4 = new JObject
								{
									["gstin"] = new JValue(TIN),
									["fp"] = new JValue(finperiod),
									["doc_issue"] = new JObject
									{
										["doc_det"] = new JArray
										{
											new JObject
											{
												["doc_num"] = new JValue(1),
												["docs"] = new JArray
												{
													new JObject
													{
														["cancel"] = new JValue(num20),
														["from"] = new JValue(value7),
														["net_issue"] = new JValue(num19),
														["num"] = new JValue(1),
														["to"] = new JValue(value8),
														["totnum"] = new JValue(num24)
													}
												}
											}
										}
									}
								};
								// Indented JSON replaces any file already at path5.
								File.WriteAllText(path5, jObject4.ToString(Formatting.Indented));
								MessageBox.Show("✅ Doc Issue JSON generated successfully:\n" + path5);
							}
						}
					}
				}
				else
				{
					// Nothing has been written at this point. Focus goes back to the From date so
					// the range can be corrected.
					MessageBox.Show("❌ Month and Year Should be same in both date to Generate JSon:");
					// Focus only moves the cursor; the dates stay as they are, so clicking again
					// with the same range shows the same message.
					dateFROM.Focus();
				}
			}
			catch (SqlException ex)
			{
				// SqlException is caught before Exception because the more specific handler has to
				// come first. In both cases the method stops at the failing section, and files
				// written before it stay on disk.
				MessageBox.Show(ex.Message, "ERROR 4335", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (Exception ex2)
			{
				// Exceptions other than SqlException land here, for example date text that
				// Convert.ToDateTime cannot parse, a template that fails to load, a report
				// parameter the template lacks, or a file that cannot be written. Only the message
				// text is shown; the stack trace is not kept.
				MessageBox.Show(ex2.Message, "ERROR 4339", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// con is the connection passed to every SqlDataAdapter above. Fill opens a closed
				// connection and closes it again afterwards, and Close on a closed connection does
				// nothing, so this call is harmless either way.
				con.Close();
			}
		}
    }
}
