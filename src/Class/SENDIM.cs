/*
 * Mails a customer their bill as an attached file. SendMail reads the sender address, password,
 * export folder and format from an INI file. It queries every line of the bill with its print
 * header, item, sale-info and customer details, and binds the rows to a Crystal report named by
 * btype. The report is exported to a PDF or Excel file in the export folder. When
 * CheckInternetConnection's test request succeeds, that file is sent through Gmail's SMTP server
 * to seid.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Net.Mail;
using System.CodeDom.Compiler;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Class
{
    public class SENDIM
    {
        /// <summary>
        /// The connection, adapter, table, mail and settings fields are static, so each call
        /// overwrites the values left by the previous one.
        /// </summary>
        public static SqlConnection con = new SqlConnection();
        public static DataLAccess dlac = new DataLAccess();
        public static SqlDataAdapter da;
        public static DataTable dt;
        public static string eid;
        public static string epwd;
        public static MailMessage mailMessage;
        public static string subject, path, rptfmt, body;
        /// <summary>
        /// Exports the bill report to a file and mails it as an attachment. Sender, password,
        /// export folder and format come from AJB.ini. The result is "MAIL SEND" once the mail is
        /// sent, and "MAIL NOT SEND" otherwise.
        /// </summary>
        public static string SendMail(string billno, string date, string firm, string pcode, string seid, string sno, string btype)
        {
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                IniFile ini = new IniFile("C:\\JALNOREX\\AJB.ini");
                eid = ini.IniReadValue("AJB", "EID");
                epwd = ini.IniReadValue("AJB", "EPWD");
                path = ini.IniReadValue("AJB", "PATH");
                rptfmt = ini.IniReadValue("AJB", "RPTFMT");
                subject = "INVOICE FROM " + firm;
                // A null or empty sno is replaced by a fixed footer text for the report's SNO
                // parameter.
                if (string.IsNullOrEmpty(sno))
                {
                    sno = "Developed by TELRONO";
                }
                // Filters on the print header's bill number, date (style 103, day/month/year), POS
                // code and firm; session only links rows in the join. Inner joins drop lines
                // without a matching item, sale info, item master entry or customer.
                da = new SqlDataAdapter("SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_Billing.ST,APOS_Billing.VT,APOS_Billing.ST_Value,APOS_Billing.VT_Value,APOS_PurchaseMaster.HSN,APOS_PurchaseMaster.IType, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_BillPrint.Round_Value, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_AADHAR,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=Convert(DateTime,@Date,103) and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", billno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Date", date ?? "");
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                DataSet ds = new DataSet();
                // The same query runs twice. dt feeds the main report and the DataSet's first
                // table feeds the first subreport, so the layout needs at least one subreport.
                da.Fill(dt);
                da.Fill(ds);
                ReportDocument objRpt = new ReportDocument();
                objRpt.Load(@"C:\JALNOREX\" + btype + ".rpt");
                objRpt.Subreports[0].SetDataSource(ds.Tables[0]);
                objRpt.SetDataSource(dt);
                objRpt.SetParameterValue("Header", firm);
                objRpt.SetParameterValue("SNO", sno);

                // RPTFMT must be exactly "Excel" to get an .xls file; any other value, including
                // empty, gives a PDF.
                if (rptfmt == "Excel")
                {
                    // The file name is PATH followed directly by the bill number, so PATH must end
                    // with a separator; a PATH of "D:\Bills\" and bill B12 gives
                    // "D:\Bills\B12.xls".
                    objRpt.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.Excel, path + billno + ".xls");
                }
                else
                {
                    objRpt.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, path + billno + ".pdf");
                }
                
                if (rptfmt == "Excel")
                {
                    // body holds the exported file's path, which is used below as the attachment,
                    // not as the mail text.
                    body = path + billno + ".xls";
                }
                else
                {
                    body = path + billno + ".pdf";
                }

                // If the connectivity check fails, the file is still exported but no mail is sent,
                // and the method returns "MAIL NOT SEND".
                if (CheckInternetConnection())
                {
                    // Both using blocks dispose the message, which also releases the attached
                    // file, and the SMTP client once sending finishes.
                    using (mailMessage = new MailMessage(eid, seid))
                    using (SmtpClient SmtpServer = new SmtpClient
                    {
                        Host = "smtp.gmail.com",
                        Port = 587,
                        UseDefaultCredentials = true,
                        Credentials = new System.Net.NetworkCredential(eid, epwd)
                    })
                    {
                        mailMessage.Subject = subject;
                        mailMessage.Body = "PLEASE FIND AN ATTACHMENT";
                        mailMessage.IsBodyHtml = true;
                        Attachment att = new Attachment(body);
                        if (att != null)
                        {
                            mailMessage.Attachments.Add(att);
                        }
                        SmtpServer.EnableSsl = true;
                        SmtpServer.Send(mailMessage);
                    }
                    return "MAIL SEND";
                }
                return "MAIL NOT SEND";
            }
            catch (Exception ex)
            {
                // Reports "MAIL NOT SEND" on failure; the error text is not returned.
                ex.ToString(); con.Close(); return "MAIL NOT SEND";
            }
        }
        /// <summary>
        /// Returns true only when a read stream to a fixed public web address opens; the stream is
        /// closed at once, and any exception, such as a timeout or name lookup failure, gives
        /// false.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new System.Net.WebClient())
                {
                    using (client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
