/*
 * Works out which printer receives order tickets, coupons and bills, loads a table's pending order
 * into the item grid with its totals and rounding, and takes back values from the dialogs this
 * sale screen opens. The three printer methods share one pattern: a stored procedure turns a bill
 * type into a paper type and a print type, and those two, with this machine and firm, pick the
 * default printer row. TBLDATA and the SNM methods only store fields. Other methods read those
 * fields later, and the printer lookups and the order load filter on firm, so TBLDATA must run
 * first. Every query shares the connection con and the adapter field da; errors are shown in a
 * message box and not passed on.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;


using QRCoder;
using POS.Properties;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using System.Linq;
using System.Management;
using System.Speech.Synthesis;
using OfficeOpenXml.FormulaParsing.Excel.Functions.Information;
using static OfficeOpenXml.ExcelErrorValue;
using CrystalDecisions.Shared;
using System.Windows.Forms.DataVisualization.Charting;

namespace POS
{
    /// <summary>
    /// The SALETABLETOUCH project class.
    /// </summary>
    /// <seealso cref="T:System.Windows.Forms.Form" />
    public partial class SALETABLETOUCH : Form
    {
        /// <summary>
        /// ORDERS the kot type configure.
        /// </summary>
        private void OrderKotTypeConfigure()
        {
            // The procedure takes the order bill type (optype) and answers through three output
            // parameters. If it returns any text in TEXTRETURN, no printer lookup is made and
            // kotprntname keeps its earlier value.
            try
            {
                cmdOKOTPAPER = new SqlCommand("SP_BILLPAPERTYPE_MASTER", con);
                cmdOKOTPAPER.CommandType = CommandType.StoredProcedure;
                cmdOKOTPAPER.Parameters.AddWithValue("@BillType", optype);
                // Output VarChar parameters need a size; a returned string longer than 13, 15 or
                // 35 characters is cut to that length.
                cmdOKOTPAPER.Parameters.Add("@PaperType", SqlDbType.VarChar, 13);
                cmdOKOTPAPER.Parameters.Add("@PrintType", SqlDbType.VarChar, 15);
                cmdOKOTPAPER.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmdOKOTPAPER.Parameters["@PaperType"].Direction = ParameterDirection.Output;
                cmdOKOTPAPER.Parameters["@PrintType"].Direction = ParameterDirection.Output;
                cmdOKOTPAPER.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                con.Open();
                cmdOKOTPAPER.ExecuteNonQuery();
                // The connection is closed again so the adapter below finds it closed. Fill then
                // opens it and closes it again by itself.
                con.Close();
                // An empty or DBNull TEXTRETURN counts as success, because DBNull.ToString() gives
                // an empty string. A DBNull paper or print type would likewise be passed on below
                // as an empty string.
                if (string.IsNullOrEmpty(cmdOKOTPAPER.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    string str = "Select PrinterName,IsGeneric from AUTO_PrinterSetup where PrintType=@PrintType and PaperType=@PaperType and MachineName=@MachineName and IsDefault=@IsDefault and Firm=@Firm";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@PrintType", cmdOKOTPAPER.Parameters["@PrintType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@PaperType", cmdOKOTPAPER.Parameters["@PaperType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                    // Only the row flagged as default for this machine and firm is wanted. If
                    // several rows match, the first one returned is used.
                    da.SelectCommand.Parameters.AddWithValue("@IsDefault", 1);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsOKOTPAPER = new DataSet();
                    da.Fill(dsOKOTPAPER, "AUTO_PrinterSetup");
                    if (dsOKOTPAPER.Tables["AUTO_PrinterSetup"].Rows.Count > 0)
                    {
                        // When no row matches, kotprntname is left as it was, so the earlier
                        // printer stays in effect.
                        kotprntname = dsOKOTPAPER.Tables["AUTO_PrinterSetup"].Rows[0]["PrinterName"].ToString();
                    }
                }
            }
            catch (SqlException ex)
            {
                // The message is shown and the method returns normally, so callers go on with
                // whatever printer name was set before.
                MessageBox.Show(ex.Message);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                // This also closes the connection when Open or ExecuteNonQuery threw after
                // opening. Closing a connection that is already closed does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// COUPONs the type configure.
        /// </summary>
        private void CouponTypeConfigure()
        {
            // Same steps as the order ticket lookup, driven by coupontype. The result goes to
            // couponprinternm, which is likewise unchanged when the procedure returns text or no
            // default row exists.
            try
            {
                cmdCOUPONPAPER = new SqlCommand("SP_BILLPAPERTYPE_MASTER", con);
                cmdCOUPONPAPER.CommandType = CommandType.StoredProcedure;
                cmdCOUPONPAPER.Parameters.AddWithValue("@BillType", coupontype);
                cmdCOUPONPAPER.Parameters.Add("@PaperType", SqlDbType.VarChar, 13);
                cmdCOUPONPAPER.Parameters.Add("@PrintType", SqlDbType.VarChar, 15);
                cmdCOUPONPAPER.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmdCOUPONPAPER.Parameters["@PaperType"].Direction = ParameterDirection.Output;
                cmdCOUPONPAPER.Parameters["@PrintType"].Direction = ParameterDirection.Output;
                cmdCOUPONPAPER.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                con.Open();
                cmdCOUPONPAPER.ExecuteNonQuery();
                con.Close();
                if (string.IsNullOrEmpty(cmdCOUPONPAPER.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    string str = "Select PrinterName,IsGeneric from AUTO_PrinterSetup where PrintType=@PrintType and PaperType=@PaperType and MachineName=@MachineName and IsDefault=@IsDefault and Firm=@Firm";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@PrintType", cmdCOUPONPAPER.Parameters["@PrintType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@PaperType", cmdCOUPONPAPER.Parameters["@PaperType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                    da.SelectCommand.Parameters.AddWithValue("@IsDefault", 1);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsCOUPONPAPER = new DataSet();
                    da.Fill(dsCOUPONPAPER, "AUTO_PrinterSetup");
                    if (dsCOUPONPAPER.Tables["AUTO_PrinterSetup"].Rows.Count > 0)
                    {
                        // The first matching default row wins, as in the other two lookups.
                        couponprinternm = dsCOUPONPAPER.Tables["AUTO_PrinterSetup"].Rows[0]["PrinterName"].ToString();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// BILLs the type configure.
        /// </summary>
        private void BillTypeConfigure()
        {
            // Same steps again, driven by btype, with the result in printername. A failure at any
            // point leaves printername at its earlier value.
            try
            {
                cmdBILLPAPER = new SqlCommand("SP_BILLPAPERTYPE_MASTER", con);
                cmdBILLPAPER.CommandType = CommandType.StoredProcedure;
                cmdBILLPAPER.Parameters.AddWithValue("@BillType", btype);
                cmdBILLPAPER.Parameters.Add("@PaperType", SqlDbType.VarChar, 13);
                cmdBILLPAPER.Parameters.Add("@PrintType", SqlDbType.VarChar, 15);
                cmdBILLPAPER.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmdBILLPAPER.Parameters["@PaperType"].Direction = ParameterDirection.Output;
                cmdBILLPAPER.Parameters["@PrintType"].Direction = ParameterDirection.Output;
                cmdBILLPAPER.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                con.Open();
                cmdBILLPAPER.ExecuteNonQuery();
                con.Close();
                if (string.IsNullOrEmpty(cmdBILLPAPER.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    string str = "Select PrinterName,IsGeneric from AUTO_PrinterSetup where PrintType=@PrintType and PaperType=@PaperType and MachineName=@MachineName and IsDefault=@IsDefault and Firm=@Firm";
                    da = new SqlDataAdapter(str, con);
                    da.SelectCommand.Parameters.AddWithValue("@PrintType", cmdBILLPAPER.Parameters["@PrintType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@PaperType", cmdBILLPAPER.Parameters["@PaperType"].Value.ToString());
                    da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                    da.SelectCommand.Parameters.AddWithValue("@IsDefault", 1);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsBILLPAPER = new DataSet();
                    da.Fill(dsBILLPAPER, "AUTO_PrinterSetup");
                    if (dsBILLPAPER.Tables["AUTO_PrinterSetup"].Rows.Count > 0)
                    {
                        printername = dsBILLPAPER.Tables["AUTO_PrinterSetup"].Rows[0]["PrinterName"].ToString();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// SNMDATA.
        /// </summary>
        /// <param name="snm">The SNM.</param>
        public void SNMDATA(string snm)
        {
            // A null or empty name falls back to "Admin", so the cashier field is never left empty
            // by this call.
            this.cashier = string.IsNullOrEmpty(snm) ? "Admin" : snm;
        }

        /// <summary>
        /// SNMLEVEL.
        /// </summary>
        /// <param name="sll">The sll.</param>
        /// <param name="uid">The uid.</param>
        public void SNMLEVEL(string sll, string uid)
        {
            // Both values are stored as given, with no checks; a null stays null.
            this.userlevel = sll;
            this.userid = uid;
        }

        /// <summary>
        /// TBLDATA.
        /// </summary>
        /// <param name="tbln">The TBLN.</param>
        /// <param name="tbltime">The tbltime.</param>
        /// <param name="htext">The htext.</param>
        /// <param name="tbltype">The tbltype.</param>
        /// <param name="flr">The FLR.</param>
        /// <param name="wid">The wid.</param>
        /// <param name="fm">The firm.</param>
        public void TBLDATA(string tbln, string tbltime, string htext, string tbltype, string flr, string wid, string fm)
        {
            // BINDTBLDATA reads the table number back from this text box, trimmed, as its TableNo
            // filter.
            this.txtTABLE.Text = tbln;
            this.showtbltime = tbltime;
            this.ptext = htext;
            this.tabletype = tbltype;
            // The table type is the order type of a dine-in order (order-type rates, PAYMENTMODE).
            this.sordertype = tbltype;
            this.floor = flr;
            this.waiterid = wid;
            // Firm is a filter for the printer lookups and for every order query in BINDTBLDATA,
            // so those must run after this call.
            this.firm = fm;
        }

        /// <summary>
        /// BINDs the TBL data.
        /// </summary>
        private void BINDTBLDATA()
        {
            // Looks for an order with status 'P' on this table, POS, session and firm. If one
            // exists, its lines are bound to dgvITEM, every total and the rounding are recomputed,
            // and getbilltype becomes "O-Order". Otherwise getbilltype becomes "B-Bill" and the
            // grid is left alone.
            try
            {
                // Of the columns selected, only Order_No and Waiter are read. If several rows
                // match, the first one returned sets the order number.
                string str = "Select Amount,Order_No,SubTotal,Discount,VAT,Amount,Taxable_Amt,Waiter from APOS_OrderPrint where TableNo=@TableNo and POS_Code=@POS_Code and Order_Status=@Order_Status and Session=@Session and Firm=@Firm ";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Order_Status", "P");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtOrderNo.Text = ds.Tables[0].Rows[0]["Order_No"].ToString();
                    cmbWaiter.Text = ds.Tables[0].Rows[0]["Waiter"].ToString();

                    getbilltype = "O-Order";

                    // Lines with a non-empty OWeightType show it after the description, joined by
                    // '-@-'. Sorting by len(S_No) and then S_No puts text serials in number order:
                    // 1, 2, 10 rather than 1, 10, 2.
                    string stmt = "select S_No,Item_Code,(CASE WHEN NULLIF(OWeightType ,'') IS NOT NULL THEN Item_Description+'-@-'+ OWeightType ELSE Item_Description END) as Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,Tax_Code,NetAmount,POS_Code,Date,Order_Status,Type,FreeWith,Item_Rate,Location,Session,Firm,Order_Type,VT,VT_Value,ST,ST_Value,MRP,KOTQTY,CessPer,CessAmt,GroupCode,Combo,ComboCode,Category,OBKitchenCode,OItemNote,OWeightType,Pur_Cost,Pur_GST,APur_Cost,OBSelfDepreciation from APOS_OrderBooking where Order_No=@Order_No and Session=@Session and Firm=@Firm and POS_Code=@POS_Code order by len(S_No),S_No";
                    da = new SqlDataAdapter(stmt, con);
                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    // The designer's columns are bound by index, not generated. The loop below and
                    // later code read cells by these same indexes (4, 5, 9, 14–16, 24, 32, 34,
                    // 46), so changing a column index here means changing those reads too. Indexes
                    // not named here keep their designer settings.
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
                    dgvITEM.Columns[37].Name = "ComboCode"; dgvITEM.Columns[37].DataPropertyName = "ComboCode";
                    dgvITEM.Columns[44].Name = "Category"; dgvITEM.Columns[44].DataPropertyName = "Category";
                    dgvITEM.Columns[45].Name = "OBKitchenCode"; dgvITEM.Columns[45].DataPropertyName = "OBKitchenCode";
                    dgvITEM.Columns[46].Name = "OItemNote"; dgvITEM.Columns[46].DataPropertyName = "OItemNote";
                    dgvITEM.Columns[47].Name = "OWeightType"; dgvITEM.Columns[47].DataPropertyName = "OWeightType";
                    dgvITEM.Columns[48].Name = "Pur_Cost"; dgvITEM.Columns[48].DataPropertyName = "Pur_Cost";
                    dgvITEM.Columns[49].Name = "Pur_GST"; dgvITEM.Columns[49].DataPropertyName = "Pur_GST";
                    dgvITEM.Columns[50].Name = "APur_Cost"; dgvITEM.Columns[50].DataPropertyName = "APur_Cost";
                    dgvITEM.Columns[51].Name = "OBSelfDepreciation"; dgvITEM.Columns[51].DataPropertyName = "OBSelfDepreciation";
                    // Binding replaces whatever rows the grid held with the lines of this order.
                    dgvITEM.DataSource = dt;
                    dgvITEM.ClearSelection();
                    // The totals are reset first so that calling this again does not add onto
                    // earlier sums.
                    subtotal = 0;
                    subtotal1 = 0;
                    subtotal2 = 0;
                    caldiscount = 0;
                    totalquan = 0;
                    calVAT = 0;
                    totalTax = 0;
                    totalNonTax = 0;
                    totalCess = 0;
                    for (int i = 0; i < dgvITEM.Rows.Count; i++)
                    {
                        // Cells 5, 9, 4, 14, 15, 16, 24 and 34 hold SubTotal, NetAmount, Quantity,
                        // Discount, VAT, Taxable_Amt, NonTax_Amt and CessAmt. Cells 24 and 34 are
                        // read as their displayed FormattedValue text, so they are parsed through
                        // the column format.
                        subtotal = subtotal + Convert.ToDouble(dgvITEM.Rows[i].Cells[5].Value);
                        subtotal1 = subtotal1 + Convert.ToDouble(dgvITEM.Rows[i].Cells[9].Value);
                        totalquan = totalquan + Convert.ToDouble(dgvITEM.Rows[i].Cells[4].Value);
                        caldiscount = caldiscount + Convert.ToDouble(dgvITEM.Rows[i].Cells[14].Value);
                        calVAT = calVAT + Convert.ToDouble(dgvITEM.Rows[i].Cells[15].Value);
                        totalTax = totalTax + Convert.ToDouble(dgvITEM.Rows[i].Cells[16].Value);
                        totalNonTax = totalNonTax + Convert.ToDouble(dgvITEM.Rows[i].Cells[24].FormattedValue);
                        totalCess = totalCess + Convert.ToDouble(dgvITEM.Rows[i].Cells[34].FormattedValue);
                        // The KOTQTY cell is blanked on every loaded row after its totals are
                        // taken. Because the grid is bound, this also writes into dt.
                        dgvITEM.Rows[i].Cells[32].Value = "";
                    }

                    txtSTOTAL.Text = subtotal.ToString("0.00");

                    // The net total is formatted to two decimals and split at '.', so the fraction
                    // becomes a whole number from 0 to 99. For example, 245.37 gives "245" and
                    // "37", and values is 37. The split relies on '.' being the current culture's
                    // decimal separator.
                    string[] splittextlist = subtotal1.ToString("0.00").Split(new char[] { '.' });
                    values = Convert.ToDouble(splittextlist[1]);
                    // A zero fraction needs no rounding: the whole part becomes the total and the
                    // adjustment is 0.
                    if (values == 0)
                    {
                        subtotal2 = Convert.ToDouble(splittextlist[0]);
                        getroundValue = 0.00;
                    }
                    else
                    if (valuetype == "Low")
                    {
                        // In "Low" mode only fractions below roundvalue (in the same 0–99 units)
                        // round down. With roundvalue 50, 245.37 becomes 245.00 and getroundValue
                        // is -0.37, while 245.62 stays as it is.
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
                        // In "Both" mode the fraction rounds down below roundvalue and up
                        // otherwise. With roundvalue 50, 245.62 becomes 246.00 and getroundValue
                        // is (100 - 62) / 100 = 0.38.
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
                        // In "High" mode only fractions at or above roundvalue round up. With
                        // roundvalue 50, 245.50 becomes 246.00 (+0.50), while 245.37 stays
                        // unrounded with adjustment 0.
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
                        // Any other valuetype, including null, leaves the total unrounded.
                        subtotal2 = subtotal1;
                        getroundValue = 0.00;
                    }
                    // The text box shows the rounded total. getroundValue keeps the signed
                    // adjustment: negative after rounding down, positive after rounding up.
                    txtNAmount.Text = subtotal2.ToString("0.00");
                    txtQTY.Text = totalquan.ToString();
                    // Discount is always displayed with a minus sign. A value that already has one
                    // is printed as it is. Otherwise the literal '-' in the format is put in
                    // front, so 12.5 shows "-12.50" and 0 shows "-0.00".
                    if (caldiscount.ToString().Contains("-") == true)
                    {
                        txtDiscount.Text = caldiscount.ToString("0.00");
                    }
                    else
                    {
                        txtDiscount.Text = caldiscount.ToString("-0.00");
                    }
                    txtTAX.Text = calVAT.ToString("0.00");
                    txtTAXAMT.Text = totalTax.ToString("0.00");
                    // The non-taxable total is kept in a string field rather than a text box.
                    nontaxamt = totalNonTax.ToString("0.00");
                    txtCESS.Text = totalCess.ToString("0.00");
                    if (dgvITEM.Rows.Count > 0)
                    {
                        // The last line is selected and made current. With more than one row, the
                        // grid scrolls down one row from where it is now.
                        int endno = dgvITEM.Rows.Count - 1;
                        dgvITEM.Rows[endno].Selected = true;
                        dgvITEM.CurrentCell = dgvITEM.Rows[endno].Cells[0];
                        if (dgvITEM.Rows.Count > 1)
                        {
                            dgvITEM.FirstDisplayedScrollingRowIndex = dgvITEM.FirstDisplayedScrollingRowIndex + 1;
                        }
                    }
                    if (dgvITEM.Rows.Count > 0)
                    {
                        // The next serial number is the largest S_No plus one. For serials 1, 2
                        // and 10, getsno becomes "11". A non-numeric S_No throws here, and the
                        // catch below reports it.
                        int largest = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[0].Value));
                        largest += 1;
                        this.getsno = largest.ToString();
                    }
                }
                else
                {
                    // No pending order exists for the table, so the grid, the totals and getsno
                    // keep whatever they held before.
                    getbilltype = "B-Bill";
                }

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                // Closing in finally covers every path, including a failure partway through
                // loading.
                con.Close();
            }
        }

        /// <summary>
        /// PASSs the hold remark.
        /// </summary>
        /// <param name="holdkotremark">The holdkotremark.</param>
        public void PassHoldRemark(string holdkotremark)
        {
            // The remark is stored before KOTORDERSAVE runs, so it is in place for that save.
            savekotremark = holdkotremark;
            this.KOTORDERSAVE();
        }

        // Callbacks of the dialogs this form opens.
        public void PassValueOADISC(string disc, string dtype)
        {
            // "AMOUNT" sets the overall amount. Any other type, null included, sets the overall
            // percentage. The other field keeps its earlier value when addDISC runs.
            if (dtype == "AMOUNT")
                overallamt = disc;
            else
                overalldisc = disc;
            addDISC();
        }

        public void PassOTITEMRATE(string ottype, string otrt, string otgst, string otcost, string otuom)
        {
            // The weight type, rate, tax and cost are stored in fields before get() is called, so
            // get() sees them on this call.
            weighval = 1;
            weighttype = ottype;
            getweighrate = otrt;
            getweighptax = otgst;
            getweighpcost = otcost;
            get();
        }

        public void PassQTYOVER(int currindex, string currqty, string currgst, string currrate, string currdisc, string currcper, string gstr)
        {
            // The grid row index and the edited quantity, tax, rate, discount and cess values are
            // stored in the qr fields before QRADDITEM runs.
            qrcurrindex = currindex;
            qrpassqty = currqty;
            qrcurrgst = currgst;
            qrcurrrate = currrate;
            qrcurrdisc = currdisc;
            qrcurrcper = currcper;
            QRADDITEM();
        }

        public void PassRate(string rt, string gstr)
        {
            getrate = rt;
            // The rate is stored first in both branches. "STTIN" opens the note dialog without
            // waiting and does not add the item here; PassIN below stores the chosen note and
            // calls ADDITEM. Any other value adds the item at once.
            if (gstr == "STTIN")
            {
                ITEMNOTEREMARK ITEMNOTEREMARK = new ITEMNOTEREMARK(this);
                // The dialog's INDATA is called through the delegate with "STT", session and firm
                // before it is shown. Setting Owner keeps the dialog above this form.
                delPASSIN PassINValue = ITEMNOTEREMARK.INDATA;
                PassINValue("STT", session, firm);
                ITEMNOTEREMARK.Owner = this;
                ITEMNOTEREMARK.Show();
            }
            else
            {
                ADDITEM();
                txtDescription.Focus();
            }
        }

        public void PassIN(string inote)
        {
            // The note is stored before ADDITEM so that it applies to the line being added.
            itemnoteremark = inote;
            ADDITEM();
            txtDescription.Focus();
        }

        public void PassINOVER(int currindex, string currinote, string gstr)
        {
            // Column 46 is bound to OItemNote, so the note is written straight into that row and
            // its bound table without adding a new line. currindex must be a valid row index, or
            // the grid indexer throws.
            dgvITEM[46, currindex].Value = currinote;
            txtDescription.Focus();
        }
    }
}
