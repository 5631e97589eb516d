/*
 * Shows a Crystal Reports view of order bookings that have matching modification records, for one
 * POS code, firm and session over a date range. The caller first passes the filters through
 * DPData, which stores them in fields. The Load handler then reads a per-POS flag and header text,
 * a footer credit line from the admin row of PCS_INFO, and two result sets: booking rows joined to
 * their modifications, and the modification rows themselves. The booking rows feed the main report
 * and the modification rows feed its first subreport, along with four string parameters. Dispose
 * releases the report document held by the viewer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;


namespace POS.Report
{
   /// <summary>
   /// Single-window report form. Its designer code docks one CrystalReportViewer over the whole
   /// client area and opens it maximized, with the viewer's close and refresh buttons hidden. The
   /// report is built once in the Load handler and is not reloaded from the viewer.
   /// </summary>
   public class KOTModifyForm : System.Windows.Forms.Form
   {
       /// <summary>
       /// Created empty here and replaced in the constructor with one built from the shared
       /// connection string. Every adapter in the Load handler uses this instance, and the finally
       /// block closes it.
       /// </summary>
       SqlConnection con = new SqlConnection();
       /// <summary>
       /// Reused for the three lookup queries in the Load handler (attribute flag, report header,
       /// footer phone). Each time it is replaced by a new adapter with its own parameters.
       /// </summary>
       private SqlDataAdapter da;
       /// <summary>
       /// Adapter for the booking-side query chosen by the KOT type; its rows go into dt and become
       /// the main report's data.
       /// </summary>
       private SqlDataAdapter daKOT;
       /// <summary>
       /// Adapter for the modification-side query; its rows fill dsKOTMODIFY, whose first table is
       /// bound to the report's first subreport.
       /// </summary>
       private SqlDataAdapter daKOTMODIFY;
       /// <summary>
       /// Booking rows for the main report; the report is built only when this table has at least
       /// one row.
       /// </summary>
       DataTable dt;
       /// <summary>
       /// Scratch data set, replaced before each lookup query so a table read by name never carries
       /// rows left from an earlier query.
       /// </summary>
       DataSet ds;
       /// <summary>
       /// Holds the modification rows; Fill without a table name puts them in Tables[0], which is
       /// what the subreport binding reads.
       /// </summary>
       DataSet dsKOTMODIFY;
       /// <summary>
       /// Start of the date range as text. It is converted on the server with style 103, so it must
       /// read as dd/mm/yyyy.
       /// </summary>
       private string fdate;
       /// <summary>
       /// POS code taken from the combo box text; it filters every query except the PCS_INFO
       /// lookup.
       /// </summary>
       private string poscode;
       /// <summary>
       /// End of the date range as text, in the same dd/mm/yyyy form as fdate; BETWEEN makes both
       /// ends inclusive.
       /// </summary>
       private string todate;
       /// <summary>
       /// Title text built in the Load handler from the two dates and passed as the report's Header
       /// parameter.
       /// </summary>
       private string Header;
       /// <summary>
       /// Trimmed combo box text. Exactly "C", "P" or "D" (case-sensitive) selects the matching
       /// Order_Status filter; any other value selects the broader filter of the last branch.
       /// </summary>
       private string kottype;
       /// <summary>
       /// Text of the Active column for this POS and firm, or "False" when no row exists. Only the
       /// exact text "True" enables the report header lookup.
       /// </summary>
       private string active;
       /// <summary>
       /// Header text sent as the RPHEAD parameter; empty when the attribute is not active or no
       /// header row exists.
       /// </summary>
       private string rphead;
       /// <summary>
       /// Session value used in every booking and modification query; null is sent as an empty
       /// string.
       /// </summary>
       private string session;
       /// <summary>
       /// Firm value passed to every filtered query and also shown on the report as the FIRM
       /// parameter.
       /// </summary>
       private string firm;
       /// <summary>
       /// Footer credit text sent as the SNO parameter, built from the admin phone number in
       /// PCS_INFO.
       /// </summary>
       private string sno;
     
       /// <summary>
       /// Used only in the constructor, to obtain the connection string.
       /// </summary>
       DataLAccess dlac = new DataLAccess();


       /// <summary>
       /// Designer container; it is disposed in Dispose when it is not null.
       /// </summary>
       private System.ComponentModel.IContainer components;
       /// <summary>
       /// Viewer filling the form. Its ReportSource holds the ReportDocument built in Load, which
       /// Dispose detaches and releases.
       /// </summary>
       private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;


       public KOTModifyForm()
       {
           // CreateConnection is called before SqlCon is read, so the connection string comes from
           // the connection it sets up. Only that string is kept, and this form works through its
           // own SqlConnection object.
           dlac.CreateConnection();
           con = new SqlConnection(dlac.SqlCon.ConnectionString);
           InitializeComponent();
       }


       /// <summary>
       /// Stores the filters for the Load handler and must be called before the form is shown,
       /// since Load reads these fields when it runs. If it is skipped, kottype stays null, the
       /// first comparison on it throws, and Load ends in the general catch with a message box. The
       /// combo boxes are read once here, so later changes to them do not affect an open form.
       /// </summary>
       public void DPData(string date, string tdate, ComboBox pcode, ComboBox cmbKotType,string ssn,string fm)
       {
           fdate = date;
           todate = tdate;
           // Trim drops leading and trailing spaces, so the SQL comparisons and the kottype checks
           // see the bare code.
           poscode = pcode.Text.Trim();
           kottype = cmbKotType.Text.Trim();
           session = ssn;
           firm = fm;
       }


       /// <summary>
       /// Load handler that runs the whole report build in one try block: three lookups for header
       /// and footer text, the two report queries, then the report binding. Any SQL or other error
       /// is shown in a message box and leaves the viewer empty, and the connection is closed in
       /// every case.
       /// </summary>
       private void KOTModifyForm_Load(object sender, EventArgs e)
       {
           try
           {
               // Looks up the "KOT Modified Report" attribute row for this POS and firm; if
               // several rows match, only the first is read.
               string sqlarattr = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes=@Attributes and Firm=@Firm";
               da = new SqlDataAdapter(sqlarattr,con);
               da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
               da.SelectCommand.Parameters.AddWithValue("@Attributes", "KOT Modified Report");
               da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
               ds = new DataSet();
               da.Fill(ds, "APOS_ARAttributes");
               // With no matching row the flag falls back to "False", so a missing attribute
               // behaves like a disabled one.
               if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
               {
                   // The value is compared as text, so a bit column reads "True" or "False". A
                   // DBNull gives an empty string and counts as inactive.
                   active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
               }
               else
               {
                   active = "False";
               }
               // The header table is queried only when the attribute is active. Both the inactive
               // path and the no-row path leave rphead empty, never null, so the report parameter
               // always gets a string.
               if (active == "True")
               {
                   string sqlrphead = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                   da = new SqlDataAdapter(sqlrphead, con);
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
                       rphead = "";
                   }
               }
               else
               {
                   rphead = "";
               }
               // Reads the phone number of the first Admin row in PCS_INFO; this query has no POS
               // or firm filter.
               string sqlsno = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
               da = new SqlDataAdapter(sqlsno, con);
               ds = new DataSet();
               da.Fill(ds, "PCS_INFO");
               if (ds.Tables["PCS_INFO"].Rows.Count > 0)
               {
                   // An empty or null phone gives an empty footer; otherwise the phone is appended
                   // to the fixed credit prefix. The column is read twice, once for the test and
                   // once for the text.
                   sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by TELRONO-" + ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
               }
               else
               {
                   // When no Admin row exists, a fixed footer string is used instead, so sno is
                   // set on every path before it reaches the report.
                   sno = "Developed by TELRONO-5550100000";
               }


               // The two date strings appear in the title exactly as passed to DPData, with no
               // reformatting.
               Header = "KOT Modified Report from " + fdate + " to " + todate;
               // Both queries are chosen together, so the main report and the subreport always use
               // the same status filter.
               string strsql = "",stritem="";

               // The four branches differ only in the Order_Status condition of both queries. A
               // change to columns, joins or sorting has to be made in all eight strings to keep
               // the report fields consistent.
               if (kottype.Equals("C"))
               {
                   // The inner join keeps only bookings with at least one modify row sharing order
                   // number, POS code, session and firm. The GROUP BY over every selected column
                   // removes the copies the join makes when an order has several modify rows. The
                   // ORDER BY splits Order_No at its first digit and sorts by the text prefix,
                   // then by the number, so KOT9 sorts before KOT10, which a plain text sort would
                   // reverse.
                   strsql = "SELECT  APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.SubTotal, APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.Rate, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.Discount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.VAT, APOS_OrderBooking.Taxable_Amt, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.NetAmount, APOS_OrderBooking.POS_Code, APOS_OrderBooking.Tax_Code, APOS_OrderBooking.VT, APOS_OrderBooking.VT_Value, APOS_OrderBooking.ST, APOS_OrderBooking.ST_Value, APOS_OrderBooking.MRP, APOS_OrderBooking.CessPer, APOS_OrderBooking.CessAmt, APOS_OrderBooking.OWeightType, APOS_OrderBooking.Date, APOS_OrderBooking.Time, APOS_OrderBooking.ModifyDate, APOS_OrderBooking.ModifyTime, APOS_OrderBooking.CancelDate, APOS_OrderBooking.CancelTime, APOS_OrderBooking.Order_Status, APOS_OrderBooking.OBBillNo, APOS_OrderBooking.OBBillDate, APOS_OrderBooking.OBBillTime, APOS_OrderBooking.OBBillStatus FROM APOS_OrderBooking INNER JOIN APOS_OrderModify ON APOS_OrderBooking.Order_No = APOS_OrderModify.Order_No and APOS_OrderBooking.POS_Code = APOS_OrderModify.POS_Code and APOS_OrderBooking.Session = APOS_OrderModify.Session and APOS_OrderBooking.Firm = APOS_OrderModify.Firm where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_OrderBooking.Order_Status='C' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm  group by APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.SubTotal, APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.Rate, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.Discount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.VAT, APOS_OrderBooking.Taxable_Amt, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.NetAmount, APOS_OrderBooking.POS_Code, APOS_OrderBooking.Tax_Code, APOS_OrderBooking.VT, APOS_OrderBooking.VT_Value, APOS_OrderBooking.ST, APOS_OrderBooking.ST_Value, APOS_OrderBooking.MRP, APOS_OrderBooking.CessPer, APOS_OrderBooking.CessAmt, APOS_OrderBooking.OWeightType, APOS_OrderBooking.Date, APOS_OrderBooking.ModifyDate, APOS_OrderBooking.ModifyTime, APOS_OrderBooking.CancelDate, APOS_OrderBooking.CancelTime, APOS_OrderBooking.Time, APOS_OrderBooking.Order_Status, APOS_OrderBooking.OBBillNo, APOS_OrderBooking.OBBillDate, APOS_OrderBooking.OBBillTime, APOS_OrderBooking.OBBillStatus order by LEFT(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No)-1), CONVERT(INT,SUBSTRING(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No),LEN(APOS_OrderBooking.Order_No)))";
                   // Uses the same join and filters but returns the modify rows under OM-prefixed
                   // aliases; these aliases are the column names the subreport receives, so
                   // renaming one changes what the report sees. Grouping on every column collapses
                   // the repeats caused by an order having several booking lines. Rows are sorted
                   // by OMVoucher using the same prefix-then-number split.
                   stritem = "select APOS_OrderModify.Item_Code AS OMICODE, APOS_OrderModify.Item_Description AS OMIDESC, APOS_OrderModify.Quantity AS OMQTY, APOS_OrderModify.SubTotal AS OMSTOTAL, APOS_OrderModify.Discount_Percentage AS OMDISCPERC, APOS_OrderModify.Rate AS OMRATE, APOS_OrderModify.VAT_Percentage AS OMVATPERC, APOS_OrderModify.Discount AS OMDISC, APOS_OrderModify.VAT AS OMVAT, APOS_OrderModify.Taxable_Amt AS OMTAXAMT, APOS_OrderModify.NonTax_Amt AS OMNONTAXAMT, APOS_OrderModify.NetAmount AS OMNETAMT, APOS_OrderModify.POS_Code AS OMPOSCODE, APOS_OrderModify.Tax_Code AS OMTAXCODE, APOS_OrderModify.MRP AS OMMRP, APOS_OrderModify.Item_Rate AS OMIRATE, APOS_OrderModify.VT AS OMVT, APOS_OrderModify.VT_Value AS OMVTVAL, APOS_OrderModify.ST AS OMST, APOS_OrderModify.ST_Value AS OMSTVAL, APOS_OrderModify.CessPer AS OMCESSPER, APOS_OrderModify.CessAmt AS OMCESSAMT,APOS_OrderModify.OWeightType as OMWEIGHTTYPE,APOS_OrderModify.Date as OMDATE,APOS_OrderModify.Time as OMTIME,APOS_OrderModify.OrderDate as OMORDERDATE,APOS_OrderModify.OrderTime as OMORDERTIME,APOS_OrderModify.Order_No, APOS_OrderModify.OMVoucher FROM APOS_OrderBooking INNER JOIN APOS_OrderModify ON APOS_OrderBooking.Order_No = APOS_OrderModify.Order_No and APOS_OrderBooking.POS_Code = APOS_OrderModify.POS_Code and APOS_OrderBooking.Session = APOS_OrderModify.Session and APOS_OrderBooking.Firm = APOS_OrderModify.Firm where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_OrderBooking.Order_Status='C' and  APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm group by APOS_OrderModify.Item_Code, APOS_OrderModify.Item_Description, APOS_OrderModify.Quantity, APOS_OrderModify.SubTotal, APOS_OrderModify.Discount_Percentage, APOS_OrderModify.Rate, APOS_OrderModify.VAT_Percentage, APOS_OrderModify.Discount, APOS_OrderModify.VAT, APOS_OrderModify.Taxable_Amt, APOS_OrderModify.NonTax_Amt, APOS_OrderModify.NetAmount, APOS_OrderModify.POS_Code, APOS_OrderModify.Tax_Code, APOS_OrderModify.MRP, APOS_OrderModify.Item_Rate, APOS_OrderModify.VT, APOS_OrderModify.VT_Value, APOS_OrderModify.ST, APOS_OrderModify.ST_Value, APOS_OrderModify.CessPer, APOS_OrderModify.CessAmt, APOS_OrderModify.OWeightType, APOS_OrderModify.Date, APOS_OrderModify.Time, APOS_OrderModify.OrderDate, APOS_OrderModify.OrderTime, APOS_OrderModify.Order_No, APOS_OrderModify.OMVoucher order by LEFT(APOS_OrderModify.OMVoucher,PATINDEX('%[0-9]%',APOS_OrderModify.OMVoucher)-1), CONVERT(INT,SUBSTRING(APOS_OrderModify.OMVoucher,PATINDEX('%[0-9]%',APOS_OrderModify.OMVoucher),LEN(APOS_OrderModify.OMVoucher)))"; 
               }
               else if (kottype.Equals("P"))
               {
                   // Same pair of queries as the "C" branch, filtered on Order_Status 'P'.
                   strsql = "SELECT  APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.SubTotal, APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.Rate, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.Discount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.VAT, APOS_OrderBooking.Taxable_Amt, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.NetAmount, APOS_OrderBooking.POS_Code, APOS_OrderBooking.Tax_Code, APOS_OrderBooking.VT, APOS_OrderBooking.VT_Value, APOS_OrderBooking.ST, APOS_OrderBooking.ST_Value, APOS_OrderBooking.MRP, APOS_OrderBooking.CessPer, APOS_OrderBooking.CessAmt, APOS_OrderBooking.OWeightType, APOS_OrderBooking.Date, APOS_OrderBooking.Time, APOS_OrderBooking.ModifyDate, APOS_OrderBooking.ModifyTime, APOS_OrderBooking.CancelDate, APOS_OrderBooking.CancelTime, APOS_OrderBooking.Order_Status, APOS_OrderBooking.OBBillNo, APOS_OrderBooking.OBBillDate, APOS_OrderBooking.OBBillTime, APOS_OrderBooking.OBBillStatus FROM APOS_OrderBooking INNER JOIN APOS_OrderModify ON APOS_OrderBooking.Order_No = APOS_OrderModify.Order_No and APOS_OrderBooking.POS_Code = APOS_OrderModify.POS_Code and APOS_OrderBooking.Session = APOS_OrderModify.Session and APOS_OrderBooking.Firm = APOS_OrderModify.Firm where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_OrderBooking.Order_Status='P' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm  group by APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.SubTotal, APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.Rate, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.Discount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.VAT, APOS_OrderBooking.Taxable_Amt, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.NetAmount, APOS_OrderBooking.POS_Code, APOS_OrderBooking.Tax_Code, APOS_OrderBooking.VT, APOS_OrderBooking.VT_Value, APOS_OrderBooking.ST, APOS_OrderBooking.ST_Value, APOS_OrderBooking.MRP, APOS_OrderBooking.CessPer, APOS_OrderBooking.CessAmt, APOS_OrderBooking.OWeightType, APOS_OrderBooking.Date, APOS_OrderBooking.ModifyDate, APOS_OrderBooking.ModifyTime, APOS_OrderBooking.CancelDate, APOS_OrderBooking.CancelTime, APOS_OrderBooking.Time, APOS_OrderBooking.Order_Status, APOS_OrderBooking.OBBillNo, APOS_OrderBooking.OBBillDate, APOS_OrderBooking.OBBillTime, APOS_OrderBooking.OBBillStatus order by LEFT(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No)-1), CONVERT(INT,SUBSTRING(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No),LEN(APOS_OrderBooking.Order_No)))";
                   stritem = "select APOS_OrderModify.Item_Code AS OMICODE, APOS_OrderModify.Item_Description AS OMIDESC, APOS_OrderModify.Quantity AS OMQTY, APOS_OrderModify.SubTotal AS OMSTOTAL, APOS_OrderModify.Discount_Percentage AS OMDISCPERC, APOS_OrderModify.Rate AS OMRATE, APOS_OrderModify.VAT_Percentage AS OMVATPERC, APOS_OrderModify.Discount AS OMDISC, APOS_OrderModify.VAT AS OMVAT, APOS_OrderModify.Taxable_Amt AS OMTAXAMT, APOS_OrderModify.NonTax_Amt AS OMNONTAXAMT, APOS_OrderModify.NetAmount AS OMNETAMT, APOS_OrderModify.POS_Code AS OMPOSCODE, APOS_OrderModify.Tax_Code AS OMTAXCODE, APOS_OrderModify.MRP AS OMMRP, APOS_OrderModify.Item_Rate AS OMIRATE, APOS_OrderModify.VT AS OMVT, APOS_OrderModify.VT_Value AS OMVTVAL, APOS_OrderModify.ST AS OMST, APOS_OrderModify.ST_Value AS OMSTVAL, APOS_OrderModify.CessPer AS OMCESSPER, APOS_OrderModify.CessAmt AS OMCESSAMT,APOS_OrderModify.OWeightType as OMWEIGHTTYPE,APOS_OrderModify.Date as OMDATE,APOS_OrderModify.Time as OMTIME,APOS_OrderModify.OrderDate as OMORDERDATE,APOS_OrderModify.OrderTime as OMORDERTIME,APOS_OrderModify.Order_No, APOS_OrderModify.OMVoucher FROM APOS_OrderBooking INNER JOIN APOS_OrderModify ON APOS_OrderBooking.Order_No = APOS_OrderModify.Order_No and APOS_OrderBooking.POS_Code = APOS_OrderModify.POS_Code and APOS_OrderBooking.Session = APOS_OrderModify.Session and APOS_OrderBooking.Firm = APOS_OrderModify.Firm where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_OrderBooking.Order_Status='P' and  APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm group by APOS_OrderModify.Item_Code, APOS_OrderModify.Item_Description, APOS_OrderModify.Quantity, APOS_OrderModify.SubTotal, APOS_OrderModify.Discount_Percentage, APOS_OrderModify.Rate, APOS_OrderModify.VAT_Percentage, APOS_OrderModify.Discount, APOS_OrderModify.VAT, APOS_OrderModify.Taxable_Amt, APOS_OrderModify.NonTax_Amt, APOS_OrderModify.NetAmount, APOS_OrderModify.POS_Code, APOS_OrderModify.Tax_Code, APOS_OrderModify.MRP, APOS_OrderModify.Item_Rate, APOS_OrderModify.VT, APOS_OrderModify.VT_Value, APOS_OrderModify.ST, APOS_OrderModify.ST_Value, APOS_OrderModify.CessPer, APOS_OrderModify.CessAmt, APOS_OrderModify.OWeightType, APOS_OrderModify.Date, APOS_OrderModify.Time, APOS_OrderModify.OrderDate, APOS_OrderModify.OrderTime, APOS_OrderModify.Order_No, APOS_OrderModify.OMVoucher order by LEFT(APOS_OrderModify.OMVoucher,PATINDEX('%[0-9]%',APOS_OrderModify.OMVoucher)-1), CONVERT(INT,SUBSTRING(APOS_OrderModify.OMVoucher,PATINDEX('%[0-9]%',APOS_OrderModify.OMVoucher),LEN(APOS_OrderModify.OMVoucher)))"; 
               }
               else if (kottype.Equals("D"))
               {
                   // Same pair of queries as the "C" branch, filtered on Order_Status 'D'.
                   strsql = "SELECT  APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.SubTotal, APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.Rate, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.Discount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.VAT, APOS_OrderBooking.Taxable_Amt, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.NetAmount, APOS_OrderBooking.POS_Code, APOS_OrderBooking.Tax_Code, APOS_OrderBooking.VT, APOS_OrderBooking.VT_Value, APOS_OrderBooking.ST, APOS_OrderBooking.ST_Value, APOS_OrderBooking.MRP, APOS_OrderBooking.CessPer, APOS_OrderBooking.CessAmt, APOS_OrderBooking.OWeightType, APOS_OrderBooking.Date, APOS_OrderBooking.Time, APOS_OrderBooking.ModifyDate, APOS_OrderBooking.ModifyTime, APOS_OrderBooking.CancelDate, APOS_OrderBooking.CancelTime, APOS_OrderBooking.Order_Status, APOS_OrderBooking.OBBillNo, APOS_OrderBooking.OBBillDate, APOS_OrderBooking.OBBillTime, APOS_OrderBooking.OBBillStatus FROM APOS_OrderBooking INNER JOIN APOS_OrderModify ON APOS_OrderBooking.Order_No = APOS_OrderModify.Order_No and APOS_OrderBooking.POS_Code = APOS_OrderModify.POS_Code and APOS_OrderBooking.Session = APOS_OrderModify.Session and APOS_OrderBooking.Firm = APOS_OrderModify.Firm where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_OrderBooking.Order_Status='D' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm  group by APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.SubTotal, APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.Rate, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.Discount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.VAT, APOS_OrderBooking.Taxable_Amt, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.NetAmount, APOS_OrderBooking.POS_Code, APOS_OrderBooking.Tax_Code, APOS_OrderBooking.VT, APOS_OrderBooking.VT_Value, APOS_OrderBooking.ST, APOS_OrderBooking.ST_Value, APOS_OrderBooking.MRP, APOS_OrderBooking.CessPer, APOS_OrderBooking.CessAmt, APOS_OrderBooking.OWeightType, APOS_OrderBooking.Date, APOS_OrderBooking.ModifyDate, APOS_OrderBooking.ModifyTime, APOS_OrderBooking.CancelDate, APOS_OrderBooking.CancelTime, APOS_OrderBooking.Time, APOS_OrderBooking.Order_Status, APOS_OrderBooking.OBBillNo, APOS_OrderBooking.OBBillDate, APOS_OrderBooking.OBBillTime, APOS_OrderBooking.OBBillStatus order by LEFT(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No)-1), CONVERT(INT,SUBSTRING(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No),LEN(APOS_OrderBooking.Order_No)))";
                   stritem = "select APOS_OrderModify.Item_Code AS OMICODE, APOS_OrderModify.Item_Description AS OMIDESC, APOS_OrderModify.Quantity AS OMQTY, APOS_OrderModify.SubTotal AS OMSTOTAL, APOS_OrderModify.Discount_Percentage AS OMDISCPERC, APOS_OrderModify.Rate AS OMRATE, APOS_OrderModify.VAT_Percentage AS OMVATPERC, APOS_OrderModify.Discount AS OMDISC, APOS_OrderModify.VAT AS OMVAT, APOS_OrderModify.Taxable_Amt AS OMTAXAMT, APOS_OrderModify.NonTax_Amt AS OMNONTAXAMT, APOS_OrderModify.NetAmount AS OMNETAMT, APOS_OrderModify.POS_Code AS OMPOSCODE, APOS_OrderModify.Tax_Code AS OMTAXCODE, APOS_OrderModify.MRP AS OMMRP, APOS_OrderModify.Item_Rate AS OMIRATE, APOS_OrderModify.VT AS OMVT, APOS_OrderModify.VT_Value AS OMVTVAL, APOS_OrderModify.ST AS OMST, APOS_OrderModify.ST_Value AS OMSTVAL, APOS_OrderModify.CessPer AS OMCESSPER, APOS_OrderModify.CessAmt AS OMCESSAMT,APOS_OrderModify.OWeightType as OMWEIGHTTYPE,APOS_OrderModify.Date as OMDATE,APOS_OrderModify.Time as OMTIME,APOS_OrderModify.OrderDate as OMORDERDATE,APOS_OrderModify.OrderTime as OMORDERTIME,APOS_OrderModify.Order_No, APOS_OrderModify.OMVoucher FROM APOS_OrderBooking INNER JOIN APOS_OrderModify ON APOS_OrderBooking.Order_No = APOS_OrderModify.Order_No and APOS_OrderBooking.POS_Code = APOS_OrderModify.POS_Code and APOS_OrderBooking.Session = APOS_OrderModify.Session and APOS_OrderBooking.Firm = APOS_OrderModify.Firm where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_OrderBooking.Order_Status='D' and  APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm group by APOS_OrderModify.Item_Code, APOS_OrderModify.Item_Description, APOS_OrderModify.Quantity, APOS_OrderModify.SubTotal, APOS_OrderModify.Discount_Percentage, APOS_OrderModify.Rate, APOS_OrderModify.VAT_Percentage, APOS_OrderModify.Discount, APOS_OrderModify.VAT, APOS_OrderModify.Taxable_Amt, APOS_OrderModify.NonTax_Amt, APOS_OrderModify.NetAmount, APOS_OrderModify.POS_Code, APOS_OrderModify.Tax_Code, APOS_OrderModify.MRP, APOS_OrderModify.Item_Rate, APOS_OrderModify.VT, APOS_OrderModify.VT_Value, APOS_OrderModify.ST, APOS_OrderModify.ST_Value, APOS_OrderModify.CessPer, APOS_OrderModify.CessAmt, APOS_OrderModify.OWeightType, APOS_OrderModify.Date, APOS_OrderModify.Time, APOS_OrderModify.OrderDate, APOS_OrderModify.OrderTime, APOS_OrderModify.Order_No, APOS_OrderModify.OMVoucher order by LEFT(APOS_OrderModify.OMVoucher,PATINDEX('%[0-9]%',APOS_OrderModify.OMVoucher)-1), CONVERT(INT,SUBSTRING(APOS_OrderModify.OMVoucher,PATINDEX('%[0-9]%',APOS_OrderModify.OMVoucher),LEN(APOS_OrderModify.OMVoucher)))"; 
               }
               else
               {
                   // The fallback keeps every status other than the text 'Cancel', so it covers a
                   // wider set of bookings than the three single-letter branches.
                   strsql = "SELECT  APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.SubTotal, APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.Rate, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.Discount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.VAT, APOS_OrderBooking.Taxable_Amt, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.NetAmount, APOS_OrderBooking.POS_Code, APOS_OrderBooking.Tax_Code, APOS_OrderBooking.VT, APOS_OrderBooking.VT_Value, APOS_OrderBooking.ST, APOS_OrderBooking.ST_Value, APOS_OrderBooking.MRP, APOS_OrderBooking.CessPer, APOS_OrderBooking.CessAmt, APOS_OrderBooking.OWeightType, APOS_OrderBooking.Date, APOS_OrderBooking.Time, APOS_OrderBooking.ModifyDate, APOS_OrderBooking.ModifyTime, APOS_OrderBooking.CancelDate, APOS_OrderBooking.CancelTime, APOS_OrderBooking.Order_Status, APOS_OrderBooking.OBBillNo, APOS_OrderBooking.OBBillDate, APOS_OrderBooking.OBBillTime, APOS_OrderBooking.OBBillStatus FROM APOS_OrderBooking INNER JOIN APOS_OrderModify ON APOS_OrderBooking.Order_No = APOS_OrderModify.Order_No and APOS_OrderBooking.POS_Code = APOS_OrderModify.POS_Code and APOS_OrderBooking.Session = APOS_OrderModify.Session and APOS_OrderBooking.Firm = APOS_OrderModify.Firm where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_OrderBooking.Order_Status<>'Cancel' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm  group by APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.SubTotal, APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.Rate, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.Discount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.VAT, APOS_OrderBooking.Taxable_Amt, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.NetAmount, APOS_OrderBooking.POS_Code, APOS_OrderBooking.Tax_Code, APOS_OrderBooking.VT, APOS_OrderBooking.VT_Value, APOS_OrderBooking.ST, APOS_OrderBooking.ST_Value, APOS_OrderBooking.MRP, APOS_OrderBooking.CessPer, APOS_OrderBooking.CessAmt, APOS_OrderBooking.OWeightType, APOS_OrderBooking.Date, APOS_OrderBooking.ModifyDate, APOS_OrderBooking.ModifyTime, APOS_OrderBooking.CancelDate, APOS_OrderBooking.CancelTime, APOS_OrderBooking.Time, APOS_OrderBooking.Order_Status, APOS_OrderBooking.OBBillNo, APOS_OrderBooking.OBBillDate, APOS_OrderBooking.OBBillTime, APOS_OrderBooking.OBBillStatus order by LEFT(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No)-1), CONVERT(INT,SUBSTRING(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No),LEN(APOS_OrderBooking.Order_No)))";
                   stritem = "select APOS_OrderModify.Item_Code AS OMICODE, APOS_OrderModify.Item_Description AS OMIDESC, APOS_OrderModify.Quantity AS OMQTY, APOS_OrderModify.SubTotal AS OMSTOTAL, APOS_OrderModify.Discount_Percentage AS OMDISCPERC, APOS_OrderModify.Rate AS OMRATE, APOS_OrderModify.VAT_Percentage AS OMVATPERC, APOS_OrderModify.Discount AS OMDISC, APOS_OrderModify.VAT AS OMVAT, APOS_OrderModify.Taxable_Amt AS OMTAXAMT, APOS_OrderModify.NonTax_Amt AS OMNONTAXAMT, APOS_OrderModify.NetAmount AS OMNETAMT, APOS_OrderModify.POS_Code AS OMPOSCODE, APOS_OrderModify.Tax_Code AS OMTAXCODE, APOS_OrderModify.MRP AS OMMRP, APOS_OrderModify.Item_Rate AS OMIRATE, APOS_OrderModify.VT AS OMVT, APOS_OrderModify.VT_Value AS OMVTVAL, APOS_OrderModify.ST AS OMST, APOS_OrderModify.ST_Value AS OMSTVAL, APOS_OrderModify.CessPer AS OMCESSPER, APOS_OrderModify.CessAmt AS OMCESSAMT,APOS_OrderModify.OWeightType as OMWEIGHTTYPE,APOS_OrderModify.Date as OMDATE,APOS_OrderModify.Time as OMTIME,APOS_OrderModify.OrderDate as OMORDERDATE,APOS_OrderModify.OrderTime as OMORDERTIME,APOS_OrderModify.Order_No, APOS_OrderModify.OMVoucher FROM APOS_OrderBooking INNER JOIN APOS_OrderModify ON APOS_OrderBooking.Order_No = APOS_OrderModify.Order_No and APOS_OrderBooking.POS_Code = APOS_OrderModify.POS_Code and APOS_OrderBooking.Session = APOS_OrderModify.Session and APOS_OrderBooking.Firm = APOS_OrderModify.Firm where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_OrderBooking.Order_Status<>'Cancel' and  APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm group by APOS_OrderModify.Item_Code, APOS_OrderModify.Item_Description, APOS_OrderModify.Quantity, APOS_OrderModify.SubTotal, APOS_OrderModify.Discount_Percentage, APOS_OrderModify.Rate, APOS_OrderModify.VAT_Percentage, APOS_OrderModify.Discount, APOS_OrderModify.VAT, APOS_OrderModify.Taxable_Amt, APOS_OrderModify.NonTax_Amt, APOS_OrderModify.NetAmount, APOS_OrderModify.POS_Code, APOS_OrderModify.Tax_Code, APOS_OrderModify.MRP, APOS_OrderModify.Item_Rate, APOS_OrderModify.VT, APOS_OrderModify.VT_Value, APOS_OrderModify.ST, APOS_OrderModify.ST_Value, APOS_OrderModify.CessPer, APOS_OrderModify.CessAmt, APOS_OrderModify.OWeightType, APOS_OrderModify.Date, APOS_OrderModify.Time, APOS_OrderModify.OrderDate, APOS_OrderModify.OrderTime, APOS_OrderModify.Order_No, APOS_OrderModify.OMVoucher order by LEFT(APOS_OrderModify.OMVoucher,PATINDEX('%[0-9]%',APOS_OrderModify.OMVoucher)-1), CONVERT(INT,SUBSTRING(APOS_OrderModify.OMVoucher,PATINDEX('%[0-9]%',APOS_OrderModify.OMVoucher),LEN(APOS_OrderModify.OMVoucher)))"; 
               }
               // The connection is closed when Fill starts, so each adapter opens it for its query
               // and closes it again afterwards.
               daKOT = new SqlDataAdapter(strsql, con);
               daKOT.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
               // Style 103 in the query parses these strings as dd/mm/yyyy. The ?? "" keeps a null
               // from becoming a parameter with no value, which SqlClient would report as not
               // supplied.
               daKOT.SelectCommand.Parameters.AddWithValue("@FromDate", fdate ?? "");
               daKOT.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
               daKOT.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
               daKOT.SelectCommand.Parameters.AddWithValue("@Firm", firm);
               dt = new DataTable();
               // Fill creates the columns from the query result, so dt carries the booking column
               // names the main report is bound to.
               daKOT.Fill(dt);
               daKOTMODIFY = new SqlDataAdapter(stritem, con);
               daKOTMODIFY.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
               daKOTMODIFY.SelectCommand.Parameters.AddWithValue("@FromDate", fdate ?? "");
               daKOTMODIFY.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
               daKOTMODIFY.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
               daKOTMODIFY.SelectCommand.Parameters.AddWithValue("@Firm", firm);
               dsKOTMODIFY = new DataSet();
               // Fill with no table name puts the rows in a table named "Table" at index 0, which
               // the subreport binding reads by position.
               daKOTMODIFY.Fill(dsKOTMODIFY);
               // With no booking rows the report is not loaded and the viewer stays blank with no
               // message, even if modification rows were found.
               if (dt.Rows.Count > 0)
               {
                   CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                   // The report definition is loaded from a fixed absolute path on the local disk;
                   // if the file cannot be loaded, the exception ends in the general catch and its
                   // message is shown.
                   cryRpt.Load("C:\\JALNOREX\\KOTModifyReport.rpt");
                   // Subreports[0] is picked by position in the report file, so the first
                   // subreport must be the one laid out for the OM-prefixed columns.
                   cryRpt.Subreports[0].SetDataSource((DataTable)(dsKOTMODIFY.Tables[0]));
                   cryRpt.SetDataSource((DataTable)dt);
                   // These four names must match the parameter fields defined in the report file;
                   // each is given a string value.
                   cryRpt.SetParameterValue("Header", Header);
                   cryRpt.SetParameterValue("RPHEAD", rphead);
                   cryRpt.SetParameterValue("FIRM", firm);
                   cryRpt.SetParameterValue("SNO", sno);
                   // Assigning ReportSource displays the report; the document stays referenced by
                   // the viewer until Dispose releases it.
                   crystalReportViewer1.ReportSource = cryRpt;

              }
           }
           catch (SqlException s)
           {
               // SqlException is caught first and must stay before the general catch, since C#
               // does not allow a catch for a derived type after one for its base type.
               MessageBox.Show(s.Message);
           }
           catch (Exception k)
           {
               // Any other error, such as a null kottype or a report load failure, is shown the
               // same way. Nothing is rethrown, so the form still opens.
               MessageBox.Show(k.Message);
           }
           finally
           {
               // Close on an already closed connection does nothing, so this is harmless when Fill
               // has already closed it or when an error came before any query.
               con.Close();
           }
       }


       /// <summary>
       /// Clean up any resources being used.
       /// </summary>
       protected override void Dispose(bool disposing)
       {
           // Managed resources are released only on the disposing path; the finalizer path goes
           // straight to the base call.
           if (disposing)
           {
               // The viewer may be null if construction stopped before the designer code ran, and
               // ReportSource may hold something other than a ReportDocument, so both cases yield
               // null and skip the release.
               ReportDocument rpt = crystalReportViewer1 != null ? crystalReportViewer1.ReportSource as ReportDocument : null;
               if (rpt != null)
               {
                   // The viewer is detached first, so it no longer refers to the document when the
                   // document is closed and disposed.
                   crystalReportViewer1.ReportSource = null;
                   // Close unloads the report before Dispose frees the document object.
                   rpt.Close();
                   rpt.Dispose();
               }
               if (components != null)
                   components.Dispose();
           }
           // The base call runs last, so the form's controls, including the viewer, are disposed
           // only after the report has been released.
           base.Dispose(disposing);
       }


       #region Windows Form Designer generated code
       /// <summary>
       /// Required method for Designer support - do not modify
       /// the contents of this method with the code editor.
       /// </summary>
       private void InitializeComponent()
       {
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KOTModifyForm));
           this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
           this.SuspendLayout();
           // 
           // crystalReportViewer1
           // 
           this.crystalReportViewer1.ActiveViewIndex = -1;
           this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
           this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
           this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
           this.crystalReportViewer1.Name = "crystalReportViewer1";
           this.crystalReportViewer1.ShowCloseButton = false;
           this.crystalReportViewer1.ShowLogo = false;
           this.crystalReportViewer1.ShowRefreshButton = false;
           this.crystalReportViewer1.Size = new System.Drawing.Size(420, 324);
           this.crystalReportViewer1.TabIndex = 0;
           this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
           // 
           // KOTModifyForm
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.BackColor = System.Drawing.Color.White;
           this.ClientSize = new System.Drawing.Size(420, 324);
           this.Controls.Add(this.crystalReportViewer1);
           this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
           this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
           this.Name = "KOTModifyForm";
           this.Text = "KOT MODIFIED REPORT";
           this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
           this.Load += new System.EventHandler(this.KOTModifyForm_Load);
           this.ResumeLayout(false);

       }
       #endregion


   }
}
