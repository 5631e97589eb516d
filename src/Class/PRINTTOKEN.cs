/*
 * Prints kitchen or counter tokens for one bill through Crystal Reports. SendPTOKEN does nothing
 * unless tknprint is "True". It then picks a branch by tkntype, queries the bill's lines joined
 * with print header, customer and, for grouped types, item data, and prints them with a report
 * file named after tkntype, once per copy. GT3-TOKEN1 prints one token per item group of the firm,
 * GT3-TOKEN3 one per kitchen on that kitchen's own printer, and every other type prints the whole
 * bill to tokenprintername. The adapter, tables and printer name live in static fields shared
 * across branches and calls, so each step replaces the values the previous one left.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;

namespace POS.Class
{
    public class PRINTTOKEN
    {
        /// <summary>
        /// Replaced on each call by a new connection built from dlac's connection string. It is
        /// never opened here, because each adapter's Fill opens and closes it around the query.
        /// </summary>
        public static SqlConnection con = new SqlConnection();
        public static DataLAccess dlac = new DataLAccess();
        public static SqlDataAdapter da;
        public static DataTable dt;
        /// <summary>
        /// dtsubtoken holds the kitchen list and dssubtoken holds the printer lookup for one
        /// kitchen; both are used only by the GT3-TOKEN3 branch.
        /// </summary>
        public static DataTable dtsubtoken;
        public static DataSet dssubtoken;
        public static string subtokenprntname;
        public static PrintDocument printdocumnentcat;
        public static string tkntype;
        /// <summary>
        /// Returns "PRINT TOKEN" after any normal run, even when nothing printed (tknprint not
        /// "True", no matching rows, or copies below 1), and otherwise the text of the caught
        /// exception, so callers must compare the string. A null billno, pcode, date or session
        /// becomes an empty string, while firm is passed as given.
        /// </summary>
        public static string SendPTOKEN(string billno, string pcode, string firm, string date, int copies, string tkntype, string tknprint, string session, string cmpname, string sno, string tokenprintername, string mname)
        {
            try
            {
                // The comparison is exact and case-sensitive, so "true" or "TRUE" skips all
                // printing and still returns "PRINT TOKEN".
                if (tknprint == "True")
                {
                    dlac.CreateConnection();
                    // dlac.SqlCon is read right after CreateConnection, and only its connection
                    // string is copied into a fresh connection.
                    con = new SqlConnection(dlac.SqlCon.ConnectionString);
                    // GT3-TOKEN1 runs one bill query per group code listed in APOS_Group_Master
                    // for the firm, so each group's lines on this bill print as a separate token.
                    if (tkntype == "GT3-TOKEN1")
                    {
                        da = new SqlDataAdapter("select GroupCode from APOS_Group_Master where Firm=@Firm", con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            // dt is reassigned inside this loop, but the enumerator was taken from
                            // the group table when the loop began, so every group row is still
                            // visited.
                            foreach (DataRow row in dt.AsEnumerable())
                            {
                                // Joins to the print header on bill number, session and firm, to
                                // the purchase master on item code, location and firm, and to the
                                // customer on customer code. Being inner joins, they drop lines
                                // with no match. The date string is parsed with SQL Server style
                                // 103, day/month/year.
                                da = new SqlDataAdapter("SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date, APOS_Billing.Item_Description, APOS_Billing.Quantity,APOS_Billing.BItemNote,APOS_Billing.BWeightType, APOS_BillPrint.BPOrderType,APOS_BillPrint.OrderNo, APOS_PurchaseMaster.Item_Group,APOS_Customer.Cust_Name,APOS_Customer.Cust_MobileNo FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.GroupCode=@GroupCode and  APOS_Billing.Bill_No=@Bill_No and APOS_Billing.Date=Convert(DateTime,@Date,103) and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm", con);
                                da.SelectCommand.Parameters.AddWithValue("@GroupCode", row["GroupCode"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Bill_No", billno ?? "");
                                da.SelectCommand.Parameters.AddWithValue("@Date", date ?? "");
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                // A group with no lines on this bill prints nothing and the loop
                                // moves on to the next group.
                                if (dt.Rows.Count > 0)
                                {
                                    // Runs copies times; copies = 2 gives w = 0 and w = 1, and
                                    // copies of 0 or less prints nothing. Each copy loads, prints
                                    // and disposes its own report object.
                                    for (int w = 0; w <= copies - 1; w++)
                                    {
                                        ReportDocument objRpt = new ReportDocument();
                                        // The layout file is the tkntype value plus ".rpt" in the
                                        // fixed report folder on drive C, so each token type needs
                                        // its own file there.
                                        objRpt.Load(@"C:\JALNOREX\" + tkntype + ".rpt");
                                        objRpt.SetDataSource(dt);
                                        // The layout must declare Header and SNO parameters;
                                        // Header receives the firm name.
                                        objRpt.SetParameterValue("Header", firm);
                                        objRpt.SetParameterValue("SNO", sno);
                                        objRpt.PrintOptions.PrinterName = tokenprintername;
                                        // Prints one copy of all pages (start and end page 0),
                                        // uncollated; the surrounding loop supplies the copy
                                        // count.
                                        objRpt.PrintToPrinter(1, false, 0, 0);
                                        objRpt.Close();
                                        objRpt.Dispose();
                                    }
                                }
                            }
                        }
                    }
                    else if (tkntype == "GT3-TOKEN2")
                    {
                        // GT3-TOKEN2 puts all lines of the bill into one report without the
                        // purchase-master join, adding item code, rate and net amount, and prints
                        // it collated to tokenprintername.
                        da = new SqlDataAdapter("SELECT APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity,APOS_Billing.BItemNote,APOS_Billing.BWeightType, APOS_BillPrint.BPOrderType, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_Billing.Date, APOS_Billing.POS_Code,APOS_Billing.Firm,APOS_Customer.Cust_Name,APOS_Customer.Cust_MobileNo FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code  where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Bill_No=@Bill_No and APOS_Billing.Date=Convert(DateTime,@Date,103) and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm ", con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Bill_No", billno ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Date", date ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            for (int w = 0; w <= copies - 1; w++)
                            {
                                ReportDocument objRpt = new ReportDocument();
                                objRpt.Load(@"C:\JALNOREX\" + tkntype + ".rpt");
                                objRpt.SetDataSource(dt);
                                objRpt.SetParameterValue("Header", firm);
                                objRpt.SetParameterValue("SNO", sno);
                                objRpt.PrintOptions.PrinterName = tokenprintername;
                                objRpt.PrintToPrinter(1, true, 0, 0);
                                objRpt.Close();
                                objRpt.Dispose();
                            }
                        }
                    }
                    else if (tkntype == "GT3-TOKEN3")
                    {
                        // GT3-TOKEN3 checks every kitchen code of type "Kitchen" for a generic
                        // token printer set up for this machine name and firm. Kitchens without
                        // one are skipped even if the bill has lines for them.
                        da = new SqlDataAdapter("select KitchenCode from AUTO_KitchenCode where Type=@Type", con);
                        da.SelectCommand.Parameters.AddWithValue("@Type", "Kitchen");
                        dtsubtoken = new DataTable();
                        da.Fill(dtsubtoken);
                        if (dtsubtoken.Rows.Count > 0)
                        {
                            foreach (DataRow rw in dtsubtoken.AsEnumerable())
                            {
                                da = new SqlDataAdapter("select PrinterName from AUTO_PrinterSetup where KitchenCode=@KitchenCode and PrintType=@PrintType and IsGeneric=@IsGeneric and MachineName=@MachineName and Firm=@Firm", con);
                                da.SelectCommand.Parameters.AddWithValue("@KitchenCode", rw["KitchenCode"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@PrintType", "Token Print");
                                da.SelectCommand.Parameters.AddWithValue("@IsGeneric", 1);
                                da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dssubtoken = new DataSet();
                                // Filling into a named table lets the row count and printer name
                                // be read back by that name.
                                da.Fill(dssubtoken, "AUTO_PrinterSetup");
                                if (dssubtoken.Tables["AUTO_PrinterSetup"].Rows.Count > 0)
                                {
                                    // When several printer rows match, only the first is used.
                                    subtokenprntname = dssubtoken.Tables["AUTO_PrinterSetup"].Rows[0]["PrinterName"].ToString();
                                    // Uses the same joins as GT3-TOKEN1 plus net amount, but
                                    // filters on the line's BKitchenCode instead of its group
                                    // code.
                                    da = new SqlDataAdapter("SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.BItemNote,APOS_Billing.BWeightType,APOS_BillPrint.OrderNo, APOS_BillPrint.BPOrderType, APOS_PurchaseMaster.Item_Group,APOS_Customer.Cust_Name,APOS_Customer.Cust_MobileNo FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.BKitchenCode=@KitchenCode and  APOS_Billing.Bill_No=@Bill_No and APOS_Billing.Date=Convert(DateTime,@Date,103) and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm", con);
                                    da.SelectCommand.Parameters.AddWithValue("@KitchenCode", rw["KitchenCode"].ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", billno ?? "");
                                    da.SelectCommand.Parameters.AddWithValue("@Date", date ?? "");
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    if (dt.Rows.Count > 0)
                                    {
                                        for (int w = 0; w <= copies - 1; w++)
                                        {
                                            ReportDocument objRpt = new ReportDocument();
                                            objRpt.Load(@"C:\JALNOREX\" + tkntype + ".rpt");
                                            objRpt.SetDataSource(dt);
                                            objRpt.SetParameterValue("Header", firm);
                                            objRpt.SetParameterValue("SNO", sno);
                                            // Each kitchen's token goes to its looked-up printer,
                                            // not to tokenprintername.
                                            objRpt.PrintOptions.PrinterName = subtokenprntname;
                                            objRpt.PrintToPrinter(1, false, 0, 0);
                                            objRpt.Close();
                                            objRpt.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other tkntype prints the whole bill like GT3-TOKEN2, using a layout
                        // file named after that tkntype.
                        da = new SqlDataAdapter("SELECT APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount,APOS_Billing.BItemNote,APOS_Billing.BWeightType, APOS_BillPrint.BPOrderType, APOS_Billing.Date, APOS_Billing.POS_Code,APOS_Billing.Firm,APOS_Customer.Cust_Name,APOS_Customer.Cust_MobileNo FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Bill_No=@Bill_No and APOS_Billing.Date=Convert(DateTime,@Date,103) and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm ", con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Bill_No", billno ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Date", date ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            for (int w = 0; w <= copies - 1; w++)
                            {
                                ReportDocument objRpt = new ReportDocument();
                                objRpt.Load(@"C:\JALNOREX\" + tkntype + ".rpt");
                                objRpt.SetDataSource(dt);
                                objRpt.SetParameterValue("Header", firm);
                                objRpt.SetParameterValue("SNO", sno);
                                objRpt.PrintOptions.PrinterName = tokenprintername;
                                objRpt.PrintToPrinter(1, true, 0, 0);
                                objRpt.Close();
                                objRpt.Dispose();
                            }
                        }
                    }
                }
                return "PRINT TOKEN";
            }
            catch (SqlException sqlex)
            {
                // Database errors and all other errors come back to the caller as exception text
                // instead of being rethrown.
                return sqlex.ToString();
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }
    }
}
