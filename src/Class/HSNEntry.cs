namespace POS.Class
{
    /// <summary>
    /// A row of the cleaned HSN summary CSV (GSTOUTPUTREPORT.HsnJson.cs), read by CsvHelper.
    /// </summary>
    public class HSNEntry
    {
        public string hsn_sc { get; set; }
        public string desc { get; set; }
        public string uqc { get; set; }
        public double qty { get; set; }
        public double txval { get; set; }
        public double rt { get; set; }
        public double iamt { get; set; }
        public double camt { get; set; }
        public double samt { get; set; }
        public double csamt { get; set; }
    }
}
