/*
 * Shows a saved quotation or estimate again in a Crystal Reports viewer, built from order rows
 * read out of SQL Server. A caller fills the order key fields through ORDERNO or QEARR and then
 * shows the form. The Load handler reads those fields and looks up the firm's address in PCS_Info
 * and the order's Order_Type to pick the heading. It then runs two parameterized queries on one
 * shared connection: one for the order lines, which feed the main report, and one for combo
 * component lines, which feed its first subreport. The print type string chooses both the branch
 * and the .rpt layout, and any error is shown in a message box while the viewer stays empty.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class ReprintQEForm : Form
    {
        /// <summary>
        /// Folder that holds the .rpt layouts. Load overwrites it with a fixed folder, so a value a
        /// caller sets before the form loads has no effect.
        /// </summary>
        public string reportpath = "";
        /// <summary>
        /// Supplies the connection string. The queries below run on con, a separate SqlConnection
        /// built from that string.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Every adapter in Load shares this connection. Fill opens it when it is closed and closes
        /// it again afterwards, and the finally block in Load closes it on every path.
        /// </summary>
        SqlConnection con = null;
        /// <summary>
        /// Reused in turn for the PCS_Info, APOS_OrderPrint and order-line queries. Each query
        /// builds a new adapter and replaces the old reference, so parameters from one query never
        /// carry into the next.
        /// </summary>
        SqlDataAdapter da = null;
        /// <summary>
        /// Adapter and table pair for the combo component query, which only runs once order lines
        /// have been found.
        /// </summary>
        SqlDataAdapter daCOMBO = null;
        /// <summary>
        /// Holds the order lines that become the main report's data source.
        /// </summary>
        DataTable dt = null;
        DataTable dtCOMBO = null;
        /// <summary>
        /// Reused first for the PCS_Info lookup and then for the Order_Type lookup, each time as a
        /// fresh DataSet.
        /// </summary>
        DataSet ds = null;
        private DataSet dsRPTPATH;
        /// <summary>
        /// ORDERNO or QEARR sets the order key, and Load reads it. orderno, orderdate, pcode,
        /// session and firm filter every order query, otype picks the branch and the layout file,
        /// and Load fills ordertype.
        /// </summary>
        public string orderno, orderdate, pcode, otype, firm, ordertype;
        /// <summary>
        /// Load fills these fields. The address parts come from the first PCS_Info row for firm and
        /// stay null when there is none, and Header comes from Order_Type.
        /// </summary>
        public string add, add1, city, state, country, pin, contact, TIN, Header;
        /// <summary>
        /// sno goes to every report as its SNO parameter, and session is part of every order
        /// query's key.
        /// </summary>
        public string sno, session;

        /// <summary>
        /// Prepares the connection, then builds the controls. Nothing is queried until the form is
        /// shown.
        /// </summary>
        public ReprintQEForm()
        {
            // CreateConnection is called before SqlCon is read on the next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // Creates crystalReportViewer1, which Load and Dispose both use, and wires Load to run
            // when the form is first shown, after a setter has been called.
            InitializeComponent();
        }

        /// <summary>
        /// One of two ways to set the order key before the form is shown. Load reads these fields
        /// only once, so a call after Show does not change the report. The order number and POS
        /// code are taken trimmed from the combo boxes' text, and a null box throws here.
        /// </summary>
        public void ORDERNO(ComboBox comboText, string date, ComboBox cmbPOS, string type, string fsno, string fm, string ssn)
        {
            orderno = comboText.Text.Trim();
            // Kept as text. Load parses it with Convert.ToDateTime under the current culture, so
            // the day and month order follows the machine's settings. Text that does not parse
            // throws FormatException inside Load's try and is shown as a message.
            orderdate = date;
            pcode = cmbPOS.Text.Trim();
            // Becomes otype, which is both the .rpt file name and the branch key in Load.
            otype = type;
            sno = fsno;
            firm = fm;
            session = ssn;
        }

      
        /// <summary>
        /// Sets the same fields as ORDERNO, but from plain strings and a label. Nothing is trimmed
        /// here, so stray spaces in cmbQENo or pos reach the SQL parameters as they are.
        /// </summary>
        public void QEARR(string cmbQENo, Label lbldate, string printtype, string fsno, string pos, string defloc, string fm, string ssn)
        {
            orderno = cmbQENo;
            // The label's current text becomes the date that Load parses, so the label must
            // already show it when this is called.
            orderdate = lbldate.Text;
            otype = printtype;
            sno = fsno;
            pcode = pos;
            firm =fm;
            session = ssn;
        }
        /// <summary>
        /// Runs once, when the form is first shown. It reads the firm address, then the heading,
        /// then the order and combo rows, and builds the report only if at least one order line
        /// matches. With no lines the viewer stays empty and no message appears.
        /// </summary>
        private void ReOrderForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first matching row is read. If firm is null, the parameter has no value
                // and SQL Server rejects the query as missing a parameter, which the SqlException
                // catch shows.
                string sqlf = "select Address,Address1,City,State,Country,PinCode,Office_PhoneNo,TIN_No from PCS_Info where Company_Name=@Company_Name";
                da = new SqlDataAdapter(sqlf, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                ds = new DataSet();
                da.Fill(ds, "PCS_Info");
                // With no row, the address fields keep their earlier values, null on a new form.
                // GA5-Q1 then prints only the separators: a null city and a null state give ", ".
                if (ds.Tables["PCS_Info"].Rows.Count > 0)
                {
                    add = ds.Tables["PCS_Info"].Rows[0]["Address"].ToString();
                    add1 = ds.Tables["PCS_Info"].Rows[0]["Address1"].ToString();
                    city = ds.Tables["PCS_Info"].Rows[0]["City"].ToString();
                    state = ds.Tables["PCS_Info"].Rows[0]["State"].ToString();
                    country = ds.Tables["PCS_Info"].Rows[0]["Country"].ToString();
                    pin = ds.Tables["PCS_Info"].Rows[0]["PinCode"].ToString();
                    contact = ds.Tables["PCS_Info"].Rows[0]["Office_PhoneNo"].ToString();
                    TIN = ds.Tables["PCS_Info"].Rows[0]["TIN_No"].ToString();
                }
                // Each branch appends otype and ".rpt" to this folder to name the layout file.
                reportpath = "C:\\JALNOREX\\";
                // Order_Type decides only the heading text. The layout is still chosen by otype.
                string sql = "select Order_Type from APOS_OrderPrint where Order_No=@Order_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Order_No", orderno);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_OrderPrint");
                // If no APOS_OrderPrint row matches, Header stays unset (null on a new form) and
                // goes to the report that way.
                if (ds.Tables["APOS_OrderPrint"].Rows.Count > 0)
                {
                    ordertype = ds.Tables["APOS_OrderPrint"].Rows[0]["Order_Type"].ToString();
                    // The match is exact and case-sensitive. "Q-Quotation" gives QUOTATION,
                    // "E-Estimate" gives ESTIMATE, and any other text, such as "q-quotation" or an
                    // empty value, also gives QUOTATION.
                    if (ordertype.Equals("Q-Quotation"))
                    {
                        Header = "QUOTATION";
                    }
                    else if (ordertype.Equals("E-Estimate"))
                    {
                        Header = "ESTIMATE";
                    }
                    else
                    {
                        Header = "QUOTATION";
                    }
                }
                // otype picks one of four branches. GA4-Q1, GT3-Q1 and the fallback bind FIRM,
                // Header and SNO, while GA5-Q1 also binds five address parameters built from
                // PCS_Info. Each line query inner-joins the item master, sale info, order print
                // and customer order tables, so an order line missing from any of them is dropped.
                if (otype == "GA4-Q1")
                {
                    // Lines must match the order number, the exact Date, the POS code, the session
                    // and the firm. A parsed date with no time is midnight, so a row whose Date
                    // carries a time of day would not match.
                    string select = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description,APOS_OrderBooking.OWeightType,APOS_OrderBooking.SerialNo, APOS_OrderBooking.Quantity,APOS_OrderBooking.SubTotal,APOS_OrderBooking.Combo,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_SaleInfo.OE_Header, APOS_SaleInfo.OE_Footer, APOS_SaleInfo.Other_Info, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_OrderBooking.TRDDISCPER,APOS_OrderBooking.TRDDISCAMT,APOS_OrderPrint.Special_Discount,APOS_OrderPrint.Special_DiscAmt,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code and APOS_OrderBooking.Firm=APOS_Item_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                    da = new SqlDataAdapter(select, con);
                    da.SelectCommand.Parameters.AddWithValue("@Order_No", orderno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(orderdate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // The combo query and the report are built only when lines exist. Otherwise
                    // the branch ends and the viewer stays empty.
                    if (dt.Rows.Count > 0)
                    {
                        // Reads component rows for combo lines. The join on TransactionNo =
                        // Order_No and TCombo_Code = Item_Code means only order lines whose item
                        // code is a combo code contribute rows. An order without combos gives an
                        // empty table, which the subreport still receives.
                        string selectCOMBO = "SELECT APOS_OrderBill_Combo_Master.TransactionNo ,APOS_OrderBill_Combo_Master.TransactionBillNo,APOS_OrderBill_Combo_Master.TransactionType,APOS_OrderBill_Combo_Master.TransactionDate,APOS_OrderBill_Combo_Master.TransactionBillDate,APOS_OrderBill_Combo_Master.TransactionStatus,APOS_OrderBill_Combo_Master.TransactionBillStatus,APOS_OrderBill_Combo_Master.TCombo_Code,APOS_OrderBill_Combo_Master.TCombo_Description,APOS_OrderBill_Combo_Master.TCombo_Rate,APOS_OrderBill_Combo_Master.TComboItemGroup,APOS_OrderBill_Combo_Master.TItem_Code,APOS_OrderBill_Combo_Master.TItem_Description,APOS_OrderBill_Combo_Master.TUOM,APOS_OrderBill_Combo_Master.TQuantity,APOS_OrderBill_Combo_Master.TPrice_Breakup,APOS_OrderBill_Combo_Master.TCTaxCode,APOS_OrderBill_Combo_Master.TCess,APOS_OrderBill_Combo_Master.TEffective_Date,APOS_OrderBill_Combo_Master.TWeightType FROM APOS_OrderBooking INNER JOIN APOS_OrderBill_Combo_Master ON APOS_OrderBooking.Order_No = APOS_OrderBill_Combo_Master.TransactionNo and APOS_OrderBooking.Item_Code = APOS_OrderBill_Combo_Master.TCombo_Code and APOS_OrderBooking.POS_Code=APOS_OrderBill_Combo_Master.POS_Code and APOS_OrderBooking.Session=APOS_OrderBill_Combo_Master.Session and APOS_OrderBooking.Firm=APOS_OrderBill_Combo_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                        daCOMBO = new SqlDataAdapter(selectCOMBO, con);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Order_No", orderno);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(orderdate));
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Session", session);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dtCOMBO = new DataTable();
                        daCOMBO.Fill(dtCOMBO);

                        // A new ReportDocument is created for each load. The existing comment
                        // below covers how its file is chosen.
                        ReportDocument cryRpt = new ReportDocument();
                        // The file name comes straight from otype, e.g. "GA4-Q1" gives
                        // C:\JALNOREX\GA4-Q1.rpt. A missing file throws, and the general catch
                        // below shows the error.
                        cryRpt.Load(reportpath + otype + ".rpt");
                        // Binds the combo table to the first subreport in the layout. A layout
                        // with no subreport throws here, and the general catch shows the error.
                        cryRpt.Subreports[0].SetDataSource(dtCOMBO);
                        // The order-line table drives the main report body, one detail row per
                        // order line.
                        cryRpt.SetDataSource(dt);
                        // These names must match the parameters defined in the .rpt. A name the
                        // layout lacks makes SetParameterValue throw before the viewer is given
                        // the report.
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("SNO", sno);
                        // The viewer now holds the only reference to the report. The form's
                        // Dispose closes and disposes whatever ReportDocument is set here, so Load
                        // does not dispose it.
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else if (otype == "GA5-Q1")
                {
                    // Selects a wider column set than GA4-Q1, adding service charge, order type,
                    // location, amount, tax split and Bill_Footer columns. The line-level VAT and
                    // Discount are aliased Expr1 and Expr2 so that they stay distinct from the
                    // order-level VAT and Discount also selected.
                    string select = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description,APOS_OrderBooking.OWeightType,APOS_OrderBooking.SerialNo, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal,APOS_OrderBooking.Combo, APOS_OrderPrint.Discount, APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_OrderBooking.TRDDISCPER,APOS_OrderBooking.TRDDISCAMT,APOS_OrderPrint.Special_Discount,APOS_OrderPrint.Special_DiscAmt, APOS_CustOrder.Cust_Name, APOS_CustOrder.OB_Date, APOS_CustOrder.OB_Time, APOS_CustOrder.OD_Date, APOS_CustOrder.OD_Time, APOS_CustOrder.Address, APOS_CustOrder.Mobile_No, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.OE_Header,APOS_SaleInfo.OE_Footer,  APOS_SaleInfo.Other_Info FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code and APOS_OrderBooking.Firm=APOS_Item_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                    da = new SqlDataAdapter(select, con);
                    da.SelectCommand.Parameters.AddWithValue("@Order_No", orderno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(orderdate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        string selectCOMBO = "SELECT APOS_OrderBill_Combo_Master.TransactionNo ,APOS_OrderBill_Combo_Master.TransactionBillNo,APOS_OrderBill_Combo_Master.TransactionType,APOS_OrderBill_Combo_Master.TransactionDate,APOS_OrderBill_Combo_Master.TransactionBillDate,APOS_OrderBill_Combo_Master.TransactionStatus,APOS_OrderBill_Combo_Master.TransactionBillStatus,APOS_OrderBill_Combo_Master.TCombo_Code,APOS_OrderBill_Combo_Master.TCombo_Description,APOS_OrderBill_Combo_Master.TCombo_Rate,APOS_OrderBill_Combo_Master.TComboItemGroup,APOS_OrderBill_Combo_Master.TItem_Code,APOS_OrderBill_Combo_Master.TItem_Description,APOS_OrderBill_Combo_Master.TUOM,APOS_OrderBill_Combo_Master.TQuantity,APOS_OrderBill_Combo_Master.TPrice_Breakup,APOS_OrderBill_Combo_Master.TCTaxCode,APOS_OrderBill_Combo_Master.TCess,APOS_OrderBill_Combo_Master.TEffective_Date,APOS_OrderBill_Combo_Master.TWeightType FROM APOS_OrderBooking INNER JOIN APOS_OrderBill_Combo_Master ON APOS_OrderBooking.Order_No = APOS_OrderBill_Combo_Master.TransactionNo and APOS_OrderBooking.Item_Code = APOS_OrderBill_Combo_Master.TCombo_Code and APOS_OrderBooking.POS_Code=APOS_OrderBill_Combo_Master.POS_Code and APOS_OrderBooking.Session=APOS_OrderBill_Combo_Master.Session and APOS_OrderBooking.Firm=APOS_OrderBill_Combo_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                        daCOMBO = new SqlDataAdapter(selectCOMBO, con);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Order_No", orderno);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(orderdate));
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Session", session);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dtCOMBO = new DataTable();
                        daCOMBO.Fill(dtCOMBO);

                        ReportDocument cryRpt = new ReportDocument();
                        // Loads GA5-Q1.rpt from the layout folder.
                        cryRpt.Load(reportpath + otype + ".rpt");
                        cryRpt.Subreports[0].SetDataSource(dtCOMBO);
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", Header);
                        // The address parameters are joined from the PCS_Info fields. For example,
                        // add "A" and add1 "B" give "A, B", country "C" and pin "123" give
                        // "C-123", and contact "P" gives "Mobile No. P".
                        cryRpt.SetParameterValue("Address", add + ", " + add1);
                        cryRpt.SetParameterValue("Address1", city + ", " + state);
                        cryRpt.SetParameterValue("Country", country + "-" + pin);
                        cryRpt.SetParameterValue("Phone", "Mobile No. " + contact);
                        cryRpt.SetParameterValue("TIN", "TIN No. " + TIN);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else if (otype == "GT3-Q1")
                {
                    // Selects the same columns as GA5-Q1, with the filters listed in a different
                    // order, which does not change the rows returned. Only the parameters passed
                    // to the report differ from GA5-Q1.
                    string select = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description,APOS_OrderBooking.OWeightType,APOS_OrderBooking.SerialNo, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal,APOS_OrderBooking.Combo, APOS_OrderPrint.Discount, APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_OrderBooking.TRDDISCPER,APOS_OrderBooking.TRDDISCAMT,APOS_OrderPrint.Special_Discount,APOS_OrderPrint.Special_DiscAmt, APOS_CustOrder.Cust_Name, APOS_CustOrder.OB_Date, APOS_CustOrder.OB_Time, APOS_CustOrder.OD_Date, APOS_CustOrder.OD_Time, APOS_CustOrder.Address, APOS_CustOrder.Mobile_No, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.OE_Header,APOS_SaleInfo.OE_Footer,  APOS_SaleInfo.Other_Info FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code and APOS_OrderBooking.Firm=APOS_Item_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.Firm=@Firm and APOS_OrderBooking.Session=@Session";
                    da = new SqlDataAdapter(select, con);
                    da.SelectCommand.Parameters.AddWithValue("@Order_No", orderno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(orderdate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        string selectCOMBO = "SELECT APOS_OrderBill_Combo_Master.TransactionNo ,APOS_OrderBill_Combo_Master.TransactionBillNo,APOS_OrderBill_Combo_Master.TransactionType,APOS_OrderBill_Combo_Master.TransactionDate,APOS_OrderBill_Combo_Master.TransactionBillDate,APOS_OrderBill_Combo_Master.TransactionStatus,APOS_OrderBill_Combo_Master.TransactionBillStatus,APOS_OrderBill_Combo_Master.TCombo_Code,APOS_OrderBill_Combo_Master.TCombo_Description,APOS_OrderBill_Combo_Master.TCombo_Rate,APOS_OrderBill_Combo_Master.TComboItemGroup,APOS_OrderBill_Combo_Master.TItem_Code,APOS_OrderBill_Combo_Master.TItem_Description,APOS_OrderBill_Combo_Master.TUOM,APOS_OrderBill_Combo_Master.TQuantity,APOS_OrderBill_Combo_Master.TPrice_Breakup,APOS_OrderBill_Combo_Master.TCTaxCode,APOS_OrderBill_Combo_Master.TCess,APOS_OrderBill_Combo_Master.TEffective_Date,APOS_OrderBill_Combo_Master.TWeightType FROM APOS_OrderBooking INNER JOIN APOS_OrderBill_Combo_Master ON APOS_OrderBooking.Order_No = APOS_OrderBill_Combo_Master.TransactionNo and APOS_OrderBooking.Item_Code = APOS_OrderBill_Combo_Master.TCombo_Code and APOS_OrderBooking.POS_Code=APOS_OrderBill_Combo_Master.POS_Code and APOS_OrderBooking.Session=APOS_OrderBill_Combo_Master.Session and APOS_OrderBooking.Firm=APOS_OrderBill_Combo_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                        daCOMBO = new SqlDataAdapter(selectCOMBO, con);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Order_No", orderno);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(orderdate));
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Session", session);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dtCOMBO = new DataTable();
                        daCOMBO.Fill(dtCOMBO);

                        ReportDocument cryRpt = new ReportDocument();
                        // Loads GT3-Q1.rpt, which receives only FIRM, Header and SNO, without the
                        // address parameters.
                        cryRpt.Load(reportpath + otype + ".rpt");
                        cryRpt.Subreports[0].SetDataSource(dtCOMBO);
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }

                }
                else
                {
                    // Any other otype uses the GA4-Q1 column set, but otype still names the file.
                    // A null or empty otype therefore asks for a file named just ".rpt" in the
                    // layout folder.
                    string select = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description,APOS_OrderBooking.OWeightType,APOS_OrderBooking.SerialNo, APOS_OrderBooking.Quantity,APOS_OrderBooking.SubTotal,APOS_OrderBooking.Combo,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_SaleInfo.OE_Header, APOS_SaleInfo.OE_Footer, APOS_SaleInfo.Other_Info, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_OrderBooking.TRDDISCPER,APOS_OrderBooking.TRDDISCAMT,APOS_OrderPrint.Special_Discount,APOS_OrderPrint.Special_DiscAmt,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code and APOS_OrderBooking.Firm=APOS_Item_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                    da = new SqlDataAdapter(select, con);
                    da.SelectCommand.Parameters.AddWithValue("@Order_No", orderno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(orderdate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        string selectCOMBO = "SELECT APOS_OrderBill_Combo_Master.TransactionNo ,APOS_OrderBill_Combo_Master.TransactionBillNo,APOS_OrderBill_Combo_Master.TransactionType,APOS_OrderBill_Combo_Master.TransactionDate,APOS_OrderBill_Combo_Master.TransactionBillDate,APOS_OrderBill_Combo_Master.TransactionStatus,APOS_OrderBill_Combo_Master.TransactionBillStatus,APOS_OrderBill_Combo_Master.TCombo_Code,APOS_OrderBill_Combo_Master.TCombo_Description,APOS_OrderBill_Combo_Master.TCombo_Rate,APOS_OrderBill_Combo_Master.TComboItemGroup,APOS_OrderBill_Combo_Master.TItem_Code,APOS_OrderBill_Combo_Master.TItem_Description,APOS_OrderBill_Combo_Master.TUOM,APOS_OrderBill_Combo_Master.TQuantity,APOS_OrderBill_Combo_Master.TPrice_Breakup,APOS_OrderBill_Combo_Master.TCTaxCode,APOS_OrderBill_Combo_Master.TCess,APOS_OrderBill_Combo_Master.TEffective_Date,APOS_OrderBill_Combo_Master.TWeightType FROM APOS_OrderBooking INNER JOIN APOS_OrderBill_Combo_Master ON APOS_OrderBooking.Order_No = APOS_OrderBill_Combo_Master.TransactionNo and APOS_OrderBooking.Item_Code = APOS_OrderBill_Combo_Master.TCombo_Code and APOS_OrderBooking.POS_Code=APOS_OrderBill_Combo_Master.POS_Code and APOS_OrderBooking.Session=APOS_OrderBill_Combo_Master.Session and APOS_OrderBooking.Firm=APOS_OrderBill_Combo_Master.Firm INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code and APOS_OrderBooking.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code and APOS_OrderBooking.Session=APOS_CustOrder.Session and APOS_OrderBooking.Firm=APOS_CustOrder.Firm where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                        daCOMBO = new SqlDataAdapter(selectCOMBO, con);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Order_No", orderno);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(orderdate));
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Session", session);
                        daCOMBO.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dtCOMBO = new DataTable();
                        daCOMBO.Fill(dtCOMBO);
                        // Same binding order as the other branches: load the layout, fill the
                        // subreport, fill the main report, set the parameters, then hand it to the
                        // viewer.
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(reportpath + otype + ".rpt");
                        cryRpt.Subreports[0].SetDataSource(dtCOMBO);
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
            }
            catch (SqlException ex)
            {
                // Database errors land here, such as a failed connection, an unknown column or an
                // unsupplied parameter. This catch must come before the general one to be reached
                // at all.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                // Everything else is shown the same way, such as a date that does not parse or a
                // layout that fails to load. Load does not rethrow, so the form stays open with an
                // empty viewer.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this runs on every path
                // without a check.
                con.Close();
            }
        }

        /// <summary>
        /// Receives Escape even while the viewer has focus, because the form's KeyPreview is set.
        /// </summary>
        private void ReprintOrderForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // OK closes the form. Cancel, or any key other than Escape, leaves it open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
