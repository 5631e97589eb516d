/*
 * Prints a sale bill through a Crystal Reports template and can also export it as a PDF to hand on
 * for sending. SendPBILL gets a connection string from DataLAccess and runs one joined query for
 * the bill's lines, totals, store settings and customer. It feeds those rows to both the main
 * report and its first subreport. For each copy it loads a fresh template, sets the QR image path
 * and header parameters, and prints to the named printer. On the first copy it can also export,
 * pass on and delete a PDF. Success and failure both come back as a string, not as an exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using CrystalDecisions.Shared;


namespace POS.Class
{
    public class PRINTBILL
    {

        /// <summary>
        /// These static fields are shared by every call, and each call of SendPBILL replaces con,
        /// da and dt, so after a call they hold that call's objects.
        /// </summary>
        public static SqlConnection con = new SqlConnection();
        public static SqlDataAdapter da;
        public static DataTable dt;
        public static PrintDocument printdocumnent;
        /// <summary>
        /// CreateConnection is called on this one shared instance, and only the connection string
        /// of its SqlCon is reused to build con.
        /// </summary>
        public static DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Returns "PRINT BILL" once all copies are handled, or the exception text otherwise, so
        /// callers must compare the returned string. When copies is zero or negative the loop does
        /// not run and nothing prints, but "PRINT BILL" is still returned. btype chooses both the
        /// query branch and the template, the .rpt of the same name in the fixed report folder on
        /// drive C.
        /// </summary>
        public static string SendPBILL(string billno, ComboBox cmbPOS, string pcode, string firm, string session, string date, int copies, string btype, string sno, string comsname, string printername, string defmsgtype, string wasaletabill, string getcntno, string path,string showdefqr)
        {
            try
            {      
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                // GT3-B16 is the only type whose query also selects Point_Discount, OLDPOINT,
                // Point and Point_Type and whose report gets the TYPEB parameter, so its template
                // must accept both. The two branches otherwise run the same steps.
                if (btype== "GT3-B16")
                {
                    // Because every join is an inner join, a bill line is returned only if it has
                    // a purchase-master row for the same item, location and firm, an item-master
                    // row for the same POS, a sale-info row and a customer row. The server parses
                    // @Date with style 103, so date must be day/month/year text.
                    da = new SqlDataAdapter("SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.BItemNote, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.IType,APOS_PurchaseMaster.HSN,APOS_SaleInfo.Background_Image,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Cess, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_BillPrint.Cashier,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.OrderNo,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCPER,APOS_Billing.PDISCAMT,APOS_Billing.BWeightType,APOS_BillPrint.Point_Discount,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.OLDPOINT,APOS_BillPrint.Point,APOS_BillPrint.Point_Type,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,APOS_SaleInfo.PrintPaymentQR,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PMBNo,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=Convert(DateTime,@Date,103) and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm", con);
                    // A null argument is sent as DBNull, and a comparison with NULL in the WHERE
                    // clause is never true, so the query then returns no rows.
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", (object)billno ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Date", (object)date ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)pcode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
                    dt = new DataTable();
                    DataSet ds = new DataSet();
                    // Filling twice runs the query twice: dt feeds the main report and
                    // ds.Tables[0] feeds the subreport, so each gets its own table of the same
                    // rows.
                    da.Fill(dt);
                    da.Fill(ds);

                    // A new report is loaded on each pass and each print asks for one copy, so
                    // copies sets the count. An exception part way through leaves the earlier
                    // copies already printed.
                    for (int cnt = 0; cnt < copies; cnt++)
                    {

                        CrystalDecisions.CrystalReports.Engine.ReportDocument BillReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                        BillReportDocument.Load(@"C:\JALNOREX\" + btype + ".rpt");

                        // The template must contain at least one subreport, or this throws and the
                        // error text is returned before anything prints.
                        BillReportDocument.Subreports[0].SetDataSource(ds.Tables[0]);

                        BillReportDocument.SetDataSource(dt);
                        // The per-bill payment QR image is used only when showdefqr is "N" and the
                        // existence check passes. Otherwise the default bank QR under
                        // C:\JALNOREX is shown.
                        BillReportDocument.SetParameterValue("PQRPATH", File.Exists(path + pcode + "-" + REPLACEPATTERN.GetReplaceValue(billno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? path + cmbPOS.Text.Trim() + "-" + REPLACEPATTERN.GetReplaceValue(billno) + "-" + session + "PQR.jpg" : @"C:\JALNOREX\DEFBANKPQR.jpg");
                        BillReportDocument.SetParameterValue("Header", firm);
                        BillReportDocument.SetParameterValue("CSNAME", comsname);
                        BillReportDocument.SetParameterValue("SNO", sno);
                        BillReportDocument.SetParameterValue("TYPEB", "ORIGINAL");
                        BillReportDocument.PrintOptions.PrinterName = printername;
                        // One collated copy, where start and end page 0 mean all pages.
                        BillReportDocument.PrintToPrinter(1, true, 0, 0);

                        // This sits inside the copies loop but runs only on the first copy, so the
                        // PDF is exported, sent and deleted once per bill. path is joined by plain
                        // concatenation here, so it must end with a directory separator.
                        if (wasaletabill == "Y" && cnt == 0)
                        {
                            // For a path ending in a backslash, the file is path plus the text
                            // GetReplaceValue returns for billno, then "-Bill-", the date as day,
                            // full month name and four-digit year, and ".pdf". Here date is parsed
                            // by Convert.ToDateTime under the current culture, not with style 103
                            // as in the query.
                            BillReportDocument.ExportToDisk(ExportFormatType.PortableDocFormat, path + REPLACEPATTERN.GetReplaceValue(billno) + "-Bill-" + Convert.ToDateTime(date).ToString("dd MMMM yyyy") + ".pdf");
                            WHATSAPPAUTOMATION.SendSaleBillSms(path + REPLACEPATTERN.GetReplaceValue(billno) + "-Bill-" + Convert.ToDateTime(date).ToString("dd MMMM yyyy") + ".pdf", getcntno, defmsgtype, firm, session);
                            // The PDF is removed as soon as SendSaleBillSms returns, so that call
                            // must be finished with the file by then. When path ends with a
                            // separator, Path.Combine yields the same path as the concatenation
                            // above.
                            File.Delete(Path.Combine(path, REPLACEPATTERN.GetReplaceValue(billno) + "-Bill-" + Convert.ToDateTime(date).ToString("dd MMMM yyyy") + ".pdf"));
                        }

                        // Close and Dispose on each pass release the loaded template before the
                        // next copy loads it again.
                        BillReportDocument.Close();
                        BillReportDocument.Dispose();
                    }
                }
                else
                {
                    // Same joins, filter and parameters as the GT3-B16 branch, without the four
                    // point columns.
                    da = new SqlDataAdapter("SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.BItemNote, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.IType,APOS_PurchaseMaster.HSN,APOS_SaleInfo.Background_Image,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Billing.VAT_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_BillPrint.Cess, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_BillPrint.Cashier,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Billing.PDISCPER,APOS_Billing.PDISCAMT,APOS_BillPrint.Round_Value,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.BWeightType, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.OrderNo,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,APOS_SaleInfo.PrintPaymentQR,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_Identifier,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PMBNo,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_BillPrint.Service_ChargePer,APOS_BillPrint.Service_ChargeAmt,APOS_BillPrint.Service_ChargeRoundAmt FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=Convert(DateTime,@Date,103) and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm", con);
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", (object)billno ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Date", (object)date ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)pcode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
                    dt = new DataTable();
                    DataSet ds = new DataSet();
                    da.Fill(dt);
                    da.Fill(ds);

                    for (int cnt = 0; cnt < copies; cnt++)
                    {

                        CrystalDecisions.CrystalReports.Engine.ReportDocument BillReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                        BillReportDocument.Load(@"C:\JALNOREX\" + btype + ".rpt");

                        BillReportDocument.Subreports[0].SetDataSource(ds.Tables[0]);

                        BillReportDocument.SetDataSource(dt);
                        // The file tested is named with pcode, while the path passed to the report
                        // is built from cmbPOS.Text, so the two name the same file only when the
                        // trimmed POS text equals pcode.
                        BillReportDocument.SetParameterValue("PQRPATH", File.Exists(path + pcode + "-" + REPLACEPATTERN.GetReplaceValue(billno) + "-" + session + "PQR.jpg") && showdefqr.Equals("N") ? path + cmbPOS.Text.Trim() + "-" + REPLACEPATTERN.GetReplaceValue(billno) + "-" + session + "PQR.jpg" : @"C:\JALNOREX\DEFBANKPQR.jpg");
                        BillReportDocument.SetParameterValue("Header", firm);
                        BillReportDocument.SetParameterValue("CSNAME", comsname);
                        BillReportDocument.SetParameterValue("SNO", sno);
                        // TYPEB is not set on this branch, so this template must not require it.
                        BillReportDocument.PrintOptions.PrinterName = printername;
                        BillReportDocument.PrintToPrinter(1, true, 0, 0);

                        if (wasaletabill == "Y" && cnt == 0)
                        {
                            BillReportDocument.ExportToDisk(ExportFormatType.PortableDocFormat, path + REPLACEPATTERN.GetReplaceValue(billno) + "-Bill-" + Convert.ToDateTime(date).ToString("dd MMMM yyyy") + ".pdf");
                            WHATSAPPAUTOMATION.SendSaleBillSms(path + REPLACEPATTERN.GetReplaceValue(billno) + "-Bill-" + Convert.ToDateTime(date).ToString("dd MMMM yyyy") + ".pdf", getcntno, defmsgtype, firm, session);
                            File.Delete(Path.Combine(path, REPLACEPATTERN.GetReplaceValue(billno) + "-Bill-" + Convert.ToDateTime(date).ToString("dd MMMM yyyy") + ".pdf"));
                        }

                        BillReportDocument.Close();
                        BillReportDocument.Dispose();
                    }
                }                

                return ("PRINT BILL");
            }
            catch (SqlException sqlException)
            {
                // Database errors and all other failures are returned as ToString text, stack
                // trace included, rather than rethrown.
                return (sqlException.ToString());
            }
            catch (Exception e)
            {
                return (e.ToString());
            }
        }
    }
}
