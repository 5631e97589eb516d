/*
 * Turns the B2B.csv export into B2B_Cleaned.csv, then calls GENERATEJSONB2B. Each data row becomes
 * a dynamic record that carries the form's TIN and finperiod, an invoice-type code mapped from its
 * text, a place of supply taken from the recipient GSTIN prefix, and an item number counted per
 * recipient and invoice. All records are held in memory and written only after the input is fully
 * read, so the input file is closed before the output is created. Both paths are plain
 * concatenations onto getpath, so getpath needs its trailing separator.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.SqlServer.Management.Smo;
using System.Configuration.Install;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using Newtonsoft.Json;
using CsvHelper;
using CsvHelper.Configuration;
using System.Globalization;
using ExcelDataReader;
using System.Reflection;


namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {
        void GENERATEB2BTOCLEANEDB2B()
        {

            string csvB2B = getpath + @"B2B.csv";
            string csvB2BCleaned = getpath + @"B2B_Cleaned.csv";
            List<dynamic> records = new List<dynamic>();

            // Read the B2B.csv file and process the records
            using (var reader = new StreamReader(csvB2B))
            using (var csv = new CsvReader(reader, CultureInfo.InvariantCulture))
            {
                // Takes the first row as the header, so GetField can look up columns by name
                // inside the loop.
                csv.Read();
                csv.ReadHeader();

                // Counts the rows seen for each GSTIN|invoice key. It lives across the whole loop,
                // so later rows of the same invoice continue the count.
                var invoiceCounts = new Dictionary<string, int>();
                while (csv.Read())
                {
                    dynamic record = new System.Dynamic.ExpandoObject();
                    record.gstin = TIN;
                    record.fp = finperiod;

                    // Trims and lowercases the text so that a value such as " Regular " still
                    // matches the comparisons below.
                    var invtype = csv.GetField("Invoice Type")?.Trim()?.ToLower();
                    string inv_typ;
                    if (invtype == "regular")
                    {
                        inv_typ = "R";
                    }
                    else if (invtype == "sez supplies with payment")
                    {
                        inv_typ = "SEWP";
                    }
                    else if (invtype == "sez supplies without payment")
                    {
                        inv_typ = "SEWOP";
                    }
                    else if (invtype == "deemed export")
                    {
                        inv_typ = "DE";
                    }
                    else if (invtype == "export with payment")
                    {
                        inv_typ = "EXPWP";
                    }
                    else if (invtype == "export without payment")
                    {
                        inv_typ = "EXPWOP";
                    }
                    else
                    {
                        // Handle the case where "Invoice Type" does not match any of the predefined types
                        inv_typ = "R";
                    }

                    var ctin = csv.GetField("GSTIN/UIN of Recipient");
                    var inum = csv.GetField("Invoice No");
                    // Joins recipient GSTIN and invoice number with a pipe, so the same invoice
                    // number sent to two recipients is counted separately.
                    var key = ctin + "|" + inum;
                    if (!invoiceCounts.ContainsKey(key))
                    {
                        invoiceCounts[key] = 1;
                    }
                    else
                    {
                        invoiceCounts[key]++;
                    }

                    #region fields

                    record.ctin = ctin;
                    record.inum = csv.GetField("Invoice No");
                    // Removes spaces anywhere in the date, not only at the ends.
                    record.idt = csv.GetField("Invoice Date").Replace(" ", "");
                    record.val = csv.GetField("Invoice Value");
                    // The first two characters of the GSTIN become the place of supply, so
                    // "27ABCDE1234F1Z5" gives "27". A null GSTIN, or one shorter than two
                    // characters, gives "".
                    record.pos = (record.ctin != null && record.ctin.Length >= 2) ? record.ctin.Substring(0, 2) : "";
                    record.rchrg = csv.GetField("Reverse Charge");
                    record.inv_typ = inv_typ;
                    // For example, three rows for one recipient with invoice INV7 get item_num 1,
                    // 2 and 3, while a different invoice starts again at 1.
                    record.item_num = invoiceCounts[key];
                    record.txval = csv.GetField("Taxable Value");
                    record.rt = csv.GetField("Rate");
                    record.iamt = csv.GetField("IGST");
                    record.camt = csv.GetField("CGST");
                    record.samt = csv.GetField("SGST");
                    record.csamt = csv.GetField("Cess");

                    #endregion

                    records.Add(record);
                }
            }

            // Write the records to B2B_Cleaned.csv
            var config = new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                ShouldQuote = args => true
            };

            // The config quotes every field, and StreamWriter overwrites any existing cleaned
            // file. The columns follow the order the properties were assigned above, starting with
            // gstin and fp.
            using (var writer = new StreamWriter(csvB2BCleaned))
            using (var csv = new CsvWriter(writer, config))
            {
                csv.WriteRecords(records);
            }

            // Runs after the writer block has closed, so the cleaned file is already flushed and
            // closed when JSON generation starts.
            GENERATEJSONB2B();
        }

    }
}
