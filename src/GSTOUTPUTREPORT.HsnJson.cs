/*
 * Reads a cleaned HSN summary CSV from the working folder and turns each row into a numbered entry
 * sorted by tax rate. The entries are written as an indented GSTR-1 HSN JSON file named from TIN
 * and finperiod. The CSV is then deleted, so it must be regenerated before each call, and any
 * failure shows an error box instead of throwing.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Newtonsoft.Json;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using POS.Class;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {
        public void GENERATEJSONHSN()
        {
            try
            {
                string filepath = getpath + @"HSN_Cleaned.csv";
                string jsonfilepath = getpath + TIN + "_GSTR1_HSN_" + finperiod + ".json";
                // Headers are matched lowercased and trimmed, and header and missing-field checks
                // are switched off, so absent columns leave properties at their defaults.
                var csvConfig = new CsvConfiguration(CultureInfo.InvariantCulture)
                {
                    HeaderValidated = null,
                    MissingFieldFound = null,
                    PrepareHeaderForMatch = (args) => args.Header.ToLower().Trim()
                };
                List<HSNEntry> hsnEntries = null;
                using (var reader = new StreamReader(filepath))
                {
                    using (var csv = new CsvReader(reader, csvConfig))
                    {
                        // GetRecords is lazy, so ToList must run before the readers are disposed.
                        hsnEntries = csv.GetRecords<HSNEntry>().ToList();
                    }
                }
                // Rows are numbered in file order before sorting, so after OrderBy the num values
                // follow the CSV order, not the rate order.
                var amesList = hsnEntries.Select((x, i) => new HsnEntryFormatted { num = i + 1, hsn_sc = x.hsn_sc, txval = x.txval, iamt = x.iamt, camt = x.camt, samt = x.samt, csamt = x.csamt, desc = x.desc, uqc = x.uqc, qty = x.qty, rt = x.rt }).OrderBy(x => x.rt).ToList();
                // These anonymous property names become the JSON keys, with the list under
                // data.hsn_b2b.
                var jsonData = new { supplierGstin = TIN, returnPeriod = finperiod, data = new { hsn_b2b = amesList } };
                string json = JsonConvert.SerializeObject(jsonData, Formatting.Indented);
                System.IO.File.WriteAllText(jsonfilepath, json);
                // The CSV is removed only after a successful write, so any earlier exception
                // leaves it in place.
                if (File.Exists(getpath + @"HSN_Cleaned.csv"))
                {
                    File.Delete(getpath + @"HSN_Cleaned.csv");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("EITHER DATA NOT FOUND OR WRONG VALUE IS PRESENT", "ERROR - HSN 4795", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
