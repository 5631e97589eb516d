/*
 * Turns an HSN summary CSV for one type into a cleaned CSV and then a GSTR-1 HSN JSON file.
 * GENERATEHSNTYPETOCLEANEDHSN reads HSN{type}.csv under getpath and maps each row into a dynamic
 * record with lowercase keys, stamped with TIN and finperiod. It writes every record to
 * HSN{type}_Cleaned.csv, then calls GENERATEJSONHSNTYPE. That method reads the cleaned file back,
 * splits the rows into B2B and B2C lists, numbers them, sorts them by rate, writes the JSON and
 * deletes the cleaned CSV. Both methods rely on the form's getpath, TIN, finperiod and hsnfrmt
 * being set before they are called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using System.Linq;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using System.Net.NetworkInformation;
using ClosedXML.Excel;
using System.Reflection;
using System.Dynamic;
using System.Globalization;

namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {

        //Quick JSON and CSV Generation Function
        private void GENERATEHSNTYPETOCLEANEDHSN(string hsntype)
        {
            string csv = $@"{getpath}HSN{hsntype}.csv";
            string csvhsntype = $@"{getpath}HSN{hsntype}_Cleaned.csv";
            var records = new List<dynamic>();
            using (var reader = new StreamReader(csv))
            using (var csr = new CsvHelper.CsvReader(reader, CultureInfo.InvariantCulture, false))
            {
                // The first row is the header, and it must be read before GetField can look up
                // columns by name.
                csr.Read();
                csr.ReadHeader();
                // When hsnfrmt is "1", description and UQC come from the source file; otherwise
                // desc is left blank and uqc is always "PCS".
                if (hsnfrmt.Equals("1"))
                {
                    while (csr.Read())
                    {

                        dynamic r = new ExpandoObject();
                        r.gstin = TIN;
                        r.fp = finperiod;
                        r.hsn_type = csr.GetField("Type");
                        r.hsn_sc = csr.GetField("HSN Code");
                        r.txval = csr.GetField("Taxable Value");
                        r.iamt = csr.GetField("IGST");
                        r.camt = csr.GetField("CGST");
                        r.samt = csr.GetField("SGST/UT");
                        r.csamt = csr.GetField("Cess");
                        r.desc = csr.GetField("Description");
                        r.user_desc = "";
                        // UQC keeps the text before the last hyphen, so "NOS-NUMBERS" becomes
                        // "NOS"; a value with no hyphen becomes "PCS".
                        r.uqc = csr.GetField("UQC").Contains("-") ? csr.GetField("UQC").Substring(0, csr.GetField("UQC").LastIndexOf("-")) : "PCS";
                        r.qty = csr.GetField("Total Qty");
                        r.rt = csr.GetField("Rate");
                        records.Add(r);
                    }
                }
                else
                    while (csr.Read())
                    {
                        dynamic r = new ExpandoObject();
                        r.gstin = TIN;
                        r.fp = finperiod;
                        r.hsn_type = csr.GetField("Type");
                        r.hsn_sc = csr.GetField("HSN Code");
                        r.txval = csr.GetField("Taxable Value");
                        r.iamt = csr.GetField("IGST");
                        r.camt = csr.GetField("CGST");
                        r.samt = csr.GetField("SGST/UT");
                        r.csamt = csr.GetField("Cess");
                        r.desc = "";
                        r.user_desc = "";
                        r.uqc = "PCS";
                        r.qty = csr.GetField("Total Qty");
                        r.rt = csr.GetField("Rate");
                        records.Add(r);
                    }
            }

            //Creating CSV File
            CsvHelper.Configuration.CsvConfiguration cnfg = new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture)
            {
                ShouldQuote = args => true
            };
            // Any existing cleaned file with this name is overwritten.
            using (var wrtr = new StreamWriter(csvhsntype))
            using (var rcrd = new CsvHelper.CsvWriter(wrtr, cnfg))
            {
                // The CSV header comes from the members of the ExpandoObject records, such as
                // hsn_sc and txval; the JSON step later matches these names against HSNEntry
                // properties.
                rcrd.WriteRecords(records);
            }

            // This runs after both using blocks have closed, so the cleaned file is fully flushed
            // before it is read back.
            GENERATEJSONHSNTYPE(hsntype);
        }
        // HSN<type>_Cleaned.csv -> JSON: "B2B" rows go to hsn_b2b, "B2C" rows to hsn_b2c; ALLTYPE splits by each row's type.
        private void GENERATEJSONHSNTYPE(string hsntype)
        {
            try
            {
                string filepath = $@"{getpath}HSN{hsntype}_Cleaned.csv";
                string jsonfilepath = getpath + TIN + "_GSTR1_HSN" + hsntype + "_" + finperiod + ".json";
                // Headers are lowercased and trimmed before matching, and the null handlers stop
                // missing fields and header mismatches from throwing.
                var csvConfig = new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture)
                {
                    HeaderValidated = null,
                    MissingFieldFound = null,
                    PrepareHeaderForMatch = (args) => args.Header.ToLower().Trim()
                };
                var b2b = new List<Class.HSNEntry>();
                var b2c = new List<Class.HSNEntry>();
                using (var reader = new StreamReader(filepath))
                using (var csv = new CsvHelper.CsvReader(reader, csvConfig))
                {
                    csv.Read();
                    csv.ReadHeader();
                    while (csv.Read())
                    {
                        // With ALLTYPE, each row's own hsn_type decides its list, and an empty or
                        // null value falls to B2C; for any other type, every row goes to one list.
                        string t = hsntype == "ALLTYPE" ? (csv.GetField("hsn_type") ?? "").Trim().ToUpper() : hsntype;
                        (t.StartsWith("B2B") ? b2b : b2c).Add(csv.GetRecord<Class.HSNEntry>());
                    }
                }
                // num is set from file order before sorting by rt, so rows with rates 18 then 5
                // end up as 5 (num 2) followed by 18 (num 1).
                Func<List<Class.HSNEntry>, List<Class.HsnEntryFormatted>> fmt = l => l.Select((x, i) => new Class.HsnEntryFormatted { num = i + 1, hsn_sc = x.hsn_sc, txval = x.txval, iamt = x.iamt, camt = x.camt, samt = x.samt, csamt = x.csamt, desc = x.desc, uqc = x.uqc, qty = x.qty, rt = x.rt }).OrderBy(x => x.rt).ToList();
                var data = new Dictionary<string, object>();
                // An empty list leaves its key out of the JSON entirely.
                if (b2b.Count > 0) data["hsn_b2b"] = fmt(b2b);
                if (b2c.Count > 0) data["hsn_b2c"] = fmt(b2c);
                var jsonData = new { supplierGstin = TIN, returnPeriod = finperiod, data = data };
                File.WriteAllText(jsonfilepath, Newtonsoft.Json.JsonConvert.SerializeObject(jsonData, Newtonsoft.Json.Formatting.Indented));
                // The cleaned CSV is deleted only after the JSON is written, so it stays on disk
                // if an earlier step throws.
                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
            }
            catch (Exception)
            {
                // Any exception in this method, such as a missing file or a field that cannot be
                // converted, shows this message; failures in the cleaning method are not caught
                // here.
                MessageBox.Show("EITHER DATA NOT FOUND OR WRONG VALUE IS PRESENT", "ERROR - HSN" + hsntype, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
