/*
 * Handles two touch-screen sale actions on the table-billing form: printing a proforma invoice
 * through a Crystal Reports template, and loading a table's pending kitchen-order items into the
 * item grid for billing. Both read and write form-level state shared with the rest of the partial
 * class: the connection con, the adapter da, the tables ds and dt, and settings strings such as
 * kotseries, piprint and gpiprint, which are compared against literal text. Loading kitchen-order
 * items locks the item-entry controls, totals the grid and rounds the net amount; CANCELKOTITEM
 * undoes that lock and clears the totals. A toggle shows or hides the tax panel, and typing in the
 * description box fills a product pick list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Speech.Synthesis;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS
{
    public partial class SALETABLETOUCH : Form
    {
        /// <summary>
        /// Prints the proforma invoice. BillTypeConfigure runs first, and then kotseries picks the
        /// mode. Exactly "False" prints one order by its order number; any other value prints every
        /// pending line of the current table. In either mode nothing is printed unless piprint is
        /// "True", and each copy goes to printername.
        /// </summary>
        private void rbtnPI_Click(object sender, EventArgs e)
        {
            try
            {
               // Called before kotseries and the print settings are compared, so any values it
               // sets are in place for the branch choice below.
               BillTypeConfigure();

               // Order-number mode. Only the exact text "False" takes this path; "false" or an
               // empty value falls through to the table mode in the else branch.
               if (kotseries == "False")
               {
                    // The order number is required because it is the key for both the existence
                    // check and the report query.
                    if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                    {
                        MessageBox.Show("ORDER NO. SHOULDN'T EMPTY", "EMPTY", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        if (dgvITEM.Rows.Count <= 0)
                        {
                            // An empty grid stops the print even when the order exists in the
                            // database. Focus goes back to the description box so an item can be
                            // entered.
                            MessageBox.Show("MUST BE ONE ITEM IN A BILL", "EMPTY", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            txtDescription.Focus();
                        }
                        else
                        {
                            // Checks that the order already has a header row in APOS_OrderPrint
                            // for this firm and session before anything is printed.
                            con.Open();
                            var sqlText = "select SubTotal from APOS_OrderPrint where Order_No=@Order_No and Firm=@Firm and Session=@Session";
                            cmd = new SqlCommand(sqlText, con);
                            cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            cmd.Parameters.AddWithValue("@Session", session);
                            var dr = cmd.ExecuteReader();
                            // Only whether rows came back matters; no row is read. A null reader
                            // and an empty result both count as not found.
                            var dt1hasrows = dr != null && dr.HasRows ? true : false;
                            // Closing the connection also ends the open reader, which would
                            // otherwise keep con busy for the adapter fills below.
                            // SqlDataAdapter.Fill opens and closes a closed connection by itself.
                            con.Close();
                            if (dt1hasrows == true)
                            {
                                // Builds the footer text passed to the report as the SNO
                                // parameter, taken from the first admin row's office phone number.
                                const String masterQuery = @"select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                                da = new SqlDataAdapter(masterQuery, con);
                                ds = new DataSet();
                                da.Fill(ds, "PCS_INFO");

                                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                                {
                                    // A blank phone number gives an empty footer. Otherwise the
                                    // phone number is appended after the fixed prefix text.
                                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by ExampleSoft-" + ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                                }
                                else
                                {
                                    // With no admin row at all, a fixed default footer is used
                                    // instead of an empty one.
                                    sno = "Developed by ExampleSoft-0000000000";
                                }

                                // Printing is off unless piprint is exactly "True". In that case
                                // the click only validates the order and builds the footer, then
                                // ends without a message.
                                if (piprint == "True")
                                {
                                    // When gpiprint is "Y", the user must confirm first. Any other
                                    // value prints straight away with the same query and report.
                                    if (gpiprint == "Y")
                                    {
                                        // Cancel skips printing entirely, and no message follows.
                                        if (MessageBox.Show("DO YOU WANT TO PRINT ?", "PRINT INFORMATION", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                                        {
                                            // Joins order lines to their order header on order
                                            // number and session, filtered by POS code, order,
                                            // date, firm and session. The ORDER BY splits Order_No
                                            // at its first digit. The text before that digit sorts
                                            // alphabetically and the rest sorts as an integer, so
                                            // A9 comes before A12, which a plain string sort would
                                            // reverse.
                                            const string rptquery = @"SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY,APOS_OrderBooking.OWeightType,APOS_OrderPrint.Amount, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking 
inner join APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session 
where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.Firm=@Firm and APOS_OrderBooking.Session=@Session order by LEFT(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No)-1), CONVERT(INT,SUBSTRING(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No),LEN(APOS_OrderBooking.Order_No)))";
                                            da = new SqlDataAdapter(rptquery, con);
                                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                            da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                            // date is a form-level string parsed with the current
                                            // culture. Text that does not parse throws, and the
                                            // general catch below reports it.
                                            da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                            dt = new DataTable();
                                            da.Fill(dt);
                                            // No matching lines means no report and no message.
                                            if (dt.Rows.Count > 0)
                                            {
                                                // One print job per copy. A picopies of 3 loads and
                                                // prints the report three times, and each
                                                // PrintToPrinter call asks for a single copy. Zero
                                                // or a negative count prints nothing.
                                                for (int i = 0; i < picopies; i++)
                                                {
                                                    // A fresh ReportDocument is created for each copy
                                                    // and closed and disposed at the end of the loop
                                                    // body, so each job starts from the template file on
                                                    // disk.
                                                    ReportDocument cryrpt = new ReportDocument();
                                                    // The file name is piformat followed by
                                                    // PIREPORT.rpt, so piformat selects the layout
                                                    // variant.
                                                    cryrpt.Load("C:\\JALNOREX\\" + piformat + "PIREPORT.rpt");
                                                    cryrpt.SetDataSource(dt);
                                                    // Set after SetDataSource. The template must define
                                                    // a parameter named SNO, or this call throws.
                                                    cryrpt.SetParameterValue("SNO", sno);

                                                    cryrpt.PrintOptions.PrinterName = printername;
                                                    // The arguments ask for one copy, collated, with
                                                    // start and end page 0, which Crystal Reports treats
                                                    // as all pages.
                                                    cryrpt.PrintToPrinter(1, true, 0, 0);
                                                    cryrpt.Close();
                                                    cryrpt.Dispose();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Same query and print loop as the confirmed path above,
                                        // run without asking.
                                        const string rptquery = @"SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY,APOS_OrderBooking.OWeightType,APOS_OrderPrint.Amount, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking 
inner join APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session
where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=@Date and APOS_OrderBooking.Firm=@Firm and APOS_OrderBooking.Session=@Session order by LEFT(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No)-1), CONVERT(INT,SUBSTRING(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No),LEN(APOS_OrderBooking.Order_No)))";
                                        da = new SqlDataAdapter(rptquery, con);
                                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                        da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                        dt = new DataTable();
                                        da.Fill(dt);
                                        if (dt.Rows.Count > 0)
                                        {
                                            for (int i = 0; i < picopies; i++)
                                            {
                                                ReportDocument cryrpt = new ReportDocument();
                                                cryrpt.Load("C:\\JALNOREX\\" + piformat + "PIREPORT.rpt");
                                                cryrpt.SetDataSource(dt);
                                                cryrpt.SetParameterValue("SNO", sno);

                                                cryrpt.PrintOptions.PrinterName = printername;
                                                cryrpt.PrintToPrinter(1, true, 0, 0);
                                                cryrpt.Close();
                                                cryrpt.Dispose();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The order number was entered but has no header row for this firm
                                // and session.
                                MessageBox.Show("Order No. Not Found");
                            }
                        }
                    }
               }
               else
               {
                    // Table mode. There is no order-number or grid check here, and the footer is
                    // built the same way as in order-number mode.
                    const String masterQuery = @"select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                    da = new SqlDataAdapter(masterQuery, con);
                    ds = new DataSet();
                    da.Fill(ds, "PCS_INFO");

                    if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                    {
                        sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by ExampleSoft-" + ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                    }
                    else
                    {
                        sno = "Developed by ExampleSoft-0000000000";
                    }

                    if (piprint == "True")
                    {
                        if (gpiprint == "Y")
                        {
                            if (MessageBox.Show("DO YOU WANT TO PRINT ?", "PRINT INFORMATION", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                            {
                                // Selects every pending (Order_Status 'P') line for the table,
                                // across all its orders. Lines are joined to headers on table,
                                // order number, status, session and firm. Unlike the order-number
                                // query, it adds OItemNote and has no date filter. The same
                                // prefix-then-number ordering on Order_No applies.
                                const string rptquery = @"SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType,APOS_OrderPrint.Amount, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking 
inner join APOS_OrderPrint on APOS_OrderBooking.TableNo=APOS_OrderPrint.TableNo and APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.Order_Status = APOS_OrderPrint.Order_Status and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm 
where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.TableNo=@TableNo and APOS_OrderBooking.Order_Status='P' and APOS_OrderBooking.Firm=@Firm and APOS_OrderBooking.Session=@Session order by LEFT(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No)-1), CONVERT(INT,SUBSTRING(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No),LEN(APOS_OrderBooking.Order_No)))";
                                da = new SqlDataAdapter(rptquery, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                // The table number comes from txtTABLE, not txtOrderNo, so lines
                                // are gathered by table rather than by order.
                                da.SelectCommand.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    for (int i = 0; i < picopies; i++)
                                    {
                                        ReportDocument cryrpt = new ReportDocument();
                                        // Table mode uses the PIKOTREPORT template variant, which
                                        // receives the extra OItemNote column.
                                        cryrpt.Load("C:\\JALNOREX\\" + piformat + "PIKOTREPORT.rpt");
                                        cryrpt.SetDataSource(dt);
                                        cryrpt.SetParameterValue("SNO", sno);

                                        cryrpt.PrintOptions.PrinterName = printername;
                                        cryrpt.PrintToPrinter(1, true, 0, 0);
                                        cryrpt.Close();
                                        cryrpt.Dispose();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The unconfirmed path for table mode, with the same query and report
                            // as the confirmed one.
                            const string rptquery = @"SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType,APOS_OrderPrint.Amount, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking 
inner join APOS_OrderPrint on APOS_OrderBooking.TableNo=APOS_OrderPrint.TableNo and APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.Order_Status = APOS_OrderPrint.Order_Status and APOS_OrderBooking.Session=APOS_OrderPrint.Session and APOS_OrderBooking.Firm=APOS_OrderPrint.Firm 
where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.TableNo=@TableNo and APOS_OrderBooking.Order_Status='P' and APOS_OrderBooking.Firm=@Firm and APOS_OrderBooking.Session=@Session order by LEFT(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No)-1), CONVERT(INT,SUBSTRING(APOS_OrderBooking.Order_No,PATINDEX('%[0-9]%',APOS_OrderBooking.Order_No),LEN(APOS_OrderBooking.Order_No)))";
                            da = new SqlDataAdapter(rptquery, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                for (int i = 0; i < picopies; i++)
                                {
                                    ReportDocument cryrpt = new ReportDocument();
                                    cryrpt.Load("C:\\JALNOREX\\" + piformat + "PIKOTREPORT.rpt");
                                    cryrpt.SetDataSource(dt);
                                    cryrpt.SetParameterValue("SNO", sno);

                                    cryrpt.PrintOptions.PrinterName = printername;
                                    cryrpt.PrintToPrinter(1, true, 0, 0);
                                    cryrpt.Close();
                                    cryrpt.Dispose();
                                }
                            }
                        }
                    }
               }
            }
            catch (SqlException da)
            {
                // Database errors and other errors get separately captioned messages, and no
                // further copies are printed after the failure.
                MessageBox.Show(da.Message, "ERROR 11335", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception da)
            {
                MessageBox.Show(da.Message, "ERROR 11339", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs on every exit, including the early messages and exceptions, so the
                // connection opened for the existence check does not stay open.
                con.Close();
            }
        }

        /// <summary>
        /// Loads the table's pending kitchen-order lines into dgvITEM for billing, but only when
        /// kotseries is exactly "True". The grid is cleared first; with no lines it stays empty and
        /// the controls are unchanged. With lines, it binds them and locks item editing. It then
        /// recalculates every total from the grid cells, applies the configured rounding to the net
        /// amount and selects the last row.
        /// </summary>
        private void btnGKOTITEM_Click(object sender, EventArgs e)
        {
            try
            {
                if (kotseries == "True")
                {
                    // Unbinding before Rows.Clear is needed because Rows.Clear throws on a
                    // data-bound grid.
                    dgvITEM.DataSource = null;
                    dgvITEM.Rows.Clear();
                    // When OWeightType is neither null nor empty, it is appended to the
                    // description after -@-, so Tea with weight type Large shows as Tea-@-Large.
                    // Ordering by length and then text sorts numeric-text S_No values as numbers,
                    // putting 9 before 10.
                    const String sqlText = @"select S_No,Item_Code,(CASE WHEN NULLIF(OWeightType ,'') IS NOT NULL THEN Item_Description+'-@-'+ OWeightType ELSE Item_Description END) as Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,Tax_Code,NetAmount,POS_Code,Date,Order_Status,Type,FreeWith,Item_Rate,Location,Session,Firm,Order_Type,VT,VT_Value,ST,ST_Value,MRP,KOTQTY,CessPer,CessAmt,GroupCode,Combo,ComboCode,Category,OBKitchenCode,OItemNote,OWeightType,Pur_Cost,Pur_GST,APur_Cost,OBSelfDepreciation from APOS_OrderBooking where TableNo=@TableNo and Order_Status=@Order_Status and OBType=@OBType and Session=@Session and Firm=@Firm and POS_Code=@POS_Code order by len(S_No),S_No";
                    da = new SqlDataAdapter(sqlText, con);
                    da.SelectCommand.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                    // 'P' limits the query to pending lines, and OBType limits it to lines booked
                    // as STT-Kot.
                    da.SelectCommand.Parameters.AddWithValue("@Order_Status", "P");
                    da.SelectCommand.Parameters.AddWithValue("@OBType", "STT-Kot");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        // With auto-generation off, only the designer columns given a
                        // DataPropertyName below show bound data. The indexes are fixed positions
                        // in the designer layout and must match the cell indexes used in the
                        // totals loop. The grid needs at least 52 columns, or this throws into the
                        // general catch.
                        dgvITEM.AutoGenerateColumns = false;

                        dgvITEM.Columns[0].Name = "S_No";
                        dgvITEM.Columns[0].DataPropertyName = "S_No";

                        dgvITEM.Columns[1].Name = "Item_Code";
                        dgvITEM.Columns[1].DataPropertyName = "Item_Code";

                        dgvITEM.Columns[2].Name = "Item_Description";
                        dgvITEM.Columns[2].DataPropertyName = "Item_Description";

                        dgvITEM.Columns[3].Name = "Rate";
                        dgvITEM.Columns[3].DataPropertyName = "Rate";

                        dgvITEM.Columns[4].Name = "Quantity";
                        dgvITEM.Columns[4].DataPropertyName = "Quantity";

                        dgvITEM.Columns[5].Name = "SubTotal";
                        dgvITEM.Columns[5].DataPropertyName = "SubTotal";

                        dgvITEM.Columns[12].Name = "Discount_Percentage";
                        dgvITEM.Columns[12].DataPropertyName = "Discount_Percentage";

                        dgvITEM.Columns[13].Name = "VAT_Percentage";
                        dgvITEM.Columns[13].DataPropertyName = "VAT_Percentage";

                        dgvITEM.Columns[14].Name = "Discount";
                        dgvITEM.Columns[14].DataPropertyName = "Discount";

                        dgvITEM.Columns[15].Name = "VAT";
                        dgvITEM.Columns[15].DataPropertyName = "VAT";

                        dgvITEM.Columns[16].Name = "Taxable_Amt";
                        dgvITEM.Columns[16].DataPropertyName = "Taxable_Amt";

                        dgvITEM.Columns[24].Name = "NonTax_Amt";
                        dgvITEM.Columns[24].DataPropertyName = "NonTax_Amt";

                        dgvITEM.Columns[17].Name = "Tax_Code";
                        dgvITEM.Columns[17].DataPropertyName = "Tax_Code";

                        dgvITEM.Columns[9].Name = "NetAmount";
                        dgvITEM.Columns[9].DataPropertyName = "NetAmount";

                        dgvITEM.Columns[22].Name = "Type";
                        dgvITEM.Columns[22].DataPropertyName = "Type";

                        dgvITEM.Columns[23].Name = "FreeWith";
                        dgvITEM.Columns[23].DataPropertyName = "FreeWith";

                        dgvITEM.Columns[26].Name = "Item_Rate";
                        dgvITEM.Columns[26].DataPropertyName = "Item_Rate";

                        dgvITEM.Columns[27].Name = "VT";
                        dgvITEM.Columns[27].DataPropertyName = "VT";

                        dgvITEM.Columns[28].Name = "VT_Value";
                        dgvITEM.Columns[28].DataPropertyName = "VT_Value";

                        dgvITEM.Columns[29].Name = "ST";
                        dgvITEM.Columns[29].DataPropertyName = "ST";

                        dgvITEM.Columns[30].Name = "ST_Value";
                        dgvITEM.Columns[30].DataPropertyName = "ST_Value";

                        dgvITEM.Columns[31].Name = "MRP";
                        dgvITEM.Columns[31].DataPropertyName = "MRP";

                        dgvITEM.Columns[32].Name = "KOTQTY";
                        dgvITEM.Columns[32].DataPropertyName = "KOTQTY";

                        dgvITEM.Columns[33].Name = "CessPer";
                        dgvITEM.Columns[33].DataPropertyName = "CessPer";

                        dgvITEM.Columns[34].Name = "CessAmt";
                        dgvITEM.Columns[34].DataPropertyName = "CessAmt";

                        dgvITEM.Columns[35].Name = "GroupCode";
                        dgvITEM.Columns[35].DataPropertyName = "GroupCode";

                        dgvITEM.Columns[36].Name = "Combo";
                        dgvITEM.Columns[36].DataPropertyName = "Combo";

                        dgvITEM.Columns[37].Name = "ComboCode";
                        dgvITEM.Columns[37].DataPropertyName = "ComboCode";

                        dgvITEM.Columns[44].Name = "Category";
                        dgvITEM.Columns[44].DataPropertyName = "Category";

                        dgvITEM.Columns[45].Name = "OBKitchenCode";
                        dgvITEM.Columns[45].DataPropertyName = "OBKitchenCode";

                        dgvITEM.Columns[46].Name = "OItemNote";
                        dgvITEM.Columns[46].DataPropertyName = "OItemNote";

                        dgvITEM.Columns[47].Name = "OWeightType";
                        dgvITEM.Columns[47].DataPropertyName = "OWeightType";

                        dgvITEM.Columns[48].Name = "Pur_Cost";
                        dgvITEM.Columns[48].DataPropertyName = "Pur_Cost";

                        dgvITEM.Columns[49].Name = "Pur_GST";
                        dgvITEM.Columns[49].DataPropertyName = "Pur_GST";

                        dgvITEM.Columns[50].Name = "APur_Cost";
                        dgvITEM.Columns[50].DataPropertyName = "APur_Cost";

                        dgvITEM.Columns[51].Name = "OBSelfDepreciation";
                        dgvITEM.Columns[51].DataPropertyName = "OBSelfDepreciation";

                        // Binding happens after every column mapping is set, so each field lands
                        // in its mapped column.
                        dgvITEM.DataSource = dt;
                        dgvITEM.ClearSelection();

                        // Locks item entry and the table-changing buttons while fetched lines are
                        // on screen, leaving cancel and tender enabled. CANCELKOTITEM reverses
                        // this same set of controls.
                        txtDescription.Enabled = false;
                        flowLayoutPanel1.Enabled = false;
                        flowLayoutPanel2.Enabled = false;
                        flowLayoutPanel3.Enabled = false;

                        btnKORDER.Enabled = false;
                        btnFKOT.Enabled = false;
                        btnSORDER.Enabled = false;
                        btnQTYOVER.Enabled = false;
                        btnPRICEOVER.Enabled = false;
                        btnDISCBILL.Enabled = false;
                        btnSHIFTTABLE.Enabled = false;
                        btnMERGETABLE.Enabled = false;
                        btnGKOTITEM.Enabled = false;

                        btnCANCELKOTITEM.Enabled = true;
                        btnTENDER.Enabled = true;

                        // getitemkot "Y" marks that the grid holds fetched kitchen-order lines;
                        // CANCELKOTITEM sets it back to "N".
                        getbilltype = "B-Bill";
                        getitemkot = "Y";
                        // All accumulators are reset so the totals reflect only the freshly loaded
                        // rows and not an earlier bill. n restarts the serial numbering.
                        subtotal = 0;
                        subtotal1 = 0;
                        subtotal2 = 0;
                        caldiscount = 0;
                        totalquan = 0;
                        calVAT = 0;
                        totalTax = 0;
                        totalNonTax = 0;
                        sgst = 0;
                        cgst = 0;
                        igst = 0;
                        totalCess = 0;
                        n = 0;

                        // Cell indexes follow the mapping above: 5 is SubTotal, 9 NetAmount, 4
                        // Quantity, 14 Discount, 15 VAT, 16 Taxable_Amt, 24 NonTax_Amt, 28
                        // VT_Value, 30 ST_Value, 17 Tax_Code and 34 CessAmt.
                        for (int i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            subtotal += Convert.ToDouble(dgvITEM.Rows[i].Cells[5].Value);
                            subtotal1 += Convert.ToDouble(dgvITEM.Rows[i].Cells[9].Value);
                            totalquan += Convert.ToDouble(dgvITEM.Rows[i].Cells[4].Value);
                            caldiscount += Convert.ToDouble(dgvITEM.Rows[i].Cells[14].Value);
                            calVAT += Convert.ToDouble(dgvITEM.Rows[i].Cells[15].Value);
                            totalTax += Convert.ToDouble(dgvITEM.Rows[i].Cells[16].Value);
                            totalNonTax += Convert.ToDouble(dgvITEM.Rows[i].Cells[24].FormattedValue);
                            // SGST sums VT_Value and CGST sums ST_Value for every row, whatever
                            // its tax code.
                            sgst += Convert.ToDouble(dgvITEM.Rows[i].Cells[28].FormattedValue);
                            cgst += Convert.ToDouble(dgvITEM.Rows[i].Cells[30].FormattedValue);
                            // Only rows whose tax code is exactly IGST5, IGST12, IGST18 or IGST28
                            // add their VAT cell to the IGST total. Other codes, including
                            // differently cased ones, add nothing.
                            if (dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST5") || dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST12") || dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST18") || dgvITEM.Rows[i].Cells[17].FormattedValue.ToString().Equals("IGST28"))
                            {
                                igst += Convert.ToDouble(dgvITEM.Rows[i].Cells[15].FormattedValue);
                            }
                            totalCess += Convert.ToDouble(dgvITEM.Rows[i].Cells[34].FormattedValue);

                            // Each loaded line's KOTQTY cell is blanked, so fetched lines carry no
                            // kitchen quantity in the grid.
                            dgvITEM.Rows[i].Cells[32].Value = "";
                            if (kotseries == "True")
                            {
                                // Serial numbers are rewritten as 1, 2, 3 and so on in display
                                // order, replacing the stored S_No values in the bound table.
                                dgvITEM.Rows[i].Cells[0].Value = ++n;
                            }
                        }

                        // The subtotal shown is the sum of the SubTotal cells. The net amount
                        // below comes from the NetAmount sum instead.
                        txtSTOTAL.Text = subtotal.ToString("0.00");

                        // Splits the two-decimal text of the net sum into whole and fractional
                        // parts. values holds the hundredths as a whole number, so 123.45 gives
                        // 45.
                        var parts = subtotal1.ToString("0.00").Split('.');
                        values = Convert.ToDouble(parts[1]);

                        // An exact whole amount needs no rounding, so the adjustment is zero.
                        if (values == 0.00)
                        {
                            subtotal2 = Convert.ToDouble(parts[0]);
                            getroundValue = 0.00;
                        }
                        else
                        {
                            // valuetype picks the rounding rule, and roundvalue is the threshold
                            // in hundredths. Low rounds down only below the threshold: with
                            // threshold 50, 123.45 becomes 123.00 with getroundValue -0.45. At or
                            // above the threshold, the amount stays as it is.
                            if (valuetype == "Low")
                            {
                                if (values < roundvalue)
                                {
                                    subtotal2 = Math.Floor(subtotal1);
                                    getroundValue = -(values / 100);
                                }
                                else
                                {
                                    subtotal2 = subtotal1;
                                    getroundValue = 0.00;
                                }
                            }
                            else if (valuetype == "Both")
                            {
                                // Both rounds down below the threshold and up otherwise. With
                                // threshold 50, 123.45 gives 123.00 (adjustment -0.45) and 123.60
                                // gives 124.00 (adjustment 0.40).
                                if (values < roundvalue)
                                {
                                    subtotal2 = Math.Floor(subtotal1);
                                    getroundValue = -(values / 100);
                                }
                                else
                                {
                                    subtotal2 = Math.Ceiling(subtotal1);
                                    getroundValue = (100 - values) / 100;
                                }
                            }
                            else if (valuetype == "High")
                            {
                                // High rounds up only at or above the threshold. With threshold
                                // 50, 123.60 gives 124.00 and 0.40, while 123.45 is left
                                // unchanged.
                                if (values >= roundvalue)
                                {
                                    subtotal2 = Math.Ceiling(subtotal1);
                                    getroundValue = (100 - values) / 100;
                                }
                                else
                                {
                                    subtotal2 = subtotal1;
                                    getroundValue = 0.00;
                                }
                            }
                            else
                            {
                                // Any other valuetype leaves the amount unrounded.
                                subtotal2 = subtotal1;
                                getroundValue = 0.00;
                            }
                        }

                        // The net amount box shows the rounded figure, and getroundValue keeps the
                        // signed difference from the unrounded NetAmount sum.
                        txtNAmount.Text = subtotal2.ToString("0.00");
                        txtQTY.Text = totalquan.ToString();
                        // The discount always displays as a deduction. A value that is already
                        // negative prints as it is; otherwise the format adds a literal minus, so
                        // 12.5 shows as -12.50 and 0 as -0.00.
                        if (caldiscount.ToString().Contains("-"))
                        {
                            txtDiscount.Text = caldiscount.ToString("0.00");
                        }
                        else
                        {
                            txtDiscount.Text = caldiscount.ToString("-0.00");
                        }

                        txtTAX.Text = calVAT.ToString("0.00");
                        txtTAXAMT.Text = totalTax.ToString("0.00");
                        // The non-taxable total is kept only in the field nontaxamt and is not
                        // shown in a box.
                        nontaxamt = totalNonTax.ToString("0.00");
                        txtSGST.Text = sgst.ToString("0.00");
                        txtCGST.Text = cgst.ToString("0.00");
                        txtIGST.Text = igst.ToString("0.00");
                        txtCESS.Text = totalCess.ToString("0.00");

                        if (dgvITEM.Rows.Count > 0)
                        {
                            // Selects the last row and makes it current so the final line is
                            // highlighted.
                            int addRowIndex = dgvITEM.Rows.Count - 1;
                            dgvITEM.Rows[addRowIndex].Selected = true;
                            dgvITEM.CurrentCell = dgvITEM.Rows[addRowIndex].Cells[0];
                            if (dgvITEM.Rows.Count > 1)
                            {
                                dgvITEM.FirstDisplayedScrollingRowIndex = dgvITEM.FirstDisplayedScrollingRowIndex + 1; //scroll rows in order to view the last line of grid
                            }
                        }
                    }
                }
            }
            catch (SqlException da)
            {
                // Errors are shown with separate captions for database failures and for anything
                // else.
                MessageBox.Show(da.Message, "ERROR 11264", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception da)
            {
                MessageBox.Show(da.Message, "ERROR 11268", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // The adapter opens and closes con itself; this close keeps the connection shut on
                // every exit path.
                con.Close();
            }
        }

        /// <summary>
        /// Button handler that delegates to CANCELKOTITEM.
        /// </summary>
        private void btnCANCELKOTITEM_Click(object sender, EventArgs e)
        {
            CANCELKOTITEM();
        }

        /// <summary>
        /// Undoes the lock applied when kitchen-order lines are fetched. It re-enables item entry
        /// and the table buttons, disables tender, resets the bill-state fields, and clears every
        /// total box and the grid. Nothing is written to the database; only the form state changes.
        /// </summary>
        private void CANCELKOTITEM()
        {
            txtDescription.Enabled = true;
            flowLayoutPanel1.Enabled = true;
            flowLayoutPanel2.Enabled = true;
            flowLayoutPanel3.Enabled = true;

            btnKORDER.Enabled = true;
            btnFKOT.Enabled = true;
            btnSORDER.Enabled = true;
            btnQTYOVER.Enabled = true;
            btnPRICEOVER.Enabled = true;
            btnDISCBILL.Enabled = true;
            btnSHIFTTABLE.Enabled = true;
            btnMERGETABLE.Enabled = true;
            btnGKOTITEM.Enabled = true;
            btnTENDER.Enabled = false;

            // The overall discount and amount go back to "0" and the bill type to B-Bill, with
            // getitemkot "N" marking that no fetched lines are loaded.
            overalldisc = "0";
            overallamt = "0";
            getbilltype = "B-Bill";
            getitemkot = "N";
            txtSTOTAL.Text = "";
            txtDiscount.Text = "";
            txtTAX.Text = "";
            txtSGST.Text = "";
            txtCGST.Text = "";
            txtIGST.Text = "";
            txtCESS.Text = "";
            txtQTY.Text = "";
            txtTAXAMT.Text = "";
            txtNAmount.Text = "";
            // The toggle is reset and the tax panel hidden together so the two stay in step.
            ceLearningToggleTax.IsOn = false;
            grpTAX.Visible = false;
            // Uses the same unbind-then-clear order as when loading, since Rows.Clear cannot run
            // on a bound grid.
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();

            // Cancel disables itself and becomes available again when kitchen-order lines are next
            // fetched.
            btnCANCELKOTITEM.Enabled = false;
        }

        /// <summary>
        /// Shows the tax breakdown panel while the toggle is on and hides it when the toggle is
        /// off.
        /// </summary>
        private void ceLearningToggleTax_Click(object sender, EventArgs e)
        {
            if (ceLearningToggleTax.IsOn)
            {
                grpTAX.Visible = true;
            }
            else
            {
                grpTAX.Visible = false;
            }
        }

        /// <summary>
        /// Refreshes the product pick list on every key release while the description has non-blank
        /// text and productkeyup is "Y". Otherwise the list is unbound and hidden.
        /// </summary>
        private void txtDescription_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtDescription.Text.Trim()) && productkeyup.Equals("Y"))
            {
                dgvProductList.Visible = true;
                // PopulateProductDataGridView supplies the rows, and the first result is
                // preselected and made current.
                dgvProductList.DataSource = PopulateProductDataGridView();
                if (dgvProductList.Rows.Count > 0)
                {
                    dgvProductList.Rows[0].Selected = true;
                    dgvProductList.CurrentCell = dgvProductList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvProductList.DataSource = null;
                dgvProductList.Visible = false;
            }
        }
    }
}
