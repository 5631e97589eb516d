/*
 * Prints a token that lists the items cancelled from a bill, using a fixed Crystal Reports
 * template. SendPTOKEN reads the APOS_CancelBillItem rows that match one POS, bill, date, session
 * and firm into the shared dt. It then loads, fills and prints the template once for each
 * requested copy on the token printer. It returns a fixed text on success and the exception text
 * on failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace POS.Class
{
   public class PRINTBMCANCELTOKEN
    {

        /// <summary>
        /// These fields are static and shared by every call, and each call replaces con, da and dt.
        /// </summary>
        public static SqlConnection con = new SqlConnection();
        public static SqlDataAdapter da;
        public static DataTable dt;
        public static DataTable dtsubtoken;
        public static DataLAccess dlac = new DataLAccess();
        public static DataSet dssubtoken;
        public static PrintDocument printdocumnentcat;
        public static string tkntype;
        public static string subtokenprntname;

        public static string SendPTOKEN(string billno, string pcode, string firm, string date, int copies, string session, string cmpname, string sno, string tokenprintername, string mname)
        {
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);

                da = new SqlDataAdapter("SELECT APOS_CancelBillItem.CItemCode, APOS_CancelBillItem.CItemName, APOS_CancelBillItem.CItemQty, APOS_CancelBillItem.CItemRate,APOS_CancelBillItem.CItemDate, APOS_CancelBillItem.CBillNo, APOS_CancelBillItem.CBillDate, APOS_CancelBillItem.CBPOrderType, APOS_CancelBillItem.CItemPOS,APOS_CancelBillItem.CItemLocation,APOS_CancelBillItem.CItemSession,APOS_CancelBillItem.CItemFirm FROM APOS_CancelBillItem  where APOS_CancelBillItem.CItemPOS=@CItemPOS and APOS_CancelBillItem.CBillNo=@CBillNo and APOS_CancelBillItem.CItemDate=@CItemDate and APOS_CancelBillItem.CItemSession=@CItemSession and APOS_CancelBillItem.CItemFirm=@CItemFirm", con);
                da.SelectCommand.Parameters.AddWithValue("@CItemPOS", pcode);
                da.SelectCommand.Parameters.AddWithValue("@CBillNo", billno);
                // date is parsed by Convert.ToDateTime under the current culture and sent as a
                // DateTime, so CItemDate must equal it exactly, time part included. Text the
                // culture cannot parse throws, and the error comes back as the returned string.
                da.SelectCommand.Parameters.AddWithValue("@CItemDate", Convert.ToDateTime(date));
                da.SelectCommand.Parameters.AddWithValue("@CItemSession", session);
                da.SelectCommand.Parameters.AddWithValue("@CItemFirm", firm);


                dt = new DataTable();
                // An empty result is not treated as an error, so the loop still runs copies times.
                da.Fill(dt);

                for (int cnt = 0; cnt < copies; cnt++)
                {

                    CrystalDecisions.CrystalReports.Engine.ReportDocument BillReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                    BillReportDocument.Load(@"C:\JALNOREX\GT3-CANCELBILLITEMKOT.rpt");

                    BillReportDocument.SetDataSource(dt);
                    BillReportDocument.SetParameterValue("SNO", sno);
                    BillReportDocument.PrintOptions.PrinterName = tokenprintername;
                    // Prints one collated copy of all pages on each pass.
                    BillReportDocument.PrintToPrinter(1, true, 0, 0);

                    BillReportDocument.Close();
                    BillReportDocument.Dispose();
                }


                // Callers must compare against this exact text to detect success.
                return ("PRINT CANCEL ITEM BILL TOKEN");
            }
            catch (SqlException sqlException)
            {
                return (sqlException.ToString());
            }
            catch (Exception e)
            {
                return (e.ToString());
            }
        }
    }
}
