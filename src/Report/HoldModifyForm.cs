/*
 * Builds and shows a Crystal Reports view of AUTO_SAVEITEM rows and their matching
 * AUTO_MODIFYSAVEITEM rows for one POS code, firm, session and date range. A caller creates the
 * form, then passes the filters through DPData, which stores them in fields. The Load handler
 * reads those fields, looks up an optional report header and a credit line, picks SQL by hold
 * type, and fills two tables. The first table feeds the main report and the second feeds its first
 * subreport; nothing is shown when the first table is empty. The report document is closed and
 * disposed when the form closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace POS.Report
{
    public partial class HoldModifyForm : Form
    {
        /// <summary>
        /// Sets up the connection before the designer controls exist, so that Load can query as
        /// soon as the form is shown. The filter fields stay null until DPData is called, so DPData
        /// must run before the form is shown.
        /// </summary>
        public HoldModifyForm()
        {
            // Called before the connection string is read, so that dlac.SqlCon is populated when
            // the next line reads it.
            dlac.CreateConnection();

            // Field initializers run before the constructor body, so this replaces the empty
            // SqlConnection from the field declaration. Every adapter in Load shares this one
            // connection object.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            // Creates crystalReportViewer1, which the FormClosed handler below dereferences;
            // subscribing after this call keeps that reference valid.
            InitializeComponent();
            // Releases the report engine's hold on the loaded report when the window closes. When
            // Load found no rows, or failed, ReportSource was never set, so the as-cast gives null
            // and nothing is disposed.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }

        /// <summary>
        /// Placeholder with no connection string; the constructor overwrites it before any query
        /// runs.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Instance created by its field initializer, so it already exists when the constructor
        /// calls CreateConnection on it.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Reused for all three lookups in Load, being replaced by a new adapter before each query.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Adapter for the main report query held in ho.
        /// </summary>
        SqlDataAdapter daHOLD;
        /// <summary>
        /// Adapter for the subreport query held in hmo.
        /// </summary>
        SqlDataAdapter daHOLDMODIFY;
        /// <summary>
        /// Rows from the main query; its row count decides whether a report is shown at all.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Replaced by a new DataSet before each lookup, so a table name read after a Fill always
        /// refers to that lookup's result.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Holds a single unnamed table from the hmo query, read as Tables[0] for the subreport.
        /// </summary>
        DataSet dsHOLDMODIFY;

        /// <summary>
        /// Filter values come from DPData; Header, active, rphead and sno are computed in Load and
        /// passed on to the report.
        /// </summary>
        string fdate, poscode, todate, Header, holdtype, active, rphead, session, firm, sno;
        /// <summary>
        /// Copies the filter values into fields for Load to use, trimming the text of both combo
        /// boxes. The date strings are passed to SQL Server unchanged and are converted there with
        /// style 103, so they are expected in day/month/year form. A null combo box makes this
        /// method throw, because its Text is read immediately.
        /// </summary>
        public void DPData(string date, string tdate, ComboBox pcode, ComboBox cmbHoldType,string ssn, string fm)
        {
            fdate = date;
            todate = tdate;
            poscode = pcode.Text.Trim();
            holdtype = cmbHoldType.Text.Trim();
            session = ssn;
            firm = fm;
        }
       
        /// <summary>
        /// Runs once, when the form is first shown. It performs five queries in a fixed order: the
        /// attribute flag, the header when that flag is set, the credit line, the main rows, and
        /// the subreport rows. It then builds the report only when main rows exist. Any SQL or
        /// other error ends the method at that point and shows the message in a box, which leaves
        /// the viewer empty.
        /// </summary>
        private void HoldModifyForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Checks whether the Hold Modified Report attribute is enabled for this POS code
                // and firm. Only the first matching row is read.
                string q = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes=@Attributes and Firm=@Firm";

                da = new SqlDataAdapter(q, con);

                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Hold Modified Report");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();

                // SqlDataAdapter.Fill opens the connection itself when it is closed and returns it
                // to that state afterwards, so no explicit Open is needed before any of these
                // queries.
                da.Fill(ds, "APOS_ARAttributes");

                // A missing attribute row is treated the same as a disabled one.
                if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                {
                    // Only the exact text True enables the header below. A DBNull value becomes an
                    // empty string here and therefore counts as disabled.
                    active =  ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // A disabled attribute, or a missing header row, both leave rphead empty, so the
                // report always receives a string for RPHEAD.
                if(active=="True")
                {
                    string qq = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";

                    da = new SqlDataAdapter(qq, con);

                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    ds = new DataSet();

                    da.Fill(ds, "APOS_AllHeader");

                    if (ds.Tables["APOS_AllHeader"].Rows.Count > 0)
                    {
                        rphead = ds.Tables["APOS_AllHeader"].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rphead ="";
                    }
                }
                else
                {
                    rphead = "";
                }

                // Reads the office phone number of the first Admin row in PCS_INFO to build the
                // SNO footer text. No parameters are used, because the filter is a fixed literal.
                string _snocode = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(_snocode, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // An empty or DBNull phone value gives an empty footer. Otherwise the phone
                    // number is appended to a fixed credit prefix, so a phone value of 12345 gives
                    // the prefix followed by 12345.
                    sno = String.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by Example Soft-" + ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    // With no Admin row at all, the footer falls back to the same prefix followed
                    // by ten zeros, rather than being left empty.
                    sno = "Developed by Example Soft-0000000000";
                }


                // Title passed to the report. Its dates are the raw strings from DPData, so they
                // appear in the exact form the caller typed them.
                Header = "Hold Modified Report from " + fdate + " to " + todate;
                
                string ho="";
                string hmo="";

                // The hold type code C, P or D adds a HoldStatus filter to both queries. Any other
                // value, including an empty combo box, takes the last branch, which has no status
                // filter and so covers every status. A null holdtype makes this Equals call throw,
                // and the general catch below reports it.
                if (holdtype.Equals("C"))
                {
                    // Main query for C: the inner join keeps only hold lines that have at least
                    // one matching modify row on Hold_No, POS_Code, Session and Firm. The join
                    // repeats a hold line once for each matching modify row, and grouping on every
                    // selected column folds those copies back into one. The ORDER BY sorts Hold_No
                    // naturally: the text before the first digit, then the digits as an INT. For
                    // example, H2 sorts before H10. This ordering expects each Hold_No to contain
                    // a digit, with the digits from that point on converting to INT.
                    ho = "SELECT  AUTO_SAVEITEM.Hold_No, AUTO_SAVEITEM.Item_Code, AUTO_SAVEITEM.Item_Description, AUTO_SAVEITEM.Quantity, AUTO_SAVEITEM.SubTotal, AUTO_SAVEITEM.Discount_Percentage, AUTO_SAVEITEM.Rate, AUTO_SAVEITEM.VAT_Percentage, AUTO_SAVEITEM.Discount, AUTO_SAVEITEM.Item_Rate, AUTO_SAVEITEM.VAT, AUTO_SAVEITEM.Taxable_Amt, AUTO_SAVEITEM.NonTax_Amt, AUTO_SAVEITEM.NetAmount, AUTO_SAVEITEM.POS_Code, AUTO_SAVEITEM.Tax_Code, AUTO_SAVEITEM.VT, AUTO_SAVEITEM.VT_Value, AUTO_SAVEITEM.ST, AUTO_SAVEITEM.ST_Value, AUTO_SAVEITEM.MRP, AUTO_SAVEITEM.CessPer, AUTO_SAVEITEM.CessAmt, AUTO_SAVEITEM.BWeightType, AUTO_SAVEITEM.Date, AUTO_SAVEITEM.Time, AUTO_SAVEITEM.HoldStatus, AUTO_SAVEITEM.HoldBillNo, AUTO_SAVEITEM.HoldBillDate, AUTO_SAVEITEM.HoldBillTime, AUTO_SAVEITEM.HoldStatus FROM AUTO_SAVEITEM INNER JOIN AUTO_MODIFYSAVEITEM ON AUTO_SAVEITEM.Hold_No = AUTO_MODIFYSAVEITEM.Hold_No and AUTO_SAVEITEM.POS_Code = AUTO_MODIFYSAVEITEM.POS_Code and AUTO_SAVEITEM.Session = AUTO_MODIFYSAVEITEM.Session and AUTO_SAVEITEM.Firm = AUTO_MODIFYSAVEITEM.Firm where AUTO_SAVEITEM.POS_Code=@POS_Code and AUTO_SAVEITEM.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and AUTO_SAVEITEM.HoldStatus='C' and AUTO_SAVEITEM.Session=@Session and AUTO_SAVEITEM.Firm=@Firm  group by AUTO_SAVEITEM.Hold_No, AUTO_SAVEITEM.Item_Code, AUTO_SAVEITEM.Item_Description, AUTO_SAVEITEM.Quantity, AUTO_SAVEITEM.SubTotal, AUTO_SAVEITEM.Discount_Percentage, AUTO_SAVEITEM.Rate, AUTO_SAVEITEM.VAT_Percentage, AUTO_SAVEITEM.Discount, AUTO_SAVEITEM.Item_Rate, AUTO_SAVEITEM.VAT, AUTO_SAVEITEM.Taxable_Amt, AUTO_SAVEITEM.NonTax_Amt, AUTO_SAVEITEM.NetAmount, AUTO_SAVEITEM.POS_Code, AUTO_SAVEITEM.Tax_Code, AUTO_SAVEITEM.VT, AUTO_SAVEITEM.VT_Value, AUTO_SAVEITEM.ST, AUTO_SAVEITEM.ST_Value, AUTO_SAVEITEM.MRP, AUTO_SAVEITEM.CessPer, AUTO_SAVEITEM.CessAmt, AUTO_SAVEITEM.BWeightType, AUTO_SAVEITEM.Date, AUTO_SAVEITEM.Time, AUTO_SAVEITEM.HoldStatus, AUTO_SAVEITEM.HoldBillNo, AUTO_SAVEITEM.HoldBillDate, AUTO_SAVEITEM.HoldBillTime, AUTO_SAVEITEM.HoldStatus order by LEFT(AUTO_SAVEITEM.Hold_No,PATINDEX('%[0-9]%',AUTO_SAVEITEM.Hold_No)-1), CONVERT(INT,SUBSTRING(AUTO_SAVEITEM.Hold_No,PATINDEX('%[0-9]%',AUTO_SAVEITEM.Hold_No),LEN(AUTO_SAVEITEM.Hold_No)))";

                    // Subreport query for C: the modify rows, renamed with an HM prefix so their
                    // columns stay distinct from the main report's fields. They are joined to hold
                    // lines under the same POS code, date, status, session and firm filters as the
                    // main query. A hold with three lines and two modify rows joins to six rows,
                    // and grouping on the modify columns reduces that to two. Rows are sorted by
                    // HoldVoucher_No with the same prefix-then-number ordering used for Hold_No.
                    hmo = "select AUTO_MODIFYSAVEITEM.Item_Code AS HMICODE, AUTO_MODIFYSAVEITEM.Item_Description AS HMIDESC, AUTO_MODIFYSAVEITEM.Quantity AS HMQTY, AUTO_MODIFYSAVEITEM.SubTotal AS HMSTOTAL, AUTO_MODIFYSAVEITEM.Discount_Percentage AS HMDISCPERC, AUTO_MODIFYSAVEITEM.Rate AS HMRATE, AUTO_MODIFYSAVEITEM.VAT_Percentage AS HMVATPERC, AUTO_MODIFYSAVEITEM.Discount AS HMDISC, AUTO_MODIFYSAVEITEM.VAT AS HMVAT, AUTO_MODIFYSAVEITEM.Taxable_Amt AS HMTAXAMT, AUTO_MODIFYSAVEITEM.NonTax_Amt AS HMNONTAXAMT, AUTO_MODIFYSAVEITEM.NetAmount AS HMNETAMT, AUTO_MODIFYSAVEITEM.POS_Code AS HMPOSCODE, AUTO_MODIFYSAVEITEM.Tax_Code AS HMTAXCODE, AUTO_MODIFYSAVEITEM.MRP AS HMMRP, AUTO_MODIFYSAVEITEM.Item_Rate AS HMIRATE, AUTO_MODIFYSAVEITEM.VT AS HMVT, AUTO_MODIFYSAVEITEM.VT_Value AS HMVTVAL, AUTO_MODIFYSAVEITEM.ST AS HMST, AUTO_MODIFYSAVEITEM.ST_Value AS HMSTVAL, AUTO_MODIFYSAVEITEM.CessPer AS HMCESSPER, AUTO_MODIFYSAVEITEM.CessAmt AS HMCESSAMT,AUTO_MODIFYSAVEITEM.BWeightType as HMWEIGHTTYPE,AUTO_MODIFYSAVEITEM.Date as HMDATE,AUTO_MODIFYSAVEITEM.Time as HMTIME,AUTO_MODIFYSAVEITEM.HoldDate as HMHOLDDATE,AUTO_MODIFYSAVEITEM.HoldTime as HMHOLDTIME,AUTO_MODIFYSAVEITEM.Hold_No, AUTO_MODIFYSAVEITEM.HoldVoucher_No FROM AUTO_SAVEITEM INNER JOIN AUTO_MODIFYSAVEITEM ON AUTO_SAVEITEM.Hold_No = AUTO_MODIFYSAVEITEM.Hold_No and AUTO_SAVEITEM.POS_Code = AUTO_MODIFYSAVEITEM.POS_Code and AUTO_SAVEITEM.Session = AUTO_MODIFYSAVEITEM.Session and AUTO_SAVEITEM.Firm = AUTO_MODIFYSAVEITEM.Firm where AUTO_SAVEITEM.POS_Code=@POS_Code and AUTO_SAVEITEM.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and AUTO_SAVEITEM.HoldStatus='C' and  AUTO_SAVEITEM.Session=@Session and AUTO_SAVEITEM.Firm=@Firm group by AUTO_MODIFYSAVEITEM.Item_Code, AUTO_MODIFYSAVEITEM.Item_Description, AUTO_MODIFYSAVEITEM.Quantity, AUTO_MODIFYSAVEITEM.SubTotal, AUTO_MODIFYSAVEITEM.Discount_Percentage, AUTO_MODIFYSAVEITEM.Rate, AUTO_MODIFYSAVEITEM.VAT_Percentage, AUTO_MODIFYSAVEITEM.Discount, AUTO_MODIFYSAVEITEM.VAT, AUTO_MODIFYSAVEITEM.Taxable_Amt, AUTO_MODIFYSAVEITEM.NonTax_Amt, AUTO_MODIFYSAVEITEM.NetAmount, AUTO_MODIFYSAVEITEM.POS_Code, AUTO_MODIFYSAVEITEM.Tax_Code, AUTO_MODIFYSAVEITEM.MRP, AUTO_MODIFYSAVEITEM.Item_Rate, AUTO_MODIFYSAVEITEM.VT, AUTO_MODIFYSAVEITEM.VT_Value, AUTO_MODIFYSAVEITEM.ST, AUTO_MODIFYSAVEITEM.ST_Value, AUTO_MODIFYSAVEITEM.CessPer, AUTO_MODIFYSAVEITEM.CessAmt, AUTO_MODIFYSAVEITEM.BWeightType, AUTO_MODIFYSAVEITEM.Date, AUTO_MODIFYSAVEITEM.Time, AUTO_MODIFYSAVEITEM.HoldDate, AUTO_MODIFYSAVEITEM.HoldTime, AUTO_MODIFYSAVEITEM.Hold_No, AUTO_MODIFYSAVEITEM.HoldVoucher_No order by LEFT(AUTO_MODIFYSAVEITEM.HoldVoucher_No,PATINDEX('%[0-9]%',AUTO_MODIFYSAVEITEM.HoldVoucher_No)-1), CONVERT(INT,SUBSTRING(AUTO_MODIFYSAVEITEM.HoldVoucher_No,PATINDEX('%[0-9]%',AUTO_MODIFYSAVEITEM.HoldVoucher_No),LEN(AUTO_MODIFYSAVEITEM.HoldVoucher_No)))";

                }
                else if (holdtype.Equals("P"))
                {
                    // Main query for P reads AUTO_SAVEITEM alone, with no join. Hold lines with
                    // status P therefore appear whether or not they were modified. The grouping
                    // still removes rows that are exact duplicates across all selected columns.
                    ho = "SELECT  AUTO_SAVEITEM.Hold_No, AUTO_SAVEITEM.Item_Code, AUTO_SAVEITEM.Item_Description, AUTO_SAVEITEM.Quantity, AUTO_SAVEITEM.SubTotal, AUTO_SAVEITEM.Discount_Percentage, AUTO_SAVEITEM.Rate, AUTO_SAVEITEM.VAT_Percentage, AUTO_SAVEITEM.Discount, AUTO_SAVEITEM.Item_Rate, AUTO_SAVEITEM.VAT, AUTO_SAVEITEM.Taxable_Amt, AUTO_SAVEITEM.NonTax_Amt, AUTO_SAVEITEM.NetAmount, AUTO_SAVEITEM.POS_Code, AUTO_SAVEITEM.Tax_Code, AUTO_SAVEITEM.VT, AUTO_SAVEITEM.VT_Value, AUTO_SAVEITEM.ST, AUTO_SAVEITEM.ST_Value, AUTO_SAVEITEM.MRP, AUTO_SAVEITEM.CessPer, AUTO_SAVEITEM.CessAmt, AUTO_SAVEITEM.BWeightType, AUTO_SAVEITEM.Date, AUTO_SAVEITEM.Time, AUTO_SAVEITEM.HoldStatus, AUTO_SAVEITEM.HoldBillNo, AUTO_SAVEITEM.HoldBillDate, AUTO_SAVEITEM.HoldBillTime, AUTO_SAVEITEM.HoldStatus FROM AUTO_SAVEITEM where AUTO_SAVEITEM.POS_Code=@POS_Code and AUTO_SAVEITEM.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and AUTO_SAVEITEM.HoldStatus='P' and AUTO_SAVEITEM.Session=@Session and AUTO_SAVEITEM.Firm=@Firm  group by AUTO_SAVEITEM.Hold_No, AUTO_SAVEITEM.Item_Code, AUTO_SAVEITEM.Item_Description, AUTO_SAVEITEM.Quantity, AUTO_SAVEITEM.SubTotal, AUTO_SAVEITEM.Discount_Percentage, AUTO_SAVEITEM.Rate, AUTO_SAVEITEM.VAT_Percentage, AUTO_SAVEITEM.Discount, AUTO_SAVEITEM.Item_Rate, AUTO_SAVEITEM.VAT, AUTO_SAVEITEM.Taxable_Amt, AUTO_SAVEITEM.NonTax_Amt, AUTO_SAVEITEM.NetAmount, AUTO_SAVEITEM.POS_Code, AUTO_SAVEITEM.Tax_Code, AUTO_SAVEITEM.VT, AUTO_SAVEITEM.VT_Value, AUTO_SAVEITEM.ST, AUTO_SAVEITEM.ST_Value, AUTO_SAVEITEM.MRP, AUTO_SAVEITEM.CessPer, AUTO_SAVEITEM.CessAmt, AUTO_SAVEITEM.BWeightType, AUTO_SAVEITEM.Date, AUTO_SAVEITEM.Time, AUTO_SAVEITEM.HoldStatus, AUTO_SAVEITEM.HoldBillNo, AUTO_SAVEITEM.HoldBillDate, AUTO_SAVEITEM.HoldBillTime, AUTO_SAVEITEM.HoldStatus order by LEFT(AUTO_SAVEITEM.Hold_No,PATINDEX('%[0-9]%',AUTO_SAVEITEM.Hold_No)-1), CONVERT(INT,SUBSTRING(AUTO_SAVEITEM.Hold_No,PATINDEX('%[0-9]%',AUTO_SAVEITEM.Hold_No),LEN(AUTO_SAVEITEM.Hold_No)))";

                    // The same subreport query as the C branch, except that the hold lines are
                    // filtered on status P, so only modified holds contribute rows here.
                    hmo = "select AUTO_MODIFYSAVEITEM.Item_Code AS HMICODE, AUTO_MODIFYSAVEITEM.Item_Description AS HMIDESC, AUTO_MODIFYSAVEITEM.Quantity AS HMQTY, AUTO_MODIFYSAVEITEM.SubTotal AS HMSTOTAL, AUTO_MODIFYSAVEITEM.Discount_Percentage AS HMDISCPERC, AUTO_MODIFYSAVEITEM.Rate AS HMRATE, AUTO_MODIFYSAVEITEM.VAT_Percentage AS HMVATPERC, AUTO_MODIFYSAVEITEM.Discount AS HMDISC, AUTO_MODIFYSAVEITEM.VAT AS HMVAT, AUTO_MODIFYSAVEITEM.Taxable_Amt AS HMTAXAMT, AUTO_MODIFYSAVEITEM.NonTax_Amt AS HMNONTAXAMT, AUTO_MODIFYSAVEITEM.NetAmount AS HMNETAMT, AUTO_MODIFYSAVEITEM.POS_Code AS HMPOSCODE, AUTO_MODIFYSAVEITEM.Tax_Code AS HMTAXCODE, AUTO_MODIFYSAVEITEM.MRP AS HMMRP, AUTO_MODIFYSAVEITEM.Item_Rate AS HMIRATE, AUTO_MODIFYSAVEITEM.VT AS HMVT, AUTO_MODIFYSAVEITEM.VT_Value AS HMVTVAL, AUTO_MODIFYSAVEITEM.ST AS HMST, AUTO_MODIFYSAVEITEM.ST_Value AS HMSTVAL, AUTO_MODIFYSAVEITEM.CessPer AS HMCESSPER, AUTO_MODIFYSAVEITEM.CessAmt AS HMCESSAMT,AUTO_MODIFYSAVEITEM.BWeightType as HMWEIGHTTYPE,AUTO_MODIFYSAVEITEM.Date as HMDATE,AUTO_MODIFYSAVEITEM.Time as HMTIME,AUTO_MODIFYSAVEITEM.HoldDate as HMHOLDDATE,AUTO_MODIFYSAVEITEM.HoldTime as HMHOLDTIME,AUTO_MODIFYSAVEITEM.Hold_No, AUTO_MODIFYSAVEITEM.HoldVoucher_No FROM AUTO_SAVEITEM INNER JOIN AUTO_MODIFYSAVEITEM ON AUTO_SAVEITEM.Hold_No = AUTO_MODIFYSAVEITEM.Hold_No and AUTO_SAVEITEM.POS_Code = AUTO_MODIFYSAVEITEM.POS_Code and AUTO_SAVEITEM.Session = AUTO_MODIFYSAVEITEM.Session and AUTO_SAVEITEM.Firm = AUTO_MODIFYSAVEITEM.Firm where AUTO_SAVEITEM.POS_Code=@POS_Code and AUTO_SAVEITEM.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and AUTO_SAVEITEM.HoldStatus='P' and  AUTO_SAVEITEM.Session=@Session and AUTO_SAVEITEM.Firm=@Firm group by AUTO_MODIFYSAVEITEM.Item_Code, AUTO_MODIFYSAVEITEM.Item_Description, AUTO_MODIFYSAVEITEM.Quantity, AUTO_MODIFYSAVEITEM.SubTotal, AUTO_MODIFYSAVEITEM.Discount_Percentage, AUTO_MODIFYSAVEITEM.Rate, AUTO_MODIFYSAVEITEM.VAT_Percentage, AUTO_MODIFYSAVEITEM.Discount, AUTO_MODIFYSAVEITEM.VAT, AUTO_MODIFYSAVEITEM.Taxable_Amt, AUTO_MODIFYSAVEITEM.NonTax_Amt, AUTO_MODIFYSAVEITEM.NetAmount, AUTO_MODIFYSAVEITEM.POS_Code, AUTO_MODIFYSAVEITEM.Tax_Code, AUTO_MODIFYSAVEITEM.MRP, AUTO_MODIFYSAVEITEM.Item_Rate, AUTO_MODIFYSAVEITEM.VT, AUTO_MODIFYSAVEITEM.VT_Value, AUTO_MODIFYSAVEITEM.ST, AUTO_MODIFYSAVEITEM.ST_Value, AUTO_MODIFYSAVEITEM.CessPer, AUTO_MODIFYSAVEITEM.CessAmt, AUTO_MODIFYSAVEITEM.BWeightType, AUTO_MODIFYSAVEITEM.Date, AUTO_MODIFYSAVEITEM.Time, AUTO_MODIFYSAVEITEM.HoldDate, AUTO_MODIFYSAVEITEM.HoldTime, AUTO_MODIFYSAVEITEM.Hold_No, AUTO_MODIFYSAVEITEM.HoldVoucher_No order by LEFT(AUTO_MODIFYSAVEITEM.HoldVoucher_No,PATINDEX('%[0-9]%',AUTO_MODIFYSAVEITEM.HoldVoucher_No)-1), CONVERT(INT,SUBSTRING(AUTO_MODIFYSAVEITEM.HoldVoucher_No,PATINDEX('%[0-9]%',AUTO_MODIFYSAVEITEM.HoldVoucher_No),LEN(AUTO_MODIFYSAVEITEM.HoldVoucher_No)))";

                }
                else if (holdtype.Equals("D"))
                {
                    // Main query for D, built like the P query but filtered on status D, so it
                    // includes unmodified lines as well.
                    ho = "SELECT  AUTO_SAVEITEM.Hold_No, AUTO_SAVEITEM.Item_Code, AUTO_SAVEITEM.Item_Description, AUTO_SAVEITEM.Quantity, AUTO_SAVEITEM.SubTotal, AUTO_SAVEITEM.Discount_Percentage, AUTO_SAVEITEM.Rate, AUTO_SAVEITEM.VAT_Percentage, AUTO_SAVEITEM.Discount, AUTO_SAVEITEM.Item_Rate, AUTO_SAVEITEM.VAT, AUTO_SAVEITEM.Taxable_Amt, AUTO_SAVEITEM.NonTax_Amt, AUTO_SAVEITEM.NetAmount, AUTO_SAVEITEM.POS_Code, AUTO_SAVEITEM.Tax_Code, AUTO_SAVEITEM.VT, AUTO_SAVEITEM.VT_Value, AUTO_SAVEITEM.ST, AUTO_SAVEITEM.ST_Value, AUTO_SAVEITEM.MRP, AUTO_SAVEITEM.CessPer, AUTO_SAVEITEM.CessAmt, AUTO_SAVEITEM.BWeightType, AUTO_SAVEITEM.Date, AUTO_SAVEITEM.Time, AUTO_SAVEITEM.HoldStatus, AUTO_SAVEITEM.HoldBillNo, AUTO_SAVEITEM.HoldBillDate, AUTO_SAVEITEM.HoldBillTime, AUTO_SAVEITEM.HoldStatus FROM AUTO_SAVEITEM where AUTO_SAVEITEM.POS_Code=@POS_Code and AUTO_SAVEITEM.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and AUTO_SAVEITEM.HoldStatus='D' and AUTO_SAVEITEM.Session=@Session and AUTO_SAVEITEM.Firm=@Firm  group by AUTO_SAVEITEM.Hold_No, AUTO_SAVEITEM.Item_Code, AUTO_SAVEITEM.Item_Description, AUTO_SAVEITEM.Quantity, AUTO_SAVEITEM.SubTotal, AUTO_SAVEITEM.Discount_Percentage, AUTO_SAVEITEM.Rate, AUTO_SAVEITEM.VAT_Percentage, AUTO_SAVEITEM.Discount, AUTO_SAVEITEM.Item_Rate, AUTO_SAVEITEM.VAT, AUTO_SAVEITEM.Taxable_Amt, AUTO_SAVEITEM.NonTax_Amt, AUTO_SAVEITEM.NetAmount, AUTO_SAVEITEM.POS_Code, AUTO_SAVEITEM.Tax_Code, AUTO_SAVEITEM.VT, AUTO_SAVEITEM.VT_Value, AUTO_SAVEITEM.ST, AUTO_SAVEITEM.ST_Value, AUTO_SAVEITEM.MRP, AUTO_SAVEITEM.CessPer, AUTO_SAVEITEM.CessAmt, AUTO_SAVEITEM.BWeightType, AUTO_SAVEITEM.Date, AUTO_SAVEITEM.Time, AUTO_SAVEITEM.HoldStatus, AUTO_SAVEITEM.HoldBillNo, AUTO_SAVEITEM.HoldBillDate, AUTO_SAVEITEM.HoldBillTime, AUTO_SAVEITEM.HoldStatus order by LEFT(AUTO_SAVEITEM.Hold_No,PATINDEX('%[0-9]%',AUTO_SAVEITEM.Hold_No)-1), CONVERT(INT,SUBSTRING(AUTO_SAVEITEM.Hold_No,PATINDEX('%[0-9]%',AUTO_SAVEITEM.Hold_No),LEN(AUTO_SAVEITEM.Hold_No)))";

                    // Subreport query for D, identical to the other subreport queries apart from
                    // the status D filter.
                    hmo = "select AUTO_MODIFYSAVEITEM.Item_Code AS HMICODE, AUTO_MODIFYSAVEITEM.Item_Description AS HMIDESC, AUTO_MODIFYSAVEITEM.Quantity AS HMQTY, AUTO_MODIFYSAVEITEM.SubTotal AS HMSTOTAL, AUTO_MODIFYSAVEITEM.Discount_Percentage AS HMDISCPERC, AUTO_MODIFYSAVEITEM.Rate AS HMRATE, AUTO_MODIFYSAVEITEM.VAT_Percentage AS HMVATPERC, AUTO_MODIFYSAVEITEM.Discount AS HMDISC, AUTO_MODIFYSAVEITEM.VAT AS HMVAT, AUTO_MODIFYSAVEITEM.Taxable_Amt AS HMTAXAMT, AUTO_MODIFYSAVEITEM.NonTax_Amt AS HMNONTAXAMT, AUTO_MODIFYSAVEITEM.NetAmount AS HMNETAMT, AUTO_MODIFYSAVEITEM.POS_Code AS HMPOSCODE, AUTO_MODIFYSAVEITEM.Tax_Code AS HMTAXCODE, AUTO_MODIFYSAVEITEM.MRP AS HMMRP, AUTO_MODIFYSAVEITEM.Item_Rate AS HMIRATE, AUTO_MODIFYSAVEITEM.VT AS HMVT, AUTO_MODIFYSAVEITEM.VT_Value AS HMVTVAL, AUTO_MODIFYSAVEITEM.ST AS HMST, AUTO_MODIFYSAVEITEM.ST_Value AS HMSTVAL, AUTO_MODIFYSAVEITEM.CessPer AS HMCESSPER, AUTO_MODIFYSAVEITEM.CessAmt AS HMCESSAMT,AUTO_MODIFYSAVEITEM.BWeightType as HMWEIGHTTYPE,AUTO_MODIFYSAVEITEM.Date as HMDATE,AUTO_MODIFYSAVEITEM.Time as HMTIME,AUTO_MODIFYSAVEITEM.HoldDate as HMHOLDDATE,AUTO_MODIFYSAVEITEM.HoldTime as HMHOLDTIME,AUTO_MODIFYSAVEITEM.Hold_No, AUTO_MODIFYSAVEITEM.HoldVoucher_No FROM AUTO_SAVEITEM INNER JOIN AUTO_MODIFYSAVEITEM ON AUTO_SAVEITEM.Hold_No = AUTO_MODIFYSAVEITEM.Hold_No and AUTO_SAVEITEM.POS_Code = AUTO_MODIFYSAVEITEM.POS_Code and AUTO_SAVEITEM.Session = AUTO_MODIFYSAVEITEM.Session and AUTO_SAVEITEM.Firm = AUTO_MODIFYSAVEITEM.Firm where AUTO_SAVEITEM.POS_Code=@POS_Code and AUTO_SAVEITEM.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and AUTO_SAVEITEM.HoldStatus='D' and  AUTO_SAVEITEM.Session=@Session and AUTO_SAVEITEM.Firm=@Firm group by AUTO_MODIFYSAVEITEM.Item_Code, AUTO_MODIFYSAVEITEM.Item_Description, AUTO_MODIFYSAVEITEM.Quantity, AUTO_MODIFYSAVEITEM.SubTotal, AUTO_MODIFYSAVEITEM.Discount_Percentage, AUTO_MODIFYSAVEITEM.Rate, AUTO_MODIFYSAVEITEM.VAT_Percentage, AUTO_MODIFYSAVEITEM.Discount, AUTO_MODIFYSAVEITEM.VAT, AUTO_MODIFYSAVEITEM.Taxable_Amt, AUTO_MODIFYSAVEITEM.NonTax_Amt, AUTO_MODIFYSAVEITEM.NetAmount, AUTO_MODIFYSAVEITEM.POS_Code, AUTO_MODIFYSAVEITEM.Tax_Code, AUTO_MODIFYSAVEITEM.MRP, AUTO_MODIFYSAVEITEM.Item_Rate, AUTO_MODIFYSAVEITEM.VT, AUTO_MODIFYSAVEITEM.VT_Value, AUTO_MODIFYSAVEITEM.ST, AUTO_MODIFYSAVEITEM.ST_Value, AUTO_MODIFYSAVEITEM.CessPer, AUTO_MODIFYSAVEITEM.CessAmt, AUTO_MODIFYSAVEITEM.BWeightType, AUTO_MODIFYSAVEITEM.Date, AUTO_MODIFYSAVEITEM.Time, AUTO_MODIFYSAVEITEM.HoldDate, AUTO_MODIFYSAVEITEM.HoldTime, AUTO_MODIFYSAVEITEM.Hold_No, AUTO_MODIFYSAVEITEM.HoldVoucher_No order by LEFT(AUTO_MODIFYSAVEITEM.HoldVoucher_No,PATINDEX('%[0-9]%',AUTO_MODIFYSAVEITEM.HoldVoucher_No)-1), CONVERT(INT,SUBSTRING(AUTO_MODIFYSAVEITEM.HoldVoucher_No,PATINDEX('%[0-9]%',AUTO_MODIFYSAVEITEM.HoldVoucher_No),LEN(AUTO_MODIFYSAVEITEM.HoldVoucher_No)))";

                }
                else
                {
                    // Main query with no HoldStatus condition at all. Every hold line in the date
                    // range, session and firm is listed, and there is no join.
                    ho = "SELECT  AUTO_SAVEITEM.Hold_No, AUTO_SAVEITEM.Item_Code, AUTO_SAVEITEM.Item_Description, AUTO_SAVEITEM.Quantity, AUTO_SAVEITEM.SubTotal, AUTO_SAVEITEM.Discount_Percentage, AUTO_SAVEITEM.Rate, AUTO_SAVEITEM.VAT_Percentage, AUTO_SAVEITEM.Discount, AUTO_SAVEITEM.Item_Rate, AUTO_SAVEITEM.VAT, AUTO_SAVEITEM.Taxable_Amt, AUTO_SAVEITEM.NonTax_Amt, AUTO_SAVEITEM.NetAmount, AUTO_SAVEITEM.POS_Code, AUTO_SAVEITEM.Tax_Code, AUTO_SAVEITEM.VT, AUTO_SAVEITEM.VT_Value, AUTO_SAVEITEM.ST, AUTO_SAVEITEM.ST_Value, AUTO_SAVEITEM.MRP, AUTO_SAVEITEM.CessPer, AUTO_SAVEITEM.CessAmt, AUTO_SAVEITEM.BWeightType, AUTO_SAVEITEM.Date, AUTO_SAVEITEM.Time, AUTO_SAVEITEM.HoldStatus, AUTO_SAVEITEM.HoldBillNo, AUTO_SAVEITEM.HoldBillDate, AUTO_SAVEITEM.HoldBillTime, AUTO_SAVEITEM.HoldStatus FROM AUTO_SAVEITEM where AUTO_SAVEITEM.POS_Code=@POS_Code and AUTO_SAVEITEM.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and AUTO_SAVEITEM.Session=@Session and AUTO_SAVEITEM.Firm=@Firm  group by AUTO_SAVEITEM.Hold_No, AUTO_SAVEITEM.Item_Code, AUTO_SAVEITEM.Item_Description, AUTO_SAVEITEM.Quantity, AUTO_SAVEITEM.SubTotal, AUTO_SAVEITEM.Discount_Percentage, AUTO_SAVEITEM.Rate, AUTO_SAVEITEM.VAT_Percentage, AUTO_SAVEITEM.Discount, AUTO_SAVEITEM.Item_Rate, AUTO_SAVEITEM.VAT, AUTO_SAVEITEM.Taxable_Amt, AUTO_SAVEITEM.NonTax_Amt, AUTO_SAVEITEM.NetAmount, AUTO_SAVEITEM.POS_Code, AUTO_SAVEITEM.Tax_Code, AUTO_SAVEITEM.VT, AUTO_SAVEITEM.VT_Value, AUTO_SAVEITEM.ST, AUTO_SAVEITEM.ST_Value, AUTO_SAVEITEM.MRP, AUTO_SAVEITEM.CessPer, AUTO_SAVEITEM.CessAmt, AUTO_SAVEITEM.BWeightType, AUTO_SAVEITEM.Date, AUTO_SAVEITEM.Time, AUTO_SAVEITEM.HoldStatus, AUTO_SAVEITEM.HoldBillNo, AUTO_SAVEITEM.HoldBillDate, AUTO_SAVEITEM.HoldBillTime, AUTO_SAVEITEM.HoldStatus order by LEFT(AUTO_SAVEITEM.Hold_No,PATINDEX('%[0-9]%',AUTO_SAVEITEM.Hold_No)-1), CONVERT(INT,SUBSTRING(AUTO_SAVEITEM.Hold_No,PATINDEX('%[0-9]%',AUTO_SAVEITEM.Hold_No),LEN(AUTO_SAVEITEM.Hold_No)))";

                    // Subreport query with no status condition, returning the modify rows of every
                    // hold line that matches the remaining filters.
                    hmo = "select AUTO_MODIFYSAVEITEM.Item_Code AS HMICODE, AUTO_MODIFYSAVEITEM.Item_Description AS HMIDESC, AUTO_MODIFYSAVEITEM.Quantity AS HMQTY, AUTO_MODIFYSAVEITEM.SubTotal AS HMSTOTAL, AUTO_MODIFYSAVEITEM.Discount_Percentage AS HMDISCPERC, AUTO_MODIFYSAVEITEM.Rate AS HMRATE, AUTO_MODIFYSAVEITEM.VAT_Percentage AS HMVATPERC, AUTO_MODIFYSAVEITEM.Discount AS HMDISC, AUTO_MODIFYSAVEITEM.VAT AS HMVAT, AUTO_MODIFYSAVEITEM.Taxable_Amt AS HMTAXAMT, AUTO_MODIFYSAVEITEM.NonTax_Amt AS HMNONTAXAMT, AUTO_MODIFYSAVEITEM.NetAmount AS HMNETAMT, AUTO_MODIFYSAVEITEM.POS_Code AS HMPOSCODE, AUTO_MODIFYSAVEITEM.Tax_Code AS HMTAXCODE, AUTO_MODIFYSAVEITEM.MRP AS HMMRP, AUTO_MODIFYSAVEITEM.Item_Rate AS HMIRATE, AUTO_MODIFYSAVEITEM.VT AS HMVT, AUTO_MODIFYSAVEITEM.VT_Value AS HMVTVAL, AUTO_MODIFYSAVEITEM.ST AS HMST, AUTO_MODIFYSAVEITEM.ST_Value AS HMSTVAL, AUTO_MODIFYSAVEITEM.CessPer AS HMCESSPER, AUTO_MODIFYSAVEITEM.CessAmt AS HMCESSAMT,AUTO_MODIFYSAVEITEM.BWeightType as HMWEIGHTTYPE,AUTO_MODIFYSAVEITEM.Date as HMDATE,AUTO_MODIFYSAVEITEM.Time as HMTIME,AUTO_MODIFYSAVEITEM.HoldDate as HMHOLDDATE,AUTO_MODIFYSAVEITEM.HoldTime as HMHOLDTIME,AUTO_MODIFYSAVEITEM.Hold_No, AUTO_MODIFYSAVEITEM.HoldVoucher_No FROM AUTO_SAVEITEM INNER JOIN AUTO_MODIFYSAVEITEM ON AUTO_SAVEITEM.Hold_No = AUTO_MODIFYSAVEITEM.Hold_No and AUTO_SAVEITEM.POS_Code = AUTO_MODIFYSAVEITEM.POS_Code and AUTO_SAVEITEM.Session = AUTO_MODIFYSAVEITEM.Session and AUTO_SAVEITEM.Firm = AUTO_MODIFYSAVEITEM.Firm where AUTO_SAVEITEM.POS_Code=@POS_Code and AUTO_SAVEITEM.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and  AUTO_SAVEITEM.Session=@Session and AUTO_SAVEITEM.Firm=@Firm group by AUTO_MODIFYSAVEITEM.Item_Code, AUTO_MODIFYSAVEITEM.Item_Description, AUTO_MODIFYSAVEITEM.Quantity, AUTO_MODIFYSAVEITEM.SubTotal, AUTO_MODIFYSAVEITEM.Discount_Percentage, AUTO_MODIFYSAVEITEM.Rate, AUTO_MODIFYSAVEITEM.VAT_Percentage, AUTO_MODIFYSAVEITEM.Discount, AUTO_MODIFYSAVEITEM.VAT, AUTO_MODIFYSAVEITEM.Taxable_Amt, AUTO_MODIFYSAVEITEM.NonTax_Amt, AUTO_MODIFYSAVEITEM.NetAmount, AUTO_MODIFYSAVEITEM.POS_Code, AUTO_MODIFYSAVEITEM.Tax_Code, AUTO_MODIFYSAVEITEM.MRP, AUTO_MODIFYSAVEITEM.Item_Rate, AUTO_MODIFYSAVEITEM.VT, AUTO_MODIFYSAVEITEM.VT_Value, AUTO_MODIFYSAVEITEM.ST, AUTO_MODIFYSAVEITEM.ST_Value, AUTO_MODIFYSAVEITEM.CessPer, AUTO_MODIFYSAVEITEM.CessAmt, AUTO_MODIFYSAVEITEM.BWeightType, AUTO_MODIFYSAVEITEM.Date, AUTO_MODIFYSAVEITEM.Time, AUTO_MODIFYSAVEITEM.HoldDate, AUTO_MODIFYSAVEITEM.HoldTime, AUTO_MODIFYSAVEITEM.Hold_No, AUTO_MODIFYSAVEITEM.HoldVoucher_No order by LEFT(AUTO_MODIFYSAVEITEM.HoldVoucher_No,PATINDEX('%[0-9]%',AUTO_MODIFYSAVEITEM.HoldVoucher_No)-1), CONVERT(INT,SUBSTRING(AUTO_MODIFYSAVEITEM.HoldVoucher_No,PATINDEX('%[0-9]%',AUTO_MODIFYSAVEITEM.HoldVoucher_No),LEN(AUTO_MODIFYSAVEITEM.HoldVoucher_No)))";

                }

                // Both of these adapters take the same five parameters. The two date strings are
                // converted on the server with style 103, day/month/year, so a value in any other
                // form either fails the conversion or matches different days.
                daHOLD = new SqlDataAdapter(ho, con);
                // The null-coalescing operator sends an empty string instead of a null value. An
                // empty POS code then simply matches no rows.
                daHOLD.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                daHOLD.SelectCommand.Parameters.AddWithValue("@FromDate", fdate ?? "");
                daHOLD.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                daHOLD.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                daHOLD.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                // Fills a bare DataTable, so the report below receives the columns exactly as they
                // are named in ho.
                daHOLD.Fill(dt);

                daHOLDMODIFY = new SqlDataAdapter(hmo, con);
                daHOLDMODIFY.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                daHOLDMODIFY.SelectCommand.Parameters.AddWithValue("@FromDate", fdate ?? "");
                daHOLDMODIFY.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                daHOLDMODIFY.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                daHOLDMODIFY.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsHOLDMODIFY = new DataSet();
                // Fill on a DataSet with no table name creates a table named Table, which is read
                // below by index.
                daHOLDMODIFY.Fill(dsHOLDMODIFY);

                // With no main rows, the report is never loaded and the viewer stays empty. No
                // message is shown, and the subreport rows fetched above go unused.
                if (dt.Rows.Count > 0)
                {
                    ReportDocument cryRpt = new ReportDocument();

                    // Loads the report layout from a fixed path on the local disk. A missing file
                    // raises an exception, which the general catch shows in a message box.
                    cryRpt.Load("C:\\JALNOREX\\HoldModifyReport.rpt");

                    // The report must contain at least one subreport. The first subreport receives
                    // the modify rows, and their HM-prefixed names must match its field names.
                    cryRpt.Subreports[0].SetDataSource(dsHOLDMODIFY.Tables[0]);

                    // The main report is bound to the hold lines, whose column names must match
                    // the fields defined in the report file.
                    cryRpt.SetDataSource(dt);

                    // These four parameter names must exist in the report file. Each receives a
                    // string, and an empty string where no header or credit text applies.
                    cryRpt.SetParameterValue("Header", Header);

                    cryRpt.SetParameterValue("RPHEAD", rphead);

                    cryRpt.SetParameterValue("FIRM", firm);

                    cryRpt.SetParameterValue("SNO", sno);
                    

                    // Assigning the source displays the report. It also gives the FormClosed
                    // handler the document it later closes and disposes.
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException exx)
            {
                // SQL failures such as a bad date string, a failed connection or an INT conversion
                // error in the ORDER BY are shown as plain messages. The form remains open without
                // a report.
                MessageBox.Show(exx.Message);
            }

            catch (Exception ex)
            {
                // Any other failure is shown the same way, such as a null filter, a missing report
                // file or a report parameter name that is not defined.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and on failure. The adapters already leave the connection as
                // they found it, so this call only matters if something left it open.
                con.Close();
            }
        }

    }
}
