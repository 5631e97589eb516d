/*
 * Shows the pending kitchen order tickets of one table and lets the user reprint or cancel them.
 * The caller constructs the form, passes the table, printer, copy count, layout code, POS code,
 * location, session and firm through TBLKOTDATA, then shows it, and Load fills listKOT through
 * BINDTBLKOT. Choosing an order copies its number into kotno and loads its lines and totals, and
 * PRINT and DISCARD both act on that kotno. Printing branches on optype. Most layouts go to
 * Crystal Reports files, GT3-K3 writes a text file that PrintTextFileHandler draws page by page,
 * and GT3-K4 adds copies for each kitchen printer. Every query runs on the form's single
 * SqlConnection, and each method overwrites the shared adapter, dataset and table fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

using System.IO;
using System.Drawing.Printing;

namespace POS
{
    public partial class TABLEKOTDETAIL : Form
    {
        /// <summary>
        /// The empty connection made here is replaced in both constructors by one built from dlac's
        /// connection string, and every adapter and command in this form runs on that replacement.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Used only in the constructors, where CreateConnection is called before SqlCon's
        /// ConnectionString is read.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// da, cmd, ds and dt are shared scratch fields. Each method assigns a fresh adapter,
        /// command, dataset or table before using them, so their contents mean something only right
        /// after the fill that set them.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        /// <summary>
        /// dssubkot and dtsubkot hold the kitchen list and the kitchen printer lookups of the
        /// GT3-K4 layouts. They are kept apart from ds and dt, which the per-kitchen line queries
        /// inside that loop refill.
        /// </summary>
        DataSet dssubkot;
        DataTable dt, dtsubkot;
        /// <summary>
        /// PRINTKOT and PRINTCANCELKOT set this just before printing, and PrintTextFileHandler
        /// reads it. It is created as 7-point Verdana.
        /// </summary>
        Font verdana10Font;
        /// <summary>
        /// Holds the open text file being printed. PrintTextFileHandler continues from wherever the
        /// previous page stopped reading, so this one reader has to stay open across all pages of a
        /// single Print call.
        /// </summary>
        StreamReader reader = null;
        /// <summary>
        /// Set only by the second constructor, and null when the parameterless constructor is used.
        /// </summary>
        SALETABLETOUCH ownerForm = null;
        /// <summary>
        /// kotprntname is the printer for the main slip or report. subkotprntname is overwritten
        /// with each kitchen's printer in the GT3-K4 layouts.
        /// </summary>
        string kotprntname = "", subkotprntname = "";
        /// <summary>
        /// FIRMINFO fills the company fields, which feed the A5 report parameters. ordertype and
        /// Header come from the order's Order_Type during printing. optype is the layout code
        /// passed to TBLKOTDATA.
        /// </summary>
        string cmpname, addr, addr1, TIN, OPHNO, city, state, country, pincode, email, ordertype, Header, optype;
        /// <summary>
        /// kotno is the order picked in listKOT and is the key of every detail, print and discard
        /// query. The other fields are copied in by TBLKOTDATA and filter those queries.
        /// </summary>
        string sno = "",  kotno, tableno, poscode, defloc, mname, session, firm;
        /// <summary>
        /// Copies per print. The loop-based layouts print one slip per pass, so a value of 0 makes
        /// them print nothing.
        /// </summary>
        int ocopies = 1;

        /// <summary>
        /// Builds the form without an owner. TBLKOTDATA must still be called before the form is
        /// shown, because Load reads tableno and BINDTBLKOT filters on poscode, session and firm.
        /// </summary>
        public TABLEKOTDETAIL()
        {
            // CreateConnection runs before SqlCon's connection string is read. The form then makes
            // its own SqlConnection from that string instead of using dlac's object.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Same setup as the parameterless constructor, and it also keeps the calling
        /// SALETABLETOUCH form in ownerForm.
        /// </summary>
        public TABLEKOTDETAIL(SALETABLETOUCH ownerForm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            this.ownerForm = ownerForm;
            InitializeComponent();
        }
        /// <summary>
        /// Copies the caller's selections into fields and must run before the form loads. The
        /// TextBox and ComboBox are read only once, here, so later edits to those controls do not
        /// reach this form. fnm ends up in sno, which is printed as the SNO report parameter and
        /// near the foot of the plain-text slip. mnm is the machine name matched in the kitchen
        /// printer setup, and loc becomes defloc, which the print and discard filters use.
        /// </summary>
        public void TBLKOTDATA(TextBox txttbl, int ocopy, string optyp, string ktprntnm, string mnm, string fnm, ComboBox pcode, string loc, string ssn, string fm)
        {
            tableno = txttbl.Text;
            ocopies = ocopy;
            optype = optyp;
            kotprntname = ktprntnm;
            mname = mnm;
            sno = fnm;
            // poscode is the ComboBox's displayed text at the moment of this call.
            poscode = pcode.Text;
            defloc = loc;
            session = ssn;
            firm = fm;

        }

        /// <summary>
        /// Load runs when the form is first shown, so by then the fields set in TBLKOTDATA must
        /// already hold the table and filter values.
        /// </summary>
        private void TABLEKOTDETAIL_Load(object sender, EventArgs e)
        {
            // For a tableno of '7', label3 reads 'Table No. - 7'. The pending orders of that table
            // are then listed.
            this.label3.Text = "Table No. - " + tableno;
            this.BINDTBLKOT();
        }
        /// <summary>
        /// Loads the firm's name, address, phone and tax number from AUTO_Firm, matching
        /// Company_Name against firm. Only the first matching row is used. With no match the fields
        /// keep their previous values, which are null until set. The GA5-O1 layouts build their
        /// report parameters from these fields.
        /// </summary>
        private void FIRMINFO()
        {
            try
            {
                string constr = "select Company_Name,Address,Address1,TIN_No,Office_PhoneNo,City,State,Country ,PinCode,Email from AUTO_Firm where Company_Name=@Company_Name";

                da = new SqlDataAdapter(constr, con);
                // firm, copied in by TBLKOTDATA, is matched against Company_Name.
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);

                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    cmpname = ds.Tables["PCS_INFO"].Rows[0]["Company_Name"].ToString();
                    addr = ds.Tables["PCS_INFO"].Rows[0]["Address"].ToString();
                    addr1 = ds.Tables["PCS_INFO"].Rows[0]["Address1"].ToString();
                    TIN = ds.Tables["PCS_INFO"].Rows[0]["TIN_No"].ToString();
                    OPHNO = ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                    city = ds.Tables["PCS_INFO"].Rows[0]["City"].ToString();
                    state = ds.Tables["PCS_INFO"].Rows[0]["State"].ToString();
                    country = ds.Tables["PCS_INFO"].Rows[0]["Country"].ToString();
                    pincode = ds.Tables["PCS_INFO"].Rows[0]["PinCode"].ToString();
                    email = ds.Tables["PCS_INFO"].Rows[0]["Email"].ToString();

                }
            }

            catch (SqlException ce)
            {
                MessageBox.Show(ce.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes the connection itself, and calling Close on an already
                // closed SqlConnection has no effect, so this line runs in every path without
                // changing the outcome.
                con.Close();
            }

        }

        /// <summary>
        /// Lists the table's pending orders: status 'P', type 'STT-Kot', and the table, POS code,
        /// session and firm from TBLKOTDATA. It runs on load and again after a discard, when the
        /// cancelled order no longer matches the 'P' status.
        /// </summary>
        private void BINDTBLKOT()
        {
            try
            {
                // Sorting by length first puts numeric order numbers in numeric order even though
                // they are compared as text. For example '10', '2' and '9' come back as '2', '9',
                // '10', where a plain text sort would give '10', '2', '9'.
                string constr = "select Order_No from APOS_OrderPrint where TableNo=@TableNo and Order_Status=@Order_Status and POS_Code=@POS_Code and OPType=@OPType and Session=@Session and Firm=@Firm order by len(Order_No),Order_No";

                da = new SqlDataAdapter(constr, con);
                da.SelectCommand.Parameters.AddWithValue("@TableNo", tableno);
                // 'P' marks a pending order. btnDISCARD_Click sets discarded orders to 'Cancel',
                // which drops them out of this list.
                da.SelectCommand.Parameters.AddWithValue("@Order_Status", "P");
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                // Only orders of type 'STT-Kot' are listed, the same type that the detail and
                // total queries use.
                da.SelectCommand.Parameters.AddWithValue("@OPType", "STT-Kot");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();
                da.Fill(ds, "APOS_OrderPrint");
                // Only a non-empty result is bound. When nothing is pending, the list's data
                // source is left as it was.
                if (ds.Tables["APOS_OrderPrint"].Rows.Count > 0)
                {
                    this.listKOT.DataSource = ds.Tables["APOS_OrderPrint"];
                    // Order_No is the only selected column and becomes the value of each item.
                    this.listKOT.ValueMember = "Order_No";
                    // Binding a ListBox selects its first item. Clearing that selection means no
                    // order is treated as chosen until the user picks one.
                    this.listKOT.ClearSelected();
                }
            }

            catch (SqlException ce)
            {
                MessageBox.Show(ce.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Runs whenever the list selection changes and loads the picked order into the grid and
        /// the two total labels. kotno is assigned here and nowhere else, so PRINT and DISCARD
        /// always act on the order this method handled last.
        /// </summary>
        private void listKOT_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // listKOT.Text is the order number shown by the selected item.
                this.kotno = listKOT.Text;
                // Unbinding first means that an order with no matching lines shows an empty grid
                // instead of the previous order's lines.
                this.dgvKOT.DataSource = null;

                // Line items come from APOS_OrderBooking. Unlike the list query there is no table
                // or status filter; the order number together with POS code, type, session and
                // firm is the key.
                string constr = "select Item_Code,Item_Description,Quantity,Rate,SubTotal,NetAmount from APOS_OrderBooking where Order_No=@Order_No and POS_Code=@POS_Code and OBType=@OBType and Session=@Session and Firm=@Firm";

                da = new SqlDataAdapter(constr, con);
                da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@OBType", "STT-Kot");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // The designer already defines six text columns plus the Delete button column.
                    // Turning off auto generation stops the bound table from adding columns of its
                    // own. The next lines map the six designer columns by position to the query's
                    // six fields, in select order.
                    this.dgvKOT.AutoGenerateColumns = false;
                    this.dgvKOT.Columns[0].Name = "Item_Code";
                    this.dgvKOT.Columns[0].DataPropertyName = "Item_Code";
                    this.dgvKOT.Columns[1].Name = "Item_Description";
                    this.dgvKOT.Columns[1].DataPropertyName = "Item_Description";
                    this.dgvKOT.Columns[2].Name = "Quantity";
                    this.dgvKOT.Columns[2].DataPropertyName = "Quantity";
                    this.dgvKOT.Columns[3].Name = "Rate";
                    this.dgvKOT.Columns[3].DataPropertyName = "Rate";
                    this.dgvKOT.Columns[4].Name = "SubTotal";
                    this.dgvKOT.Columns[4].DataPropertyName = "SubTotal";
                    this.dgvKOT.Columns[5].Name = "NetAmount";
                    this.dgvKOT.Columns[5].DataPropertyName = "NetAmount";
                    // The Delete button column has no DataPropertyName, so each row keeps showing
                    // its fixed 'Delete' text.
                    this.dgvKOT.DataSource = dt;
                }
                // The totals come from a second query, on APOS_OrderPrint for the same order. Only
                // SubTotal and Amount of the first returned row are shown.
                string constr1 = "select SubTotal,Amount,OPType,Date from APOS_OrderPrint where Order_No=@Order_No and POS_Code=@POS_Code and OPType=@OPType and Session=@Session and Firm=@Firm";

                da = new SqlDataAdapter(constr1, con);
                da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@OPType", "STT-Kot");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();
                da.Fill(ds, "APOS_OrderPrint");
                if (ds.Tables["APOS_OrderPrint"].Rows.Count > 0)
                {

                    label1.Text = "Sub Total : " + ds.Tables["APOS_OrderPrint"].Rows[0]["SubTotal"].ToString();
                    label2.Text = "Amount : " + ds.Tables["APOS_OrderPrint"].Rows[0]["Amount"].ToString();
                }
                else
                {
                    // The labels are blanked when the order has no print row, so the totals of an
                    // earlier order are not left on screen.
                    label1.Text = "";
                    label2.Text = "";
                }
            }

            catch (SqlException ce)
            {
                MessageBox.Show(ce.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Reprints the selected order in the layout named by optype. Output goes to kotprntname,
        /// or to each kitchen's printer for the GT3-K4 kitchen copies. Nothing happens until an
        /// order has been chosen, because kotno starts out null.
        /// </summary>
        private void btnPRINT_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(kotno))
                {
                    // Order_Type only decides the Header text, and only the GA5-O1 layout passes
                    // Header to a report. This query matches on Location but not on type, which is
                    // the reverse of the list query.
                    string constr1 = "select Order_Type from APOS_OrderPrint where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";

                    da = new SqlDataAdapter(constr1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);


                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // 'E-Estimate' gives ESTIMATE, 'O-Order' gives ORDER, and any other value
                        // gives KOT. With no row, Header keeps its value from an earlier print, or
                        // stays null on the first print.
                        ordertype = ds.Tables[0].Rows[0]["Order_Type"].ToString();
                        if (ordertype == "E-Estimate")
                        {
                            Header = "ESTIMATE";
                        }
                        else if (ordertype == "O-Order")
                        {
                            Header = "ORDER";
                        }
                        else
                        {
                            Header = "KOT";
                        }

                    }
                    // optype picks the layout. GA4-O1 and GA5-O1 print a whole report in ocopies copies,
                    // GT3-K1 to GT3-K4 print one kitchen slip per loop pass, and any other value falls
                    // through to the reprint report at the end.
                    if (optype == "GA4-O1")
                    {
                        // Joins each booked line to its item master entry for the unit, to the POS
                        // sale info for company details, to the order print row for discount, tax
                        // and advance, and to the customer order row. All joins are inner, so an
                        // order without a customer order row yields no rows and an empty report.
                        string constr = " SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";

                        da = new SqlDataAdapter(constr, con);
                        da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);


                        dt = new DataTable();
                        da.Fill(dt);


                        CrystalDecisions.CrystalReports.Engine.ReportDocument source = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                        // The report file is loaded from a fixed path on drive C, so it has to
                        // exist on every machine that prints.
                        source.Load(@"C:\JALNOREX\ReprintOrderReport.rpt");
                        source.SetDataSource(dt);

                        PrintDocument Doc = new PrintDocument();
                        // The whole report goes to kotprntname in one call: ocopies copies,
                        // collated, with a page range of 0 to 0, which Crystal Reports treats as
                        // all pages.
                        source.PrintOptions.PrinterName = kotprntname;
                        //This is will Print the Crystal Reports
                        source.PrintToPrinter(ocopies, true, 0, 0);
                        source.Close();
                        source.Dispose();

                    }


                    else if (optype == "GA5-O1")
                    {
                        // The A5 query adds per-line rates, taxable and non-tax amounts, discount
                        // and tax percentages, and the order's service charge and totals. The
                        // line-level VAT and Discount are aliased as Expr1 and Expr2 so they do
                        // not clash with the order-level VAT and Discount selected earlier in the
                        // same row.
                        string constr = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal, APOS_OrderPrint.Discount, APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,  APOS_SaleInfo.Other_Info FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";


                        da = new SqlDataAdapter(constr, con);
                        da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);


                        dt = new DataTable();
                        da.Fill(dt);


                        CrystalDecisions.CrystalReports.Engine.ReportDocument source = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                        source.Load(@"C:\JALNOREX\OrderA5.rpt");
                        source.SetDataSource(dt);
                        // The header and company lines are report parameters built from Header and
                        // the FIRMINFO fields. For example, addr 'A' and addr1 'B' give 'A, B',
                        // and country 'X' with pincode '1' gives 'X-1'. A null field adds nothing,
                        // so unset fields print as just ', ' or '-'.
                        source.SetParameterValue("Header", Header);
                        source.SetParameterValue("Address", addr + ", " + addr1);
                        source.SetParameterValue("Address1", city + ", " + state);
                        source.SetParameterValue("Country", country + "-" + pincode);
                        source.SetParameterValue("Phone", "Mobile No. " + OPHNO);
                        source.SetParameterValue("TIN", "TIN No. " + TIN);

                        PrintDocument Doc = new PrintDocument();
                        source.PrintOptions.PrinterName = kotprntname;
                        //This is will Print the Crystal Reports
                        source.PrintToPrinter(ocopies, true, 0, 0);
                        source.Close();
                        source.Dispose();

                    }
                    else if (optype == "GT3-K1")
                    {
                        // The kitchen layouts print one copy per pass. With ocopies set to 3, the
                        // query and the report run three times and three separate one-copy jobs
                        // are sent.
                        for (int l = 0; l < ocopies; l++)
                        {
                            // Kitchen slips carry only the lines whose KOTQTY is neither empty nor
                            // '0'. The order print join also matches Session, so an order number
                            // reused in another session is not mixed in.
                            string constr = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking  INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";


                            da = new SqlDataAdapter(constr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                            dt = new DataTable();
                            da.Fill(dt);


                            CrystalDecisions.CrystalReports.Engine.ReportDocument source = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                            // KOT.rpt is the kitchen slip, and sno goes into its SNO parameter.
                            source.Load(@"C:\JALNOREX\KOT.rpt");
                            source.SetDataSource(dt);
                            source.SetParameterValue("SNO", sno);


                            PrintDocument Doc = new PrintDocument();
                            source.PrintOptions.PrinterName = kotprntname;
                            //This is will Print the Crystal Reports
                            source.PrintToPrinter(1, true, 0, 0);
                            source.Close();
                            source.Dispose();

                        }
                    }
                    else if (optype == "GT3-K2")
                    {
                        // GT3-K2 uses the same per-copy loop and query as GT3-K1 but prints
                        // AKOT.rpt.
                        for (int l = 0; l < ocopies; l++)
                        {
                            string constr = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking  INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";


                            da = new SqlDataAdapter(constr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                            dt = new DataTable();
                            da.Fill(dt);


                            CrystalDecisions.CrystalReports.Engine.ReportDocument source = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                            source.Load(@"C:\JALNOREX\AKOT.rpt");
                            source.SetDataSource(dt);
                            source.SetParameterValue("SNO", sno);


                            PrintDocument Doc = new PrintDocument();
                            source.PrintOptions.PrinterName = kotprntname;
                            //This is will Print the Crystal Reports
                            source.PrintToPrinter(1, true, 0, 0);
                            source.Close();
                            source.Dispose();

                        }
                    }
                    else if (optype == "GT3-K3")
                    {
                        // GT3-K3 prints without Crystal Reports. Each pass writes the slip as
                        // plain text to a fixed file and hands it to PRINTKOT, which draws it line
                        // by line on kotprntname.
                        for (int l = 0; l < ocopies; l++)
                        {
                            string constr = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking  INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";


                            da = new SqlDataAdapter(constr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                            dt = new DataTable();
                            da.Fill(dt);

                            // CreateText replaces the file on each pass, so every copy is rebuilt
                            // from the fresh query.
                            StreamWriter sw = File.CreateText(@"C:\JALNOREX\KOT.txt");

                            // '     KOT     ' is 13 characters long, and PadLeft(30) adds 17
                            // spaces in front of it to push it toward the middle of a narrow slip.
                            sw.WriteLine("     KOT     ".PadLeft(30));
                            sw.WriteLine(" " + firm + " ");

                            sw.WriteLine("----------------------------------------------");

                            // The header fields come from the first line row. With no qualifying
                            // lines, Rows[0] throws, and the catch below shows the message instead
                            // of printing.
                            sw.WriteLine("KOT No.  " + dt.Rows[0]["Order_No"].ToString());
                            sw.WriteLine("Table No.  " + dt.Rows[0]["TableNo"].ToString());
                            sw.WriteLine("Date  " + Convert.ToDateTime(dt.Rows[0]["Date"]).ToString("dd/MM/yyyy"));

                            sw.WriteLine("----------------------------------------------");

                            // The column header puts QTY at character 29, while the item rows put
                            // the quantity at character 26.
                            sw.Write("PARTICULAR".PadRight(29));
                            sw.WriteLine("QTY");

                            sw.WriteLine("----------------------------------------------");
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {

                                // Descriptions are cut to at most 22 characters and then padded to
                                // 26, so the quantity always starts at character 26. A
                                // 30-character name keeps its first 22 characters plus 4 spaces,
                                // and a 5-character name gets 21 spaces. Math.Min keeps Substring
                                // from running past the end of a shorter name.
                                sw.Write((dt.Rows[i]["Item_Description"].ToString()).Substring(0, Math.Min(dt.Rows[i]["Item_Description"].ToString().Length, 22)).PadRight(26));
                                sw.WriteLine(dt.Rows[i]["KOTQTY"].ToString());


                            }
                            sw.WriteLine("----------------------------------------------");
                            sw.WriteLine();
                            // sno is written below the closing rule, followed by a blank line.
                            sw.WriteLine(sno);


                            sw.WriteLine();
                            // Closing flushes the buffered text and releases the file before
                            // PRINTKOT opens it again for reading.
                            sw.Close();

                            PRINTKOT();

                        }
                    }
                    else if (optype == "GT3-K4")
                    {
                        // GT3-K4 first prints ocopies full slips on kotprntname, then one set per
                        // kitchen on that kitchen's printer. For example, with kitchens A and B,
                        // ocopies 2 and lines booked only to A, kotprntname gets 2 slips, A's
                        // printer gets 2 slips with A's lines, and B gets nothing.
                        for (int l = 0; l < ocopies; l++)
                        {
                            string constr = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking  INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";


                            da = new SqlDataAdapter(constr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                            dt = new DataTable();
                            da.Fill(dt);


                            CrystalDecisions.CrystalReports.Engine.ReportDocument source = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                            source.Load(@"C:\JALNOREX\KOT.rpt");
                            source.SetDataSource(dt);
                            source.SetParameterValue("SNO", sno);


                            PrintDocument Doc = new PrintDocument();
                            source.PrintOptions.PrinterName = kotprntname;
                            //This is will Print the Crystal Reports
                            source.PrintToPrinter(1, true, 0, 0);
                            source.Close();
                            source.Dispose();

                        }


                        // Every code of type 'Kitchen' is tried in turn. A kitchen with no printer
                        // row for this machine and firm is skipped.
                        string constrsubkot1 = "select KitchenCode from AUTO_KitchenCode where Type=@Type";

                        da = new SqlDataAdapter(constrsubkot1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Type", "Kitchen");

                        dtsubkot = new DataTable();
                        da.Fill(dtsubkot);
                        if (dtsubkot.Rows.Count > 0)
                        {
                            foreach (var row in dtsubkot.AsEnumerable())
                            {



                                // The printer is matched on kitchen code, print type 'KOT Print',
                                // IsGeneric 1, this machine's name from TBLKOTDATA, and firm. Only
                                // the first match is used.
                                string constrsubkot = "select PrinterName from AUTO_PrinterSetup where KitchenCode=@KitchenCode and PrintType=@PrintType and IsGeneric=@IsGeneric and MachineName=@MachineName and Firm=@Firm";

                                da = new SqlDataAdapter(constrsubkot, con);
                                da.SelectCommand.Parameters.AddWithValue("@KitchenCode", row["KitchenCode"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@PrintType", "KOT Print");
                                da.SelectCommand.Parameters.AddWithValue("@IsGeneric", 1);
                                da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                                dssubkot = new DataSet();
                                da.Fill(dssubkot, "AUTO_PrinterSetup");
                                if (dssubkot.Tables["AUTO_PrinterSetup"].Rows.Count > 0)
                                {

                                    // subkotprntname is overwritten for each kitchen, so after the
                                    // loop it holds the last kitchen printer that was found.
                                    subkotprntname = dssubkot.Tables["AUTO_PrinterSetup"].Rows[0]["PrinterName"].ToString();
                                    for (int p = 0; p < ocopies; p++)
                                    {
                                        // This is the kitchen slip query with an added
                                        // OBkitchenCode filter, so each printer gets only its own
                                        // kitchen's lines. It runs again on every copy pass.
                                        string constr = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking  INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.OBkitchenCode=@OBKitchenCode and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";


                                        da = new SqlDataAdapter(constr, con);
                                        da.SelectCommand.Parameters.AddWithValue("@OBKitchenCode", row["KitchenCode"].ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                                        dt = new DataTable();
                                        da.Fill(dt);

                                        // No slip is printed for a kitchen that has no qualifying
                                        // lines in this order.
                                        if (dt.Rows.Count > 0)
                                        {

                                            CrystalDecisions.CrystalReports.Engine.ReportDocument source = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                                            source.Load(@"C:\JALNOREX\KOT.rpt");
                                            source.SetDataSource(dt);
                                            source.SetParameterValue("SNO", sno);



                                            PrintDocument Doc = new PrintDocument();
                                            // Kitchen copies go to the kitchen's own printer
                                            // rather than to kotprntname.
                                            source.PrintOptions.PrinterName = subkotprntname;
                                            //This is will Print the Crystal Reports
                                            source.PrintToPrinter(1, true, 0, 0);
                                            source.Close();
                                            source.Dispose();

                                        }
                                    }

                                }
                            }
                        }
                    }
                    else
                    {

                        // Any other optype reprints the full order report, as GA4-O1 does, except
                        // that the order print join also matches Session.
                        string constr = " SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";

                        da = new SqlDataAdapter(constr, con);
                        da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);


                        dt = new DataTable();
                        da.Fill(dt);


                        CrystalDecisions.CrystalReports.Engine.ReportDocument source = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                        source.Load(@"C:\JALNOREX\ReprintOrderReport.rpt");
                        source.SetDataSource(dt);

                        PrintDocument Doc = new PrintDocument();
                        source.PrintOptions.PrinterName = kotprntname;
                        //This is will Print the Crystal Reports
                        source.PrintToPrinter(ocopies, true, 0, 0);
                        source.Close();
                        source.Dispose();

                    }
                }
            }

            catch (SqlException ce)
            {
                // A database error, or any other exception such as one from loading a report, ends
                // the whole print at that point and shows only the message. Copies already sent
                // stay printed.
                MessageBox.Show(ce.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Prints KOT.txt to kotprntname through PrintTextFileHandler. The reader and the font are
        /// stored in fields first, because the page handler has no other way to reach them.
        /// </summary>
        private void PRINTKOT()
        {
            try
            {

                string Path = @"C:\JALNOREX\KOT.txt";
                reader = new StreamReader(Path);
                // 7-point Verdana. Its height sets both the line spacing and the number of lines
                // per page.
                verdana10Font = new Font("Verdana", 7);

                // The object initializer sets PrinterName on the PrinterSettings object that the
                // new document already owns.
                PrintDocument printDocument = new PrintDocument
                {
                    PrinterSettings = { PrinterName = kotprntname,}
                };

                // Each call creates a new PrintDocument, so the handler is attached exactly once
                // to each document.
                printDocument.PrintPage += PrintTextFileHandler;
                // Print raises PrintPage once per page until the handler sets HasMorePages to
                // false, all before this call returns, so the reader can be closed right
                // afterwards.
                printDocument.Print();

                if (reader != null)
                {
                    // The reader is closed here and again in finally. Closing a StreamReader twice
                    // has no effect, and the finally block also covers a Print that fails.
                    reader.Close();
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }


        }
        /// <summary>
        /// Works like PRINTKOT but reads KOTCANCEL.txt, the cancelled-slip text that
        /// PRINTDISCARDKOT writes.
        /// </summary>
        private void PRINTCANCELKOT()
        {
            try
            {

                string Path = @"C:\JALNOREX\KOTCANCEL.txt";
                reader = new StreamReader(Path);
                verdana10Font = new Font("Verdana", 7);

                PrintDocument printDocument = new PrintDocument
                {
                    PrinterSettings = { PrinterName = kotprntname, }
                };

                printDocument.PrintPage += PrintTextFileHandler;
                printDocument.Print();

                if (reader != null)
                {
                    reader.Close();
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }


        }
        /// <summary>
        /// Draws one page of the open text file per call, continuing from where the reader stopped
        /// on the previous page. Each line is drawn as it is, with no wrapping.
        /// </summary>
        private void PrintTextFileHandler(object sender, PrintPageEventArgs ppeArgs)
        {
            try
            {
                Graphics g = ppeArgs.Graphics;
                float linesPerPage = 0;
                float yPos = 0;
                int count = 0;
                float leftMargin = 2;
                float topMargin = 5;
                string line = null;

                // MarginBounds and GetHeight(g) use the same page units, so the quotient is the
                // number of lines that fit. If the margin height is 900 and a line is 12 units, 75
                // lines fit. The quotient need not be whole, and the loop stops once count reaches
                // it.
                linesPerPage = ppeArgs.MarginBounds.Height / verdana10Font.GetHeight(g);
                // count is checked first, so no line is read once the page is full, and the next
                // page starts with the line that did not fit.
                while (count < linesPerPage && ((line = reader.ReadLine()) != null))
                {
                    // Lines start a fixed 5 units from the top and 2 from the left, not at the
                    // margin bounds. With a 12-unit line, the third line (count 2) sits at 5 + 2 ×
                    // 12 = 29.
                    yPos = topMargin + (count * verdana10Font.GetHeight(g));
                    g.DrawString(line, verdana10Font, Brushes.Black, leftMargin, yPos, new StringFormat());
                    count++;
                }

                // line is null only when the file has run out. If the page filled first, it still
                // holds the last drawn line, and another page is requested.
                if (line != null)
                {
                    ppeArgs.HasMorePages = true;
                }
                else
                {
                    ppeArgs.HasMorePages = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }
        /// <summary>
        /// Cancels the selected order after confirmation. It marks the order's print row 'Cancel',
        /// calls the ORDERRECORD procedure with action TBLORDERDISCARD, prints the cancellation
        /// slip, then empties the grid and lists the table's pending orders again.
        /// </summary>
        private void btnDISCARD_Click(object sender, EventArgs e)
        {

            // listKOT.Text guards the action while the queries use kotno. Both are set by the same
            // selection, so they name the same order.
            if (!string.IsNullOrEmpty(listKOT.Text))
            {
                if (MessageBox.Show("Do you want to discard KOT ?", "Are you Sure ?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {


                    // The status change matches on order number, Location, POS code, session and
                    // firm, not on table or type.
                    string constr = "update APOS_OrderPrint set Order_Status=@Order_Status where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(constr, con);

                    cmd.Parameters.AddWithValue("@Order_Status", "Cancel");
                    cmd.Parameters.AddWithValue("@Order_No", kotno);
                    cmd.Parameters.AddWithValue("@POS_Code", poscode);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);

                    // Each command opens the connection and closes it straight after, as the
                    // adapters do for reads.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // A second command on the same connection calls the stored procedure with the
                    // same order key and the 'Cancel' status.
                    cmd = new SqlCommand("ORDERRECORD", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "TBLORDERDISCARD");
                    cmd.Parameters.AddWithValue("@Order_Status", "Cancel");
                    cmd.Parameters.AddWithValue("@Order_No", kotno);
                    cmd.Parameters.AddWithValue("@POS_Code", poscode);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);

                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // The slip is printed after the status change. The cancel print queries do not
                    // filter on Order_Status, so the cancelled order's lines are still found.
                    PRINTDISCARDKOT();
                    this.dgvKOT.DataSource = null;
                    // The cancelled order no longer has status 'P', so relisting removes it
                    // whenever other pending orders remain.
                    this.BINDTBLKOT();
                }
            }
            else
            {
                MessageBox.Show("PLEASE CHOOSE KOT FIRST", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Prints the cancellation for kotno in the layout named by optype, following
        /// btnPRINT_Click branch for branch. GT3-K1 and GT3-K4 swap KOT.rpt for KOTCANCEL.rpt, and
        /// GT3-K3 writes KOTCANCEL.txt under a CANCELLED KOT heading. GT3-K2, GA4-O1, GA5-O1 and
        /// the default branch print the same reports as a reprint.
        /// </summary>
        private void PRINTDISCARDKOT()
        {
            try
            {
                // The caller checked listKOT.Text. This method checks kotno itself and prints
                // nothing when it is empty.
                if (!string.IsNullOrEmpty(kotno))
                {
                    string constr1 = "select Order_Type from APOS_OrderPrint where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";

                    da = new SqlDataAdapter(constr1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        ordertype = ds.Tables[0].Rows[0]["Order_Type"].ToString();
                        if (ordertype == "E-Estimate")
                        {
                            Header = "ESTIMATE";
                        }
                        else if (ordertype == "O-Order")
                        {
                            Header = "ORDER";
                        }
                        else
                        {
                            Header = "KOT";
                        }

                    }
                    // From here on, the branches match btnPRINT_Click except for the report or
                    // text file noted on each.
                    if (optype == "GA4-O1")
                    {
                        string constr = " SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";

                        da = new SqlDataAdapter(constr, con);
                        da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);


                        dt = new DataTable();
                        da.Fill(dt);


                        CrystalDecisions.CrystalReports.Engine.ReportDocument source = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                        source.Load(@"C:\JALNOREX\ReprintOrderReport.rpt");
                        source.SetDataSource(dt);

                        PrintDocument Doc = new PrintDocument();
                        source.PrintOptions.PrinterName = kotprntname;
                        //This is will Print the Crystal Reports
                        source.PrintToPrinter(ocopies, true, 0, 0);
                        source.Close();
                        source.Dispose();

                    }


                    else if (optype == "GA5-O1")
                    {
                        string constr = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal, APOS_OrderPrint.Discount, APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,  APOS_SaleInfo.Other_Info FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";


                        da = new SqlDataAdapter(constr, con);
                        da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);


                        CrystalDecisions.CrystalReports.Engine.ReportDocument source = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                        source.Load(@"C:\JALNOREX\OrderA5.rpt");
                        source.SetDataSource(dt);
                        source.SetParameterValue("Header", Header);
                        source.SetParameterValue("Address", addr + ", " + addr1);
                        source.SetParameterValue("Address1", city + ", " + state);
                        source.SetParameterValue("Country", country + "-" + pincode);
                        source.SetParameterValue("Phone", "Mobile No. " + OPHNO);
                        source.SetParameterValue("TIN", "TIN No. " + TIN);

                        PrintDocument Doc = new PrintDocument();
                        source.PrintOptions.PrinterName = kotprntname;
                        //This is will Print the Crystal Reports
                        source.PrintToPrinter(ocopies, true, 0, 0);
                        source.Close();
                        source.Dispose();

                    }
                    else if (optype == "GT3-K1")
                    {
                        for (int l = 0; l < ocopies; l++)
                        {
                            string constr = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking  INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";


                            da = new SqlDataAdapter(constr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument source = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                            // KOTCANCEL.rpt replaces KOT.rpt, with the same data and SNO
                            // parameter.
                            source.Load(@"C:\JALNOREX\KOTCANCEL.rpt");
                            source.SetDataSource(dt);
                            source.SetParameterValue("SNO", sno);
                            PrintDocument Doc = new PrintDocument();
                            source.PrintOptions.PrinterName = kotprntname;
                            //This is will Print the Crystal Reports
                            source.PrintToPrinter(1, true, 0, 0);
                            source.Close();
                            source.Dispose();

                        }
                    }
                    else if (optype == "GT3-K2")
                    {
                        for (int l = 0; l < ocopies; l++)
                        {
                            string constr = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking  INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";


                            da = new SqlDataAdapter(constr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                            dt = new DataTable();
                            da.Fill(dt);


                            CrystalDecisions.CrystalReports.Engine.ReportDocument source = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                            // GT3-K2 prints the ordinary AKOT.rpt here as well.
                            source.Load(@"C:\JALNOREX\AKOT.rpt");
                            source.SetDataSource(dt);
                            source.SetParameterValue("SNO", sno);


                            PrintDocument Doc = new PrintDocument();
                            source.PrintOptions.PrinterName = kotprntname;
                            //This is will Print the Crystal Reports
                            source.PrintToPrinter(1, true, 0, 0);
                            source.Close();
                            source.Dispose();

                        }
                    }
                    else if (optype == "GT3-K3")
                    {
                        // Each pass rewrites and prints the cancel text file, as the GT3-K3
                        // reprint does with KOT.txt.
                        for (int l = 0; l < ocopies; l++)
                        {
                            string constr = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking  INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";


                            da = new SqlDataAdapter(constr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                            dt = new DataTable();
                            da.Fill(dt);
                            // Writes to KOTCANCEL.txt, the file PRINTCANCELKOT reads, so a cancel
                            // print leaves KOT.txt untouched.
                            StreamWriter sw = File.CreateText(@"C:\JALNOREX\KOTCANCEL.txt");

                            // '   CANCELLED KOT    ' is 20 characters long, so PadLeft(30) adds 10
                            // spaces. The rest of the layout matches the KOT.txt slip.
                            sw.WriteLine("   CANCELLED KOT    ".PadLeft(30));
                            sw.WriteLine(" " + firm + " ");

                            sw.WriteLine("----------------------------------------------");

                            sw.WriteLine("KOT No.  " + dt.Rows[0]["Order_No"].ToString());
                            sw.WriteLine("Table No.  " + dt.Rows[0]["TableNo"].ToString());
                            sw.WriteLine("Date  " + Convert.ToDateTime(dt.Rows[0]["Date"]).ToString("dd/MM/yyyy"));

                            sw.WriteLine("----------------------------------------------");

                            sw.Write("PARTICULAR".PadRight(29));
                            sw.WriteLine("QTY");

                            sw.WriteLine("----------------------------------------------");
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {

                                sw.Write((dt.Rows[i]["Item_Description"].ToString()).Substring(0, Math.Min(dt.Rows[i]["Item_Description"].ToString().Length, 22)).PadRight(26));
                                sw.WriteLine(dt.Rows[i]["KOTQTY"].ToString());


                            }
                            sw.WriteLine("----------------------------------------------");
                            sw.WriteLine();
                            sw.WriteLine(sno);


                            sw.WriteLine();
                            sw.Close();

                            PRINTCANCELKOT();

                        }
                    }
                    else if (optype == "GT3-K4")
                    {
                        for (int l = 0; l < ocopies; l++)
                        {
                            string constr = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking  INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";


                            da = new SqlDataAdapter(constr, con);
                            da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                            dt = new DataTable();
                            da.Fill(dt);

                            CrystalDecisions.CrystalReports.Engine.ReportDocument source = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                            // Both the main copies and the per-kitchen copies in this branch use
                            // KOTCANCEL.rpt.
                            source.Load(@"C:\JALNOREX\KOTCANCEL.rpt");
                            source.SetDataSource(dt);
                            source.SetParameterValue("SNO", sno);


                            PrintDocument Doc = new PrintDocument();
                            source.PrintOptions.PrinterName = kotprntname;
                            //This is will Print the Crystal Reports
                            source.PrintToPrinter(1, true, 0, 0);
                            source.Close();
                            source.Dispose();

                        }


                        // Uses the same kitchen and printer lookups as the reprint, so each
                        // kitchen printer gets its own cancel slips carrying only its kitchen's
                        // lines.
                        string constrsubkot1 = "select KitchenCode from AUTO_KitchenCode where Type=@Type";

                        da = new SqlDataAdapter(constrsubkot1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Type", "Kitchen");

                        dtsubkot = new DataTable();
                        da.Fill(dtsubkot);
                        if (dtsubkot.Rows.Count > 0)
                        {
                            foreach (var row in dtsubkot.AsEnumerable())
                            {


                                string constrsubkot = "select PrinterName from AUTO_PrinterSetup where KitchenCode=@KitchenCode and PrintType=@PrintType and IsGeneric=@IsGeneric and MachineName=@MachineName and Firm=@Firm";

                                da = new SqlDataAdapter(constrsubkot, con);
                                da.SelectCommand.Parameters.AddWithValue("@KitchenCode", row["KitchenCode"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@PrintType", "KOT Print");
                                da.SelectCommand.Parameters.AddWithValue("@IsGeneric", 1);
                                da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                                dssubkot = new DataSet();
                                da.Fill(dssubkot, "AUTO_PrinterSetup");
                                if (dssubkot.Tables["AUTO_PrinterSetup"].Rows.Count > 0)
                                {

                                    subkotprntname = dssubkot.Tables["AUTO_PrinterSetup"].Rows[0]["PrinterName"].ToString();
                                    for (int p = 0; p < ocopies; p++)
                                    {
                                        string constr = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking  INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.OBkitchenCode=@OBKitchenCode and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";


                                        da = new SqlDataAdapter(constr, con);
                                        da.SelectCommand.Parameters.AddWithValue("@OBKitchenCode", row["KitchenCode"].ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                                        dt = new DataTable();
                                        da.Fill(dt);

                                        if (dt.Rows.Count > 0)
                                        {

                                            CrystalDecisions.CrystalReports.Engine.ReportDocument source = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                                            source.Load(@"C:\JALNOREX\KOTCANCEL.rpt");
                                            source.SetDataSource(dt);
                                            source.SetParameterValue("SNO", sno);


                                            PrintDocument Doc = new PrintDocument();
                                            source.PrintOptions.PrinterName = subkotprntname;
                                            //This is will Print the Crystal Reports
                                            source.PrintToPrinter(1, true, 0, 0);
                                            source.Close();
                                            source.Dispose();

                                        }
                                    }

                                }
                            }
                        }
                    }
                    else
                    {

                        string constr = " SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";

                        da = new SqlDataAdapter(constr, con);
                        da.SelectCommand.Parameters.AddWithValue("@Order_No", kotno);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);


                        dt = new DataTable();
                        da.Fill(dt);


                        CrystalDecisions.CrystalReports.Engine.ReportDocument source = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                        source.Load(@"C:\JALNOREX\ReprintOrderReport.rpt");
                        source.SetDataSource(dt);

                        PrintDocument Doc = new PrintDocument();
                        source.PrintOptions.PrinterName = kotprntname;
                        //This is will Print the Crystal Reports
                        source.PrintToPrinter(ocopies, true, 0, 0);
                        source.Close();
                        source.Dispose();

                    }
                }
            }

            catch (SqlException ce)
            {
                // Handled as in btnPRINT_Click: the message is shown and any remaining copies are
                // not printed.
                MessageBox.Show(ce.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// A freshly bound grid starts with its first cell selected. Clearing the selection after
        /// each binding leaves no row highlighted.
        /// </summary>
        private void dgvKOT_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgvKOT.ClearSelection();
        }
    }
}
