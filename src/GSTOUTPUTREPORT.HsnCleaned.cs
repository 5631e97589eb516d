/*
 * Reads the HSN summary CSV in the getpath folder, turns each data row into a dynamic record keyed
 * gstin, fp, hsn_sc and so on, writes those records to HSN_Cleaned.csv with every field quoted,
 * then calls GENERATEJSONHSN. The hsnfrmt value decides whether description and unit come from the
 * file or get fixed defaults. getpath, TIN, finperiod and hsnfrmt must be set before this runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Globalization;
using CrystalDecisions.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using System.Web;
using OpenQA.Selenium;
using CsvHelper;
using System.Management;
using OpenQA.Selenium.Interactions;
using CsvHelper.Configuration;
using System.Runtime.CompilerServices;
using System.Dynamic;

namespace POS
{
    public partial class GSTOUTPUTREPORT : Form
    {
        private void GENERATEHSNTOCLEANEDHSN()
        {
            // getpath is joined to the file names with no separator, so it must already end with
            // one.
            var FILEPATH = getpath + "HSN.csv";
            var WRITEPATH = getpath + "HSN_Cleaned.csv";

            var records = new List<dynamic>();

            using (var reader = new StreamReader(FILEPATH))
            using (var csv = new CsvReader(reader, CultureInfo.InvariantCulture, false))
            {
                // Read then ReadHeader takes the first row as the header, which lets GetField look
                // columns up by name; a missing column name throws.
                csv.Read();
                csv.ReadHeader();

                if (hsnfrmt == "1")
                {
                    while (csv.Read())
                    {
                        dynamic record = new ExpandoObject();
                        record.gstin = TIN;
                        record.fp = finperiod;
                        record.hsn_sc = csv.GetField("HSN Code");
                        record.txval = csv.GetField("Taxable Value");
                        record.iamt = csv.GetField("IGST");
                        record.camt = csv.GetField("CGST");
                        record.samt = csv.GetField("SGST/UT");
                        record.csamt = csv.GetField("Cess");
                        record.desc = csv.GetField("Description");
                        // Keeps the UQC text before its last hyphen, so "A-B-C" becomes "A-B"; a
                        // value with no hyphen becomes "PCS".
                        record.uqc = (csv.GetField("UQC").Contains("-") == true) ? csv.GetField("UQC").Substring(0, csv.GetField("UQC").LastIndexOf("-")) : "PCS";
                        record.qty = csv.GetField("Total Qty");
                        record.rt = csv.GetField("Rate");

                        records.Add(record);
                    }
                }
                else
                {
                    while (csv.Read())
                    {
                        dynamic record = new ExpandoObject();
                        record.gstin = TIN;
                        record.fp = finperiod;
                        record.hsn_sc = csv.GetField("HSN Code");
                        record.txval = csv.GetField("Taxable Value");
                        record.iamt = csv.GetField("IGST");
                        record.camt = csv.GetField("CGST");
                        record.samt = csv.GetField("SGST/UT");
                        record.csamt = csv.GetField("Cess");
                        // In any format other than "1", the Description and UQC columns are never
                        // read; an empty description and "PCS" are used instead.
                        record.desc = "";
                        record.uqc = "PCS";
                        record.qty = csv.GetField("Total Qty");
                        record.rt = csv.GetField("Rate");

                        records.Add(record);
                    }
                }
            }

            var config = new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture)
            {
                ShouldQuote = args => true // Quote all fields
            };
            using (var writer = new StreamWriter(WRITEPATH))
            using (var csvWriter = new CsvHelper.CsvWriter(writer, config))
            {
                // For dynamic records, the header comes from the first record's property names, in
                // the order they were assigned above.
                csvWriter.WriteRecords(records);
            }
            // Runs only after both writers are disposed, so HSN_Cleaned.csv is flushed and closed
            // before the next step.
            GENERATEJSONHSN();
        }
    }
}
