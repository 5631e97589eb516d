/*
 * Shows a stored bill again in a Crystal Reports viewer. The caller first passes the bill's
 * identity and print settings to GETBILLNO, then shows the form. Its Load handler reads a short
 * firm name and a footer line from the database. It then chooses one of three bill queries by bill
 * type, fills the results, and loads a report layout named after the bill type. It binds the data
 * and parameters to that layout and hands it to the docked viewer. Dispose later closes the report
 * document that the viewer still holds.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using POS.Class;

namespace POS.Report
{
    /// <summary>
    /// Form whose fields are filled by GETBILLNO and read by the Load handler, so GETBILLNO has to
    /// run before the form is shown or the query parameters fall back to empty strings.
    /// </summary>
    public class ReprintBillReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Connection shared by every adapter in Load; each Fill opens it if closed and closes it
        /// again, and the finally block closes it as well.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Used only in the constructor to build the connection string that con copies.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One adapter field, reassigned for each query in Load, so no query reuses another's
        /// parameters.
        /// </summary>
        SqlDataAdapter da;
        System.Data.DataTable dt;
        /// <summary>
        /// ds holds the admin phone lookup and dsCMPINFO holds the firm lookup; the bill branches
        /// declare their own local ds, which hides this field.
        /// </summary>
        System.Data.DataSet ds, dsCMPINFO;
        /// <summary>
        /// Short firm name passed to the report as CSNAME; it stays empty when no firm row matches.
        /// </summary>
        public string comsname = "";
        /// <summary>
        /// Bill identity and print settings; GETBILLNO sets Billno, billdate, pos, billtype,
        /// session, firm and typeb, and Load sets sno and Header.
        /// </summary>
        public string Billno, billdate, ccode, cname, pos, billtype, cmpname, Header, Address, Address1, pincode, email, TIN, OPHNO, addr, addr1, admno, defloc, assignloc, custname, title, city, state, country, OrderNo, ParcelNo, Dispatch, BillHeader, BillFooter, AccInfo, ToInfo, OtherInfo, mrp, session, firm, typeb, sno;
        /// <summary>
        /// Stored by GETBILLNO; Load does not read it.
        /// </summary>
        public string printername = "";
        /// <summary>
        /// Folder prefix for the per-bill QR image. It is joined to the file name with no separator
        /// added, so it must end with a backslash, as the default does.
        /// </summary>
        public string path = @"D:\";
        /// <summary>
        /// Only the exact value "N" lets a per-bill QR image be used; any other value forces the
        /// default image.
        /// </summary>
        public string showdefqr = "N";
        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Opens nothing here; it only copies the connection string from the data access helper
        /// into a fresh connection before the designer builds the viewer.
        /// </summary>
        public ReprintBillReport()
        {
            this.dlac.CreateConnection();
           this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Takes the trimmed combo box text as bill number and POS code and stores the other values
        /// as given. The date must be day/month/year text, because the bill queries convert it with
        /// SQL style 103.
        /// </summary>
        public void GETBILLNO(System.Windows.Forms.ComboBox cmbPOS, System.Windows.Forms.ComboBox cmbBill, string date, string comcode, string comname, string addr, string addr1, string phno, string tn, string btype, string prntnm, string filepath, string getshowdefqr, string ssn, string fm,string tb)
        {
            Billno = cmbBill.Text.Trim();
            billdate = date;
            ccode = comcode;
            cname = comname;
            pos = cmbPOS.Text.Trim();
            billtype = btype;
            Address = addr;
            Address1 = addr1;
            TIN = tn;
            OPHNO = phno;
            this.printername = prntnm;
            this.path = filepath;
            this.showdefqr = getshowdefqr;
            this.session = ssn;
            this.firm = fm;
            this.typeb = tb;
        }

        /// <summary>
        /// Runs once when the form first loads. Any SQL or report error ends in a message box, not
        /// a crash, which leaves the viewer empty.
        /// </summary>
        private void ReprintBillReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Looks up the firm's short name by company name, using the first row only if
                // there is one.
                String Query = "select CS_Name from AUTO_Firm where Company_Name=@Company_Name";
                da = new SqlDataAdapter(Query, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", this.firm);
                dsCMPINFO = new System.Data.DataSet();
                da.Fill(dsCMPINFO, "AUTO_Firm");
                if (dsCMPINFO.Tables["AUTO_Firm"].Rows.Count > 0)
                {
                    this.comsname = dsCMPINFO.Tables["AUTO_Firm"].Rows[0]["CS_Name"].ToString();
                }
                // Reads the office phone of the first Admin user, to be shown as the SNO footer
                // text.
                string MyConnection2 = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                 da = new SqlDataAdapter(MyConnection2, con);
                ds = new System.Data.DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // An Admin row with a blank phone gives an empty footer. Otherwise the phone
                    // is appended to a fixed credit text.
                    this.sno = (string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by Example Softworks-" + ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString());
                }
                else
                {
                    // With no Admin row, the footer is the fixed credit text followed by ten
                    // zeros.
                    this.sno = "Developed by Example Softworks-0000000000";
                }
                // These three bill types use layouts that also have a subreport, so the query
                // result is bound twice.
                if (billtype == "GT3-B13" || billtype == "GT3-B14" || billtype == "GT3-B18")
                {
                    Header = cmpname;
                    // Inner joins mean a billing line is dropped if its item, bill print row, sale
                    // info, item master or customer row is missing. A bill with any such gap
                    // prints without those lines, or prints empty.
                    string MyConnection = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.IType,APOS_PurchaseMaster.HSN,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Cess, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.BItemNote,APOS_Billing.BWeightType,APOS_BillPrint.SubTotal As Expr4,APOS_BillPrint.Cashier,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCPER,APOS_Billing.PDISCAMT,APOS_BillPrint.Round_Value,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.BTableNo,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,APOS_SaleInfo.PrintPaymentQR,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PMBNo,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=Convert(DateTime,@Date,103) and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session";
                    da = new SqlDataAdapter(MyConnection, con);
                    // Null fields are sent as empty strings. SqlClient treats a parameter with a
                    // null value as unsupplied and fails, while an empty string simply matches no
                    // rows.
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Date", billdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                    dt = new System.Data.DataTable();
                    // Local DataSet that hides the field of the same name; it feeds the first
                    // subreport.
                    System.Data.DataSet ds = new System.Data.DataSet();
                    da.Fill(dt);
                    // Fills with the same adapter a second time, which runs the query again so the
                    // subreport gets its own copy of the rows.
                    da.Fill(ds);
                    ReportDocument cryRpt = new ReportDocument();
                    // billtype must match a .rpt file name in this folder exactly, or Load throws
                    // and the general catch shows the message.
                    cryRpt.Load(@"C:\JALNOREX\" + billtype + ".rpt");
                    // These layouts must contain at least one subreport; otherwise the index
                    // throws.
                    cryRpt.Subreports[0].SetDataSource(ds.Tables[0]);
                    cryRpt.SetDataSource(dt);
                    // Builds path + POS + "-" + converted bill number + "-" + session + "PQR.jpg".
                    // For example, path D:\, POS P1, session S1 and converted number X give
                    // D:\P1-X-S1PQR.jpg. That file is used only if it exists and showdefqr is "N";
                    // otherwise the default QR image is used.
                    cryRpt.SetParameterValue("PQRPATH", (File.Exists(path + pos + "-" + REPLACEPATTERN.GetReplaceValue(Billno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? path + pos + "-" + REPLACEPATTERN.GetReplaceValue(Billno) + "-" + session + "PQR.jpg" : @"C:\JALNOREX\DEFBANKPQR.jpg"));
                    // The Header parameter receives the firm name, not the Header field set a few
                    // lines above.
                    cryRpt.SetParameterValue("Header", this.firm); 
                    cryRpt.SetParameterValue("CSNAME", this.comsname); 
                    cryRpt.SetParameterValue("SNO", this.sno); 
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else if(billtype == "GT3-B16")
                {
                    // This bill type's query adds the loyalty point columns and binds a subreport
                    // the same way as the first branch.
                    Header = cmpname;
                    string MyConnection = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.IType,APOS_PurchaseMaster.HSN,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Cess, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.BItemNote,APOS_Billing.BWeightType,APOS_BillPrint.SubTotal As Expr4,APOS_BillPrint.Cashier,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.BTableNo,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCPER,APOS_Billing.PDISCAMT,APOS_BillPrint.Point_Discount,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.OLDPOINT,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,APOS_SaleInfo.PrintPaymentQR,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PMBNo,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=Convert(DateTime,@Date,103) and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session";
                    da = new SqlDataAdapter(MyConnection, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Date", billdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                    dt = new System.Data.DataTable();
                    System.Data.DataSet ds = new System.Data.DataSet();
                    da.Fill(dt);
                    // Second run of the query, for the subreport, as in the first branch.
                    da.Fill(ds);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\JALNOREX\" + billtype + ".rpt");
                    // This layout too must contain a subreport at index 0.
                    cryRpt.Subreports[0].SetDataSource(ds.Tables[0]);
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("PQRPATH", (File.Exists(path + pos + "-" + REPLACEPATTERN.GetReplaceValue(Billno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? path + pos + "-" + REPLACEPATTERN.GetReplaceValue(Billno) + "-" + session + "PQR.jpg" : @"C:\JALNOREX\DEFBANKPQR.jpg"));
                    cryRpt.SetParameterValue("Header", this.firm);
                    cryRpt.SetParameterValue("CSNAME", this.comsname); 
                    cryRpt.SetParameterValue("SNO", this.sno);
                    // Only this layout takes the TYPEB parameter. Setting it on a layout that
                    // lacks it would throw, which is why the branches are kept apart.
                    cryRpt.SetParameterValue("TYPEB", this.typeb); 
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    // Every other bill type, including a null one. The query adds per-tender
                    // amounts, coupon and delivery columns, and no subreport is bound.
                    Header = cmpname;
                    string MyConnection = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.IType,APOS_PurchaseMaster.HSN,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Cess, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_BillPrint.Cashier,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCPER,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCPER,APOS_Billing.COUDISCAMT,APOS_Billing.BItemNote,APOS_Billing.BWeightType, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.BTableNo,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,APOS_SaleInfo.PrintPaymentQR,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_Country,APOS_Customer.Cust_PMBNo,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Paytm,APOS_BillPrint.UPI,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Cheque,APOS_BillPrint.Swiggy,APOS_BillPrint.Zomato,APOS_BillPrint.GPay,APOS_BillPrint.PhonePe,APOS_BillPrint.BPOrderType,APOS_BillPrint.BDeliveryPerson,APOS_BillPrint.BDPMobileNo,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=Convert(DateTime,@Date,103) and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session";
                    da = new SqlDataAdapter(MyConnection, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Date", billdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", this.session ?? "");
                    dt = new System.Data.DataTable();
                    // Filled once, since this layout gets no subreport data.
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    // With a null billtype the file name becomes just ".rpt", so loading fails and
                    // the error is shown.
                    cryRpt.Load(@"C:\JALNOREX\" + billtype + ".rpt");
                    cryRpt.SetDataSource(dt);
                    // Same QR file choice as in the other branches.
                    cryRpt.SetParameterValue("PQRPATH", (File.Exists(path + pos + "-" + REPLACEPATTERN.GetReplaceValue(Billno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? path + pos + "-" + REPLACEPATTERN.GetReplaceValue(Billno) + "-" + session + "PQR.jpg" : @"C:\JALNOREX\DEFBANKPQR.jpg"));
                    cryRpt.SetParameterValue("Header", this.firm);
                    cryRpt.SetParameterValue("CSNAME", this.comsname); 
                    // These three parameters must exist in every layout reached through this
                    // branch.
                    cryRpt.SetParameterValue("SNO", this.sno); 
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException es)
            {
                // SQL errors are shown the same way as any other error; the split only separates
                // the two kinds.
                MessageBox.Show(es.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception es)
            {
                // Catches report loading and parameter errors, such as a missing .rpt file or a
                // missing parameter name.
                MessageBox.Show(es.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this runs harmlessly
                // after the adapters have closed it.
                con.Close();
            }
        }

        /// <summary>
        /// Releases the report engine document as well as the designer components when the form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The viewer holds a ReportDocument only if Load got as far as assigning it; after an
            // early error there is nothing to close.
            if (disposing && crystalReportViewer1 != null && crystalReportViewer1.ReportSource is ReportDocument)
            {
                ReportDocument rpt = (ReportDocument)crystalReportViewer1.ReportSource;
                // Closes the loaded report before disposing it, so the document releases its hold
                // on the .rpt file.
                rpt.Close();
                rpt.Dispose();
            }
            // Designer-created components are disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last, after the report has been released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the viewer fills the maximized dialog with its close, refresh and tool
        /// panel hidden. This method also wires the Load handler, so the bill is fetched when the
        /// form is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReprintBillReport));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(480, 388);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // ReprintBillReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(480, 388);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReprintBillReport";
            this.Text = "REPRINT BILL";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ReprintBillReport_Load);
            this.ResumeLayout(false);
        }
    }
}
