/*
 * Builds GSTR-1 JSON return files for the B2B and B2CS sections from CSV files in the folder held
 * in getpath, naming each output from the form's TIN and finperiod values. The B2B path reads an
 * already cleaned CSV of flat rows and nests them as customer, then invoice, then item. The B2CS
 * path first rewrites B2CS.csv into B2CS_Cleaned.csv with fixed columns, then calls the JSON step,
 * which sums the amounts per rate group. Each JSON step deletes its cleaned CSV only after the
 * JSON is written. Paths are built by plain concatenation, so getpath must already end with a
 * directory separator.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Newtonsoft.Json;
using POS.Class;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {
        public void GENERATEJSONB2B()
        {
            // Any failure here, such as a missing file or a field that will not convert, is caught
            // below and shown as one generic message. The cleaned CSV is then kept, because the
            // delete comes after the write.
            try
            {
                // Step 1: Define file paths
                string inputCsvPath = getpath + "B2B_Cleaned.csv";
                string outputJsonPath = getpath + TIN + "_GSTR1_B2B_" + finperiod + ".json";

                // Step 2: Read CSV with CsvHelper
                using (var reader = new StreamReader(inputCsvPath))
                using (var csv = new CsvReader(reader, CultureInfo.InvariantCulture))
                {
                    // First() throws on an empty CSV, so no rows ends in the error dialog rather
                    // than an empty JSON. Rows are grouped by ctin and then by every invoice
                    // header field together. For example, rows (ctin A, inum 5, item 2) and (ctin
                    // A, inum 5, item 1) with the same header values become one invoice whose
                    // items are ordered 1, 2. If two rows share an inum but differ in val, they
                    // form two invoices.
                    var records = csv.GetRecords<FlatInvoiceRow>().ToList();

                    // Step 3: Group by CTIN (customer GSTIN), then invoice number
                    var b2bData = new B2BEntry
                    {
                        gstin = records.First().gstin,
                        fp = records.First().fp,
                        b2b = records
                           .GroupBy(r => r.ctin) // group by CTIN
                           .Select(ctinGroup => new CTINGroup
                           {
                               ctin = ctinGroup.Key,
                               inv = ctinGroup
                                  .GroupBy(i => new { i.inum, i.idt, i.val, i.pos, i.rchrg, i.inv_typ })
                                  .Select(invGroup => new Invoice
                                  {
                                      inum = invGroup.Key.inum,
                                      idt = invGroup.Key.idt,
                                      val = invGroup.Key.val,
                                      pos = invGroup.Key.pos,
                                      rchrg = invGroup.Key.rchrg,
                                      inv_typ = invGroup.Key.inv_typ,
                                      itms = invGroup
                                         .OrderBy(i => i.item_num)
                                         .Select(i => new Item
                                         {
                                             num = i.item_num,
                                             itm_det = new ItemDetails
                                             {
                                                 txval = i.txval,
                                                 rt = i.rt,
                                                 iamt = i.iamt,
                                                 camt = i.camt,
                                                 samt = i.samt,
                                                 csamt = i.csamt
                                             }
                                         }).ToList()
                                  }).ToList()
                           }).ToList()
                    };

                    // Step 4: Serialize to JSON
                    string json = JsonConvert.SerializeObject(b2bData, Newtonsoft.Json.Formatting.Indented);
                    File.WriteAllText(outputJsonPath, json);
                }
                // This point is reached only if the JSON was written, so a failed run leaves the
                // input in place to be run again.
                if (File.Exists(getpath + "B2B_Cleaned.csv"))
                {
                    File.Delete(getpath + "B2B_Cleaned.csv");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("EITHER DATA NOT FOUND OR WRONG VALUE IS PRESENT", "ERROR - B2B 4529", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// This method has no try/catch, so a missing B2CS.csv or an unreadable row throws to the
        /// caller, and the JSON step is not reached.
        /// </summary>
        private void GENERATEB2CSTOCLEANEDB2CS()
        {
            string input = getpath + "B2CS.csv";
            string output = getpath + "B2CS_Cleaned.csv";

            // Step 1: Manually read records using ExpandoObject and CsvReader
            var records = new List<dynamic>();

            using (var reader = new StreamReader(input))
            using (var csv = new CsvReader(reader, CultureInfo.InvariantCulture))
            {
                csv.Read();
                // The header must be read before the loop so the name-based GetField calls below
                // can find their columns.
                csv.ReadHeader();

                while (csv.Read())  // Reads each row
                {
                    // The property names set here become the header of the cleaned CSV.
                    // GENERATEJSONB2CS maps its columns to B2CSItemDetails by these names.
                    dynamic record = new ExpandoObject();
                    record.gstin = TIN;
                    record.fp = finperiod;
                    record.typ = csv.GetField("Type");
                    // Every row is stamped as intra-state supply, whatever the source row holds.
                    record.sply_ty = "INTRA";
                    record.rt = csv.GetField("Rate");
                    // Only the first two characters of the place of supply are kept, so
                    // "29-Example" becomes "29". Null or one-character values become an empty
                    // string.
                    record.pos = csv.GetField("Place of Supply")?.Length>=2? csv.GetField("Place of Supply").Substring(0, 2):"";
                    // Amounts are copied as text. They are converted to numbers only when
                    // GENERATEJSONB2CS reads them back.
                    record.txval = csv.GetField("Taxable Value");
                    record.camt = csv.GetField("CGST");
                    record.samt = csv.GetField("SGST");
                    record.csamt = csv.GetField("Cess");

                    records.Add(record);
                }
            }

            // Step 2: Write out using CsvHelper with correct options
            var writerConfig = new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                ShouldQuote = args => true
            };

            using (var writer = new StreamWriter(output))
            using (var csv = new CsvWriter(writer, writerConfig))
            {
                csv.WriteRecords(records);
            }
            // This call comes after the writer's using block, so the cleaned file is flushed and
            // closed before it is read.
            GENERATEJSONB2CS();
        }
        public void GENERATEJSONB2CS()
        {
            try
            {
                string inputCsvPath = getpath + "B2CS_Cleaned.csv";
                string outputJsonPath = getpath + TIN + "_GSTR1_B2CS_" + finperiod + ".json";

                // Clearing these handlers means class members with no matching column keep their
                // defaults instead of raising an error.
                var csvConfig = new CsvConfiguration(CultureInfo.InvariantCulture)
                {
                    HeaderValidated = null,
                    MissingFieldFound = null
                };

                List<B2CSItemDetails> records;

                using (var reader = new StreamReader(inputCsvPath))
                using (var csv = new CsvReader(reader, csvConfig))
                {
                    records = csv.GetRecords<B2CSItemDetails>().ToList();
                }

                // Rows that share type, supply type, rate and place are merged, and their amounts
                // are summed. For example, two rows at rate 18 and place 29 with txval 100 and 50
                // give one row with txval 150.
                var grouped = records
                    .GroupBy(x => new { x.typ, x.sply_ty, x.rt, x.pos })
                    .Select(g => new B2CSItemDetails
                    {
                        typ = g.Key.typ,
                        sply_ty = g.Key.sply_ty,
                        rt = g.Key.rt,
                        pos = g.Key.pos,
                        txval = g.Sum(x => x.txval),
                        camt = g.Sum(x => x.camt),
                        samt = g.Sum(x => x.samt),
                        csamt = g.Sum(x => x.csamt)
                    })
                    .OrderBy(x => x.rt) // Optional: order by rate
                    .ToList();

                

                // gstin and fp come from the form's fields, not from the CSV's gstin and fp
                // columns.
                var b2csData = new B2CSEntry
                {
                    gstin = TIN,
                    fp = finperiod,
                    b2cs = grouped
                };
                string json = JsonConvert.SerializeObject(b2csData, Newtonsoft.Json.Formatting.Indented);
                File.WriteAllText(outputJsonPath, json);
                if (File.Exists(getpath + "B2CS_Cleaned.csv"))
                {
                    File.Delete(getpath + "B2CS_Cleaned.csv");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("EITHER DATA NOT FOUND OR WRONG VALUE IS PRESENT", "ERROR - B2CS 4649", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
