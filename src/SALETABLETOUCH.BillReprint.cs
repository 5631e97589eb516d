/*
 * Reprints a saved sale bill through Crystal Reports, then can send the bill, print coupons and
 * send amount messages. getPrint first runs BillTypeConfigure and then uses btype to choose one of
 * five layouts. Each layout loads the bill's line rows with a parameterized join filtered on bill
 * number, date, POS code, location, session and firm, binds them to the report and prints to
 * printername. A coupon pass and a message pass follow, and then getRESET runs. Any failure shows
 * a message box and also calls getRESET, and the shared connection con is closed on every path.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Speech;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace POS
{
    public partial class SALETABLETOUCH : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads many form fields that are set elsewhere: path, session, firm, copies, printername
        /// and the "Y"/"True" flags. It also overwrites the shared da and dt fields. The flags are
        /// compared as exact, case-sensitive strings, so "y" or "true" count as off. A null
        /// showdefqr or defmsgtype throws inside Equals, and the general catch below handles it.
        /// </summary>
        private void getPrint()
        {
            // A failure partway through does not undo earlier work. Copies already printed or
            // messages already sent stay done, and the catch only reports the error and resets.
            try
            {
                // Must run before the branch test, because the test reads btype straight after it.
                // The matching is exact. Any value not listed here, including an empty one, falls
                // to the final else branch, which loads "<btype>.rpt".
                this.BillTypeConfigure();

                if (this.btype == "GA4-B1")
                {
                    // All joins are INNER joins. A billing row with no match in PurchaseMaster
                    // (matched on code, description, location and firm), BillPrint, SaleInfo or
                    // CustBill drops out of the result. If no rows survive, dt is empty and the
                    // report is bound to zero rows without any error being raised.
                    string query =
                        "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_BillPrint.Sett_Mode,APOS_Billing.Date,APOS_Billing.Discount_Percentage,APOS_Billing.Item_Code,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.Tax_Code, APOS_Billing.Discount AS Expr1,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCPER,APOS_Billing.PDISCAMT,APOS_Billing.BItemNote,APOS_Billing.BWeightType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Amount,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,APOS_SaleInfo.PrintPaymentQR,APOS_CustBill.Cust_Name,APOS_CustBill.Address,APOS_CustBill.Mobile_No,APOS_Billing.MRP,APOS_BillPrint.Special_Discount,APOS_BillPrint.Billing_Time,APOS_Billing.Item_Rate,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Item_Description=APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=@Date and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Location=@Location and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    // Replaces the shared adapter. Fill opens con itself when it is closed and
                    // closes it again afterwards. If con is already open it is left open, which is
                    // why the finally block closes it.
                    da = new SqlDataAdapter(query, con);
                    // The trimmed bill number is also the text passed to GetReplaceValue for the
                    // QR image name and the PDF names. A bill typed with stray spaces still
                    // matches its files.
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    // An unparsable getbilldate throws FormatException here, before any query
                    // runs, and the general catch handles it. A null string converts to
                    // DateTime.MinValue.
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(getbilldate));
                    // All six filter values must match a single APOS_BillPrint row. A reprint
                    // under a different session, location or firm finds nothing, even when the
                    // bill number exists.
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    // A fresh table keeps columns from an earlier query out of the data the report
                    // receives.
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument r = new ReportDocument();
                    // If the layout file is missing or cannot be read, Load throws and the general
                    // catch shows the error. Nothing has been printed or sent at that point.
                    r.Load(@"C:\JALNOREX\BillReprint.rpt");
                    // The selected column names must match the fields the layout expects. Renaming
                    // or dropping a column in the query needs the same change in the .rpt file.
                    r.SetDataSource(dt);
                    // Uses the per-bill QR image only when that file exists and showdefqr is "N".
                    // Otherwise it uses the default image in the report folder. Example: with path
                    // "D:\out\", POS text "P1", replaced bill text "B7" and session "S", the
                    // checked file is "D:\out\P1-B7-SPQR.jpg". The path field must end with a
                    // separator for this concatenation to form a valid file name.
                    r.SetParameterValue("PQRPATH", System.IO.File.Exists(path + cmbPOS.Text.Trim() + "-" + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg") && (showdefqr.Equals("N")) ? path + cmbPOS.Text.Trim() + "-" + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg" : "C:\\JALNOREX\\DEFBANKPQR.jpg");
                    // Each layout expects its own parameter names. This one gets firm under
                    // "CMPNAME", GA5-B1 gets firm under "Firm", and the other layouts get cmpname
                    // under "Header". A new layout must define whichever name its branch sets.
                    r.SetParameterValue("CMPNAME", firm);
                    r.SetParameterValue("CSNAME", comsname);
                    r.SetParameterValue("SNO", sno);
                    r.PrintOptions.PrinterName = printername;
                    // Prints all copies in one collated job. Start and end pages of 0 mean every
                    // page is printed. Because there is a single job, the PDF below is produced
                    // only once, whatever the value of copies.
                    r.PrintToPrinter(copies, true, 0, 0);
                    if (wasalednbill == "Y")
                    {
                        // The PDF name is path, the replaced bill text, "-Bill-", then the bill
                        // date as a two-digit day, full month name and four-digit year, then
                        // ".pdf". Export writes with plain concatenation but the delete uses
                        // Path.Combine. The two point at the same file only when path ends with a
                        // directory separator.
                        r.ExportToDisk(ExportFormatType.PortableDocFormat, path + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(getbilldate).ToString("dd MMMM yyyy") + ".pdf");
                        // The PDF must still be on disk while this call runs, so the delete comes
                        // after it. If the send throws, the delete is skipped and the file stays
                        // behind.
                        POS.Class.WHATSAPPAUTOMATION.SendSaleBillSms(path + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(getbilldate).ToString("dd MMMM yyyy") + ".pdf", getcntno, defmsgtype, firm, session);
                        File.Delete(Path.Combine(path, POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(getbilldate).ToString("dd MMMM yyyy") + ".pdf"));
                    }
                    // Close and Dispose release the loaded report only after printing and export
                    // are done, because export needs the loaded document.
                    r.Close();
                    r.Dispose();
                }
                else if (this.btype == "GA5-B1")
                {
                    // Like GA4-B1, but it also joins APOS_Customer on Cust_Code and adds IType and
                    // customer identity columns. A bill whose customer code has no customer row
                    // returns no rows. The layout is BillReprint1.rpt, and firm goes in under
                    // "Firm".
                    string query =
                       "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_BillPrint.Sett_Mode,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.Tax_Code, APOS_Billing.Discount AS Expr1,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCPER,APOS_Billing.PDISCAMT,APOS_Billing.BItemNote,APOS_Billing.BWeightType, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.IType,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Amount,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,APOS_SaleInfo.PrintPaymentQR,APOS_CustBill.Cust_Name,APOS_CustBill.Address,APOS_CustBill.Mobile_No,APOS_Billing.MRP,APOS_BillPrint.Special_Discount,APOS_BillPrint.Billing_Time,APOS_Billing.Item_Rate,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_Address,APOS_Customer.Cust_TINNo,APOS_Customer.Cust_PMBNo FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Item_Description=APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=@Date and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Location=@Location and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(getbilldate));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument r = new ReportDocument();
                    r.Load(@"C:\JALNOREX\BillReprint1.rpt");
                    r.SetDataSource(dt);
                    r.SetParameterValue("PQRPATH", System.IO.File.Exists(path + cmbPOS.Text.Trim() + "-" + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg") && (showdefqr.Equals("N")) ? path + cmbPOS.Text.Trim() + "-" + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg" : "C:\\JALNOREX\\DEFBANKPQR.jpg");
                    r.SetParameterValue("Firm", firm);
                    r.SetParameterValue("CSNAME", comsname);
                    r.SetParameterValue("SNO", sno);
                    r.PrintOptions.PrinterName = printername;
                    // As in GA4-B1, copies go to the printer in a single call, so the export and
                    // send below happen once.
                    r.PrintToPrinter(copies, true, 0, 0);
                    if (wasalednbill == "Y")
                    {
                        r.ExportToDisk(ExportFormatType.PortableDocFormat, path + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(getbilldate).ToString("dd MMMM yyyy") + ".pdf");
                        POS.Class.WHATSAPPAUTOMATION.SendSaleBillSms(path + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(getbilldate).ToString("dd MMMM yyyy") + ".pdf", getcntno, defmsgtype, firm, session);
                        File.Delete(Path.Combine(path, POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(getbilldate).ToString("dd MMMM yyyy") + ".pdf"));
                    }
                    r.Close();
                    r.Dispose();
                }
                else if (this.btype == "GT3-B13" || this.btype == "GT3-B14" || this.btype == "GT3-B18")
                {
                    // Shared by three layouts whose file name is built from btype, so "GT3-B14"
                    // loads "GT3-B14.rpt". This join differs from the GA ones in three ways. It
                    // matches PurchaseMaster without the description, matches BillPrint on session
                    // and firm as well, and adds Item_Master (by item and POS code) and Customer.
                    string query =
                        "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.IType,APOS_PurchaseMaster.HSN,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_Billing.BItemNote,APOS_Billing.BWeightType,APOS_BillPrint.Cess, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_BillPrint.Cashier,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCPER,APOS_Billing.PDISCAMT, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.BTableNo,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,APOS_SaleInfo.PrintPaymentQR,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PMBNo,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=@Date and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Location=@Location and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(getbilldate));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    // The same query fills two containers. dt feeds the main report and the first
                    // table of ds feeds subreport 0. The query therefore runs twice, and both sets
                    // hold the same rows as separate objects.
                    DataSet ds = new DataSet();
                    da.Fill(dt);
                    da.Fill(ds);
                    // One report object is built and printed per copy. If copies is zero or
                    // negative, nothing prints and the PDF step is never reached.
                    for (int i = 0; i < copies; i++)
                    {
                        ReportDocument r = new ReportDocument();
                        r.Load(@"C:\JALNOREX\" + btype + ".rpt");
                        // The layout must contain at least one subreport. If it has none, this
                        // index throws and the general catch shows the message.
                        r.Subreports[0].SetDataSource(ds.Tables[0]);
                        r.SetDataSource(dt);
                        r.SetParameterValue("PQRPATH", System.IO.File.Exists(path + cmbPOS.Text.Trim() + "-" + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg") && (showdefqr.Equals("N")) ? path + cmbPOS.Text.Trim() + "-" + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg" : "C:\\JALNOREX\\DEFBANKPQR.jpg");
                        r.SetParameterValue("Header", cmpname);
                        r.SetParameterValue("CSNAME", comsname);
                        r.SetParameterValue("SNO", sno);
                        r.PrintOptions.PrinterName = printername;
                        // Each pass sends a one-copy job, so three copies give three separate
                        // print jobs and three report loads.
                        r.PrintToPrinter(1, true, 0, 0);
                        // This block sits inside the copy loop, but with wasalednbill set to "Y"
                        // the bill PDF is exported, sent and deleted only on the first copy.
                        if (wasalednbill == "Y" && i == 0)
                        {
                            r.ExportToDisk(ExportFormatType.PortableDocFormat, path + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(getbilldate).ToString("dd MMMM yyyy") + ".pdf");
                            POS.Class.WHATSAPPAUTOMATION.SendSaleBillSms(path + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(getbilldate).ToString("dd MMMM yyyy") + ".pdf", getcntno, defmsgtype, firm, session);
                            File.Delete(Path.Combine(path, POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(getbilldate).ToString("dd MMMM yyyy") + ".pdf"));
                        }
                        r.Close();
                        r.Dispose();
                    }
                }
                else if (this.btype == "GT3-B16")
                {
                    // Uses the same join as the GT3 trio, with extra point columns
                    // (Point_Discount, OLDPOINT, Point, Point_Type). It also sets a TYPEB
                    // parameter that the other layouts do not receive.
                    string query =
                        "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.IType,APOS_PurchaseMaster.HSN,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Cess, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_BillPrint.Cashier,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.BItemNote,APOS_Billing.BWeightType, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCPER,APOS_Billing.PDISCAMT,APOS_BillPrint.Point_Discount,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.OLDPOINT,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_BillPrint.BTableNo,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,APOS_SaleInfo.PrintPaymentQR,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PMBNo,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=@Date and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Location=@Location and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(getbilldate));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    DataSet ds = new DataSet();
                    da.Fill(dt);
                    da.Fill(ds);
                    for (int i = 0; i < copies; i++)
                    {
                        ReportDocument r = new ReportDocument();
                        r.Load(@"C:\JALNOREX\" + btype + ".rpt");
                        // Same subreport rule as the GT3 trio: the layout must have a subreport at
                        // index 0 to take the copy in ds.
                        r.Subreports[0].SetDataSource(ds.Tables[0]);
                        r.SetDataSource(dt);
                        r.SetParameterValue("PQRPATH", System.IO.File.Exists(path + cmbPOS.Text.Trim() + "-" + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg") && (showdefqr.Equals("N")) ? path + cmbPOS.Text.Trim() + "-" + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg" : "C:\\JALNOREX\\DEFBANKPQR.jpg");
                        r.SetParameterValue("Header", cmpname);
                        r.SetParameterValue("CSNAME", comsname);
                        // Every copy, including repeats, is labelled "ORIGINAL", because the value
                        // does not depend on i.
                        r.SetParameterValue("TYPEB", "ORIGINAL");
                        r.SetParameterValue("SNO", sno);
                        r.PrintOptions.PrinterName = printername;
                        r.PrintToPrinter(1, true, 0, 0);
                        if (wasalednbill == "Y" && i == 0)
                        {
                            r.ExportToDisk(ExportFormatType.PortableDocFormat, path + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(getbilldate).ToString("dd MMMM yyyy") + ".pdf");
                            POS.Class.WHATSAPPAUTOMATION.SendSaleBillSms(path + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(getbilldate).ToString("dd MMMM yyyy") + ".pdf", getcntno, defmsgtype, firm, session);
                            File.Delete(Path.Combine(path, POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(getbilldate).ToString("dd MMMM yyyy") + ".pdf"));
                        }
                        r.Close();
                        r.Dispose();
                    }
                }
                else
                {
                    // This is the fallback for every other btype. It adds coupon discount columns,
                    // customer city, state and country, one column per payment mode, and order and
                    // delivery fields. No subreport is bound, so the layout must not rely on one
                    // for its data.
                    string query =
                       "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.IType,APOS_PurchaseMaster.HSN,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Cess, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_BillPrint.Cashier,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCPER,APOS_Billing.PDISCAMT,APOS_Billing.COUDISCPER,APOS_Billing.COUDISCAMT,APOS_Billing.BItemNote,APOS_Billing.BWeightType, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.BTableNo,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,APOS_SaleInfo.PrintPaymentQR,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PMBNo,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_Country,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Paytm,APOS_BillPrint.UPI,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Cheque,APOS_BillPrint.Swiggy,APOS_BillPrint.Zomato,APOS_BillPrint.GPay,APOS_BillPrint.PhonePe,APOS_BillPrint.BPOrderType,APOS_BillPrint.BDeliveryPerson,APOS_BillPrint.BDPMobileNo,APOS_BillPrint.CouCode,APOS_BillPrint.CouAmt,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=@Date and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Location=@Location and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", txtBillNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(getbilldate));
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // Same per-copy loop as the GT3 branches. Zero copies prints nothing and sends
                    // nothing.
                    for (int i = 0; i < copies; i++)
                    {
                        ReportDocument r = new ReportDocument();
                        r.Load(@"C:\JALNOREX\" + btype + ".rpt");
                        r.SetDataSource(dt);
                        r.SetParameterValue("PQRPATH", System.IO.File.Exists(path + cmbPOS.Text.Trim() + "-" + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg") && (showdefqr.Equals("N")) ? path + cmbPOS.Text.Trim() + "-" + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR.jpg" : "C:\\JALNOREX\\DEFBANKPQR.jpg");
                        r.SetParameterValue("Header", cmpname);
                        r.SetParameterValue("CSNAME", comsname);
                        r.SetParameterValue("SNO", sno);
                        r.PrintOptions.PrinterName = printername;
                        r.PrintToPrinter(1, true, 0, 0);
                        // As with the GT3 layouts, the PDF is sent only on the first printed copy.
                        if (wasalednbill == "Y" && i == 0)
                        {
                            r.ExportToDisk(ExportFormatType.PortableDocFormat, path + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(getbilldate).ToString("dd MMMM yyyy") + ".pdf");
                            POS.Class.WHATSAPPAUTOMATION.SendSaleBillSms(path + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(getbilldate).ToString("dd MMMM yyyy") + ".pdf", getcntno, defmsgtype, firm, session);
                            File.Delete(Path.Combine(path, POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Bill-" + Convert.ToDateTime(getbilldate).ToString("dd MMMM yyyy") + ".pdf"));
                        }
                        r.Close();
                        r.Dispose();
                    }
                }

                // Runs after whichever bill branch was taken, and only when calcou is "Y" and
                // couponprint is "True". If either flag is off, the coupon query, prompt and sends
                // are skipped.
                if (calcou == "Y" && couponprint == "True")
                {
                    // Called before coupontype is used to pick the coupon layout below.
                    CouponTypeConfigure();

                    // Picks this bill's coupons at this POS and firm that have GU = 'N' and a
                    // CouDate equal to the date field. The joins to Customer (on Cust_Code) and
                    // SaleInfo (on POS and firm) drop coupons that have no matching customer or
                    // sale info row.
                    string query2 = "select AUTO_COUPON.Cust_Code,AUTO_COUPON.POS_Code,AUTO_COUPON.DPOS,AUTO_COUPON.CouponNo,AUTO_COUPON.BarCouponNo,AUTO_COUPON.BillNo,AUTO_Coupon.BillAmount,AUTO_COUPON.BillActAmount,AUTO_COUPON.CouponAmt,AUTO_COUPON.CouDate,AUTO_COUPON.ActFromDate,AUTO_COUPON.ActToDate,AUTO_COUPON.GU,AUTO_COUPON.Session,AUTO_COUPON.Firm,APOS_Customer.Cust_Code as Expr1,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_MobileNo,APOS_SaleInfo.CouponSection from AUTO_COUPON INNER JOIN APOS_Customer ON AUTO_COUPON.Cust_Code=APOS_Customer.Cust_Code INNER JOIN APOS_SaleInfo on AUTO_COUPON.POS_Code =APOS_SaleInfo.POS_Code and AUTO_COUPON.Firm=APOS_SaleInfo.Firm where AUTO_COUPON.POS_Code=@POS_Code and AUTO_COUPON.BillNo = @BillNo and AUTO_COUPON.GU = 'N' and AUTO_COUPON.CouDate=@Date and AUTO_COUPON.Firm=@Firm";
                    da = new SqlDataAdapter(query2, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@BillNo", txtBillNo.Text.Trim());
                    // Coupons are matched on the date field, and the coupon PDF name below is
                    // built from the same value.
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    // Reusing dt replaces the bill rows, which the bill reports no longer need at
                    // this point.
                    dt = new DataTable();
                    da.Fill(dt);

                    // With no matching coupon rows there is no prompt and nothing is printed or
                    // sent.
                    if (dt.Rows.Count > 0)
                    {
                        // Asked once for all coupon copies. Cancel skips both printing and
                        // sending.
                        if (MessageBox.Show("DO YOU WANT TO PRINT ?", "PRINT INFORMATION", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
                        {
                            // Coupon copies use couponcop and go to couponprinternm, not the
                            // bill's copies and printername. Zero copies means nothing prints and
                            // nothing is sent.
                            for (int f = 0; f < couponcop; f++)
                            {
                                ReportDocument r = new ReportDocument();
                                r.Load(@"C:\JALNOREX\" + coupontype + ".rpt");
                                r.SetDataSource(dt);
                                r.SetParameterValue("Header", cmpname);
                                r.SetParameterValue("SNO", sno);
                                r.PrintOptions.PrinterName = couponprinternm;
                                r.PrintToPrinter(1, true, 0, 0);

                                // This block is inside the copy loop. With wacoupon set to "Y",
                                // the coupon PDF and the generated coupon image are both sent only
                                // on the first printed copy.
                                if (wacoupon == "Y" && f == 0)
                                {
                                    // Named like the bill PDF but with "-Coupon-" and the date
                                    // field. Example: replaced bill text "B7" gives "B7-Coupon-"
                                    // plus the formatted date and ".pdf" under path.
                                    r.ExportToDisk(ExportFormatType.PortableDocFormat, path + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Coupon-" + Convert.ToDateTime(date).ToString("dd MMMM yyyy") + ".pdf");
                                    POS.Class.WHATSAPPAUTOMATION.SendSaleBillSms(path + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Coupon-" + Convert.ToDateTime(date).ToString("dd MMMM yyyy") + ".pdf", getcntno, defmsgtype, firm, session);

                                    POS.Class.DigitalCouponGenerator gc = new POS.Class.DigitalCouponGenerator();
                                    // The code is the trimmed bill number followed by whatever
                                    // comes after the first "G" in billcustcode. Example: bill
                                    // "B7" with "CG105" gives "B7105". If there is no "G", IndexOf
                                    // returns -1, so the whole code is appended. A null
                                    // billcustcode, or a percouamt or actcoutdate that cannot be
                                    // converted, throws here after the PDF has already been sent.
                                    // In that case the PDF is not deleted.
                                    string admimage = gc.GenerateCoupon(1,getcname,txtBillNo.Text.Trim() + billcustcode.Substring(billcustcode.IndexOf("G") + 1), Convert.ToDecimal(percouamt), Convert.ToDateTime(actcoutdate), firm, couponpath);
                                    // Sends the image file path returned by GenerateCoupon, marked
                                    // as "Image", to the same contact number used for the bill.
                                    POS.Class.WHATSAPPAUTOMATION.SendCouponSms(getcntno, getcname, "", admimage, "Image", defmsgtype, firm, session);

                                    // The generated image is removed right after sending.
                                    File.Delete(admimage);

                                    // The coupon PDF is deleted only after both the PDF send and
                                    // the image send have finished. Path.Combine needs path to end
                                    // with a separator to match the exported name.
                                    File.Delete(Path.Combine(path, POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-Coupon-" + Convert.ToDateTime(date).ToString("dd MMMM yyyy") + ".pdf"));
                                }
                                // Each coupon report object is released inside the loop, so every
                                // copy loads the layout fresh.
                                r.Close();
                                r.Dispose();
                            }
                        }
                    }
                }

                // Customer messages need sendcustsms "True". After that, smsbs and smsamt each
                // control one message on their own, so either, both or neither may be sent.
                if (sendcustsms == "True")
                {
                    if (smsbs == "Y")
                    {
                        // Only the exact text "Whats App Automation" routes to WHATSAPPAUTOMATION.
                        // Any other message type, including an unknown one, goes to the SENDSMS
                        // class.
                        if (defmsgtype.Equals("Whats App Automation"))
                        {
                            POS.Class.WHATSAPPAUTOMATION.SendSms(getcname, getcntno, defmsgtype, firm, session);
                        }
                        else
                        {
                            POS.Class.SENDSMS.SendSms(getcname, getcntno, defmsgtype, firm, session);
                        }
                    }
                    // The amount message carries settamount and admbillno, with the channel chosen
                    // the same way as above.
                    if (smsamt == "Y")
                    {
                        if (defmsgtype.Equals("Whats App Automation"))
                        {
                            // Argument order differs between the two senders' methods. This one
                            // takes the number first, then the name.
                            POS.Class.WHATSAPPAUTOMATION.SendAmtSms(getcntno, getcname, settamount, admbillno, defmsgtype, firm, session);
                        }
                        else
                        {
                            POS.Class.SENDSMSAMT.SendSms(getcntno, getcname, settamount, admbillno, defmsgtype, firm, session);
                        }
                    }
                }
                // This check sits outside the sendcustsms gate, so the message to OPHNO is sent
                // whenever smsbamt is "Y", even with customer messages off.
                if (smsbamt == "Y")
                {
                    if (defmsgtype.Equals("Whats App Automation"))
                    {
                        // Takes the name, OPHNO, bill number and amount in that order, which is
                        // different from SendAmtSms above.
                        POS.Class.WHATSAPPAUTOMATION.SendAmtAdminSms(getcname, OPHNO, admbillno, settamount, defmsgtype, firm, session);
                    }
                    else
                    {
                        POS.Class.SENDSMSAMTADMIN.SendSms(getcname, OPHNO, admbillno, settamount, defmsgtype, firm, session);
                    }
                }
                // Reached only when every step above succeeded. On failure, each catch calls
                // getRESET instead, so a normal run resets once.
                getRESET();
                
            }
            catch (SqlException sqlError)
            {
                // The SqlException handler must come before the general Exception one, because C#
                // does not allow a base-type catch ahead of a derived one. The captions tell
                // database failures apart from all others.
                System.Windows.Forms.MessageBox.Show(sqlError.Message, "Print Error 2392", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                getRESET();
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show(x.Message, "Print Error 2397", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // Reset still runs after any other failure, such as a missing layout, a bad date
                // or a send error. The finally block then closes con on every path, including
                // after these message boxes, and closing an already-closed connection has no
                // effect.
                getRESET();
            }
            finally { con.Close(); }
        }


    }
}
