/*
 * Saves the table order held in the dgvITEM grid to the database when the save button is clicked.
 * For a new bill ("B-Bill"), it writes one line per grid row through the ORDERRECORD procedure,
 * then one header row into APOS_OrderPrint, tagged as an order or a kitchen ticket according to
 * kotseries. Any other bill type edits an order already on file: it deletes the order's lines and
 * re-inserts them in one transaction, then updates the header totals. All commands share the
 * form's con and cmd fields, and each opens and closes con around itself. After the save,
 * kotseries chooses between rebinding table data and resetting the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using QRCoder;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;
using CrystalDecisions.Shared;

namespace POS
{
   public partial class SALETABLETOUCH : System.Windows.Forms.Form
   {
       /// <summary>
       /// Takes no input beyond the click: it reads form fields (getbilltype, kotseries,
       /// showtbltime, session, firm, defloc, date, sertknprefix, nontaxamt) and control text when
       /// it runs. Any failure is shown in a message box instead of propagating, so the click
       /// handler itself never throws.
       /// </summary>
       private void btnSORDER_Click(object sender, EventArgs e)
       {
           // The whole save sits in one try. A SQL error shows ERROR 10023 and any other error,
           // such as a failed date or boolean parse, shows ERROR 10027. Writes that ran before the
           // failure stay in the database, except inside the edit path's transaction.
           try
           {
               // This is an exact, case-sensitive string comparison, so only the text "B-Bill"
               // takes the new-bill path. Any other value, including null, falls to the edit path
               // further down.
               if (getbilltype == "B-Bill")
               {
                   // kotseries is compared as text, so only "False" selects the plain order
                   // branch. "True", "false" or any other text selects the kitchen-ticket branch.
                   if (kotseries == "False")
                   {
                       // An empty grid stops the inserts here. Control still goes on to the
                       // refresh step at the end of the try block.
                       if (dgvITEM.Rows.Count <= 0)
                       {
                           MessageBox.Show("MUST BE ONE ITEM IN A ORDER", "EMPTY", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                           txtDescription.Focus();
                       }
                       else
                       {
                           // Runs before any database write in this branch, and txtOrderNo is read
                           // by the statements below only after it returns.
                           GETCURRODER();
                           // showtbltime is text, so only the exact value "True" records a start
                           // time for the table.
                           if (showtbltime == "True")
                           {
                               // Records the table as taken through the table-time procedure with
                               // action "1", status "Y" and order status "P", tagged STT-Order. It
                               // runs once per save, before any line is written.
                               cmd = new SqlCommand("SP_TABLETIME_MASTER", con);
                               cmd.CommandType = CommandType.StoredProcedure;
                               cmd.Parameters.AddWithValue("@Action", "1");
                               cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                               // Formatting the clock as HH:mm:ss and parsing it back gives
                               // today's date with the time cut to whole seconds. For example,
                               // 14:05:09.731 becomes today at 14:05:09.
                               cmd.Parameters.AddWithValue("@StartTime", Convert.ToDateTime(DateTime.Now.ToString("HH:mm:ss")));
                               cmd.Parameters.AddWithValue("@TableStatus", "Y");
                               cmd.Parameters.AddWithValue("@Order_Status", "P");
                               cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                               cmd.Parameters.AddWithValue("@OPType", "STT-Order");
                               cmd.Parameters.AddWithValue("@Session", session);
                               cmd.Parameters.AddWithValue("@Firm", firm);
                               cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                               cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                               // Each command opens and closes the shared connection itself, so
                               // con is closed again before the next command is built.
                               con.Open();
                               cmd.ExecuteNonQuery();
                               con.Close();
                           }
                           // Makes one ORDERRECORD call per grid row, each with its own open and
                           // close and no transaction. If row 3 of 5 throws, rows 1 and 2 remain
                           // saved and the header insert below is never reached.
                           for (int i = 0; i < dgvITEM.Rows.Count; i++)
                           {
                               // A new command each time starts with an empty parameter
                               // collection, so the previous row's parameters are not carried into
                               // this one.
                               cmd = new SqlCommand("ORDERRECORD", con);
                               cmd.CommandType = CommandType.StoredProcedure;
                               cmd.Parameters.AddWithValue("@Action", "TBLORDERINSERT");
                               // Cells are read by position through FormattedValue, so the text as
                               // displayed is sent. Inserting or reordering grid columns shifts
                               // every index here and in the same mapping repeated in the two
                               // loops below.
                               cmd.Parameters.AddWithValue("@S_No", dgvITEM.Rows[i].Cells[0].FormattedValue.ToString());
                               // Every line of the order shares this order number and
                               // sertknprefix, and the header row gets the same pair.
                               cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                               cmd.Parameters.AddWithValue("@Prefix", sertknprefix);
                               cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                               // Drops everything from the last "-@-" onward. For example,
                               // "Tea-@-Less sugar" becomes "Tea" and "A-@-B-@-C" becomes "A-@-B";
                               // text without the marker is sent unchanged.
                               cmd.Parameters.AddWithValue("@Item_Description", (Convert.ToInt32(dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().IndexOf("-@-")) >= 0 ? dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().Substring(0, dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().LastIndexOf("-@-")) : dgvITEM.Rows[i].Cells[2].FormattedValue.ToString()));
                               // Quantity comes from column 4, rate from column 3 and subtotal
                               // from column 5. Values are passed as strings, leaving any
                               // conversion to the database.
                               cmd.Parameters.AddWithValue("@Quantity", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@SubTotal", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Discount_Percentage", dgvITEM.Rows[i].Cells[12].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@VAT_Percentage", dgvITEM.Rows[i].Cells[13].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Discount", dgvITEM.Rows[i].Cells[14].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@VAT", dgvITEM.Rows[i].Cells[15].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Taxable_Amt", dgvITEM.Rows[i].Cells[16].FormattedValue.ToString());
                               // The non-taxable amount is taken from column 24, not from a column
                               // next to the tax fields at 12 to 17.
                               cmd.Parameters.AddWithValue("@NonTax_Amt", dgvITEM.Rows[i].Cells[24].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Rate", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Tax_Code", dgvITEM.Rows[i].Cells[17].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@NetAmount", dgvITEM.Rows[i].Cells[9].FormattedValue.ToString());
                               // date is a form field parsed with Convert.ToDateTime under the
                               // current culture. Text that does not parse throws FormatException
                               // and ends the save with ERROR 10027.
                               cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                               cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                               cmd.Parameters.AddWithValue("@Order_Status", "P");
                               cmd.Parameters.AddWithValue("@Type", dgvITEM.Rows[i].Cells[22].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@FreeWith", dgvITEM.Rows[i].Cells[23].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Item_Rate", dgvITEM.Rows[i].Cells[26].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Location", defloc);
                               cmd.Parameters.AddWithValue("@Session", session);
                               cmd.Parameters.AddWithValue("@Firm", firm);
                               // O-Order here, together with STT-Order in @OBType, marks the line
                               // as a plain order. The kitchen-ticket branch sends K-KOT and
                               // STT-Kot instead, and the edit path reads the header type back to
                               // choose between them.
                               cmd.Parameters.AddWithValue("@Order_Type", "O-Order");
                               cmd.Parameters.AddWithValue("@VT", dgvITEM.Rows[i].Cells[27].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@VT_Value", dgvITEM.Rows[i].Cells[28].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@ST", dgvITEM.Rows[i].Cells[29].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@ST_Value", dgvITEM.Rows[i].Cells[30].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@MRP", dgvITEM.Rows[i].Cells[31].FormattedValue.ToString());
                               // KOTQTY from column 32 is sent as its own value, separate from
                               // Quantity in column 4.
                               cmd.Parameters.AddWithValue("@KOTQTY", dgvITEM.Rows[i].Cells[32].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@CessPer", dgvITEM.Rows[i].Cells[33].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@CessAmt", dgvITEM.Rows[i].Cells[34].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@GroupCode", dgvITEM.Rows[i].Cells[35].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Combo", dgvITEM.Rows[i].Cells[36].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@ComboCode", dgvITEM.Rows[i].Cells[37].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Category", dgvITEM.Rows[i].Cells[44].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@OBKitchenCode", dgvITEM.Rows[i].Cells[45].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@OItemNote", dgvITEM.Rows[i].Cells[46].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@OWeightType", dgvITEM.Rows[i].Cells[47].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEM.Rows[i].Cells[48].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Pur_GST", dgvITEM.Rows[i].Cells[49].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@APur_Cost", dgvITEM.Rows[i].Cells[50].FormattedValue.ToString());
                               // Convert.ToBoolean accepts only "True" or "False" in any letter
                               // case, ignoring surrounding spaces. An empty or other cell throws
                               // FormatException, which stops the loop partway.
                               cmd.Parameters.AddWithValue("@OBSelfDepreciation", Convert.ToBoolean(dgvITEM.Rows[i].Cells[51].FormattedValue.ToString()));
                               // The table number ties each line to the table. txtTABLE is read
                               // again for each row but does not change during the loop.
                               cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                               cmd.Parameters.AddWithValue("@OBType", "STT-Order");
                               con.Open();
                               cmd.ExecuteNonQuery();
                               con.Close();
                           }
                           // Writes the header row once after all lines succeed. Its totals come
                           // from the form's summary text boxes rather than being summed from the
                           // grid. txtSGST goes to VT_Value and txtCGST to ST_Value.
                           cmd = new SqlCommand("insert into APOS_OrderPrint(POS_Code,SubTotal,Amount,Discount,VAT,Order_No,Prefix,Date,Taxable_Amt,NonTax_Amt,Order_Status,Location,Session,Firm,Order_Type,VT_Value,ST_Value,TableNo,Waiter,OPType)values(@POS_Code,@SubTotal,@Amount,@Discount,@VAT,@Order_No,@Prefix,@Date,@Taxable_Amt,@NonTax_Amt,@Order_Status,@Location,@Session,@Firm,@Order_Type,@VT_Value,@ST_Value,@TableNo,@Waiter,@OPType)", con);
                           cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                           cmd.Parameters.AddWithValue("@SubTotal", txtSTOTAL.Text.Trim());
                           cmd.Parameters.AddWithValue("@Amount", txtNAmount.Text.Trim());
                           cmd.Parameters.AddWithValue("@Discount", txtDiscount.Text.Trim());
                           cmd.Parameters.AddWithValue("@VAT", txtTAX.Text.Trim());
                           cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                           cmd.Parameters.AddWithValue("@Prefix", sertknprefix);
                           cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                           cmd.Parameters.AddWithValue("@Taxable_Amt", txtTAXAMT.Text.Trim());
                           cmd.Parameters.AddWithValue("@NonTax_Amt", nontaxamt);
                           cmd.Parameters.AddWithValue("@Order_Status", "P");
                           cmd.Parameters.AddWithValue("@Location", defloc);
                           cmd.Parameters.AddWithValue("@Session", session);
                           cmd.Parameters.AddWithValue("@Firm", firm);
                           cmd.Parameters.AddWithValue("@Order_Type", "O-Order");
                           cmd.Parameters.AddWithValue("@VT_Value", txtSGST.Text.Trim());
                           cmd.Parameters.AddWithValue("@ST_value", txtCGST.Text.Trim());
                           cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                           // The waiter is stored on the header only; the line inserts above carry
                           // no waiter.
                           cmd.Parameters.AddWithValue("@Waiter", cmbWaiter.Text.Trim());
                           cmd.Parameters.AddWithValue("@OPType", "STT-Order");
                           // This runs only when every line insert succeeded, because any
                           // exception in the loop jumps straight to the catch.
                           con.Open();
                           cmd.ExecuteNonQuery();
                           con.Close();
                       }
                   }
                   else
                   {
                       // The same empty-grid guard as the order branch, with the message naming a
                       // KOT; the final refresh still runs afterwards.
                       if (dgvITEM.Rows.Count <= 0)
                       {
                           MessageBox.Show("MUST BE ONE ITEM IN A KOT", "EMPTY", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                           txtDescription.Focus();
                       }
                       else
                       {
                           // Runs in place of GETCURRODER before any write in the kitchen-ticket
                           // branch, and txtOrderNo is read only after it returns.
                           GETKOTCURRSERIES();
                           if (showtbltime == "True")
                           {
                               // The same table-time call as the order branch, differing only in
                               // the STT-Kot tag.
                               cmd = new SqlCommand("SP_TABLETIME_MASTER", con);
                               cmd.CommandType = CommandType.StoredProcedure;
                               cmd.Parameters.AddWithValue("@Action", "1");
                               cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                               cmd.Parameters.AddWithValue("@StartTime", Convert.ToDateTime(DateTime.Now.ToString("HH:mm:ss")));
                               cmd.Parameters.AddWithValue("@TableStatus", "Y");
                               cmd.Parameters.AddWithValue("@Order_Status", "P");
                               cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                               cmd.Parameters.AddWithValue("@OPType", "STT-Kot");
                               cmd.Parameters.AddWithValue("@Session", session);
                               cmd.Parameters.AddWithValue("@Firm", firm);
                               cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                               cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                               con.Open();
                               cmd.ExecuteNonQuery();
                               con.Close();
                           }
                           // Identical to the order-branch loop except for Order_Type K-KOT and
                           // OBType STT-Kot. A change to the column mapping must be made in all
                           // three loops.
                           for (int i = 0; i < dgvITEM.Rows.Count; i++)
                           {
                               cmd = new SqlCommand("ORDERRECORD", con);
                               cmd.CommandType = CommandType.StoredProcedure;
                               cmd.Parameters.AddWithValue("@Action", "TBLORDERINSERT");
                               cmd.Parameters.AddWithValue("@S_No", dgvITEM.Rows[i].Cells[0].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                               cmd.Parameters.AddWithValue("@Prefix", sertknprefix);
                               cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                               // The same trim at the last "-@-" as in the order loop.
                               cmd.Parameters.AddWithValue("@Item_Description", (Convert.ToInt32(dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().IndexOf("-@-")) >= 0 ? dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().Substring(0, dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().LastIndexOf("-@-")) : dgvITEM.Rows[i].Cells[2].FormattedValue.ToString()));
                               cmd.Parameters.AddWithValue("@Quantity", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@SubTotal", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Discount_Percentage", dgvITEM.Rows[i].Cells[12].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@VAT_Percentage", dgvITEM.Rows[i].Cells[13].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Discount", dgvITEM.Rows[i].Cells[14].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@VAT", dgvITEM.Rows[i].Cells[15].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Taxable_Amt", dgvITEM.Rows[i].Cells[16].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@NonTax_Amt", dgvITEM.Rows[i].Cells[24].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Rate", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Tax_Code", dgvITEM.Rows[i].Cells[17].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@NetAmount", dgvITEM.Rows[i].Cells[9].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                               cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                               cmd.Parameters.AddWithValue("@Order_Status", "P");
                               cmd.Parameters.AddWithValue("@Type", dgvITEM.Rows[i].Cells[22].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@FreeWith", dgvITEM.Rows[i].Cells[23].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Item_Rate", dgvITEM.Rows[i].Cells[26].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Location", defloc);
                               cmd.Parameters.AddWithValue("@Session", session);
                               cmd.Parameters.AddWithValue("@Firm", firm);
                               cmd.Parameters.AddWithValue("@Order_Type", "K-KOT");
                               cmd.Parameters.AddWithValue("@VT", dgvITEM.Rows[i].Cells[27].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@VT_Value", dgvITEM.Rows[i].Cells[28].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@ST", dgvITEM.Rows[i].Cells[29].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@ST_Value", dgvITEM.Rows[i].Cells[30].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@MRP", dgvITEM.Rows[i].Cells[31].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@KOTQTY", dgvITEM.Rows[i].Cells[32].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@CessPer", dgvITEM.Rows[i].Cells[33].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@CessAmt", dgvITEM.Rows[i].Cells[34].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@GroupCode", dgvITEM.Rows[i].Cells[35].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Combo", dgvITEM.Rows[i].Cells[36].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@ComboCode", dgvITEM.Rows[i].Cells[37].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Category", dgvITEM.Rows[i].Cells[44].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@OBKitchenCode", dgvITEM.Rows[i].Cells[45].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@OItemNote", dgvITEM.Rows[i].Cells[46].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@OWeightType", dgvITEM.Rows[i].Cells[47].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEM.Rows[i].Cells[48].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@Pur_GST", dgvITEM.Rows[i].Cells[49].FormattedValue.ToString());
                               cmd.Parameters.AddWithValue("@APur_Cost", dgvITEM.Rows[i].Cells[50].FormattedValue.ToString());
                               // The same boolean parse as in the order loop. An unparsable cell
                               // stops the kitchen-ticket lines partway, leaving earlier rows
                               // saved.
                               cmd.Parameters.AddWithValue("@OBSelfDepreciation", Convert.ToBoolean(dgvITEM.Rows[i].Cells[51].FormattedValue.ToString()));
                               cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                               cmd.Parameters.AddWithValue("@OBType", "STT-Kot");
                               con.Open();
                               cmd.ExecuteNonQuery();
                               con.Close();
                           }
                           // The kitchen-ticket header uses the same columns and sources as the
                           // order header, with K-KOT and STT-Kot.
                           cmd = new SqlCommand("insert into APOS_OrderPrint(POS_Code,SubTotal,Amount,Discount,VAT,Order_No,Prefix,Date,Taxable_Amt,NonTax_Amt,Order_Status,Location,Session,Firm,Order_Type,VT_Value,ST_Value,TableNo,Waiter,OPType)values(@POS_Code,@SubTotal,@Amount,@Discount,@VAT,@Order_No,@Prefix,@Date,@Taxable_Amt,@NonTax_Amt,@Order_Status,@Location,@Session,@Firm,@Order_Type,@VT_Value,@ST_Value,@TableNo,@Waiter,@OPType)", con);
                           cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                           cmd.Parameters.AddWithValue("@SubTotal", txtSTOTAL.Text.Trim());
                           cmd.Parameters.AddWithValue("@Amount", txtNAmount.Text.Trim());
                           cmd.Parameters.AddWithValue("@Discount", txtDiscount.Text.Trim());
                           cmd.Parameters.AddWithValue("@VAT", txtTAX.Text.Trim());
                           cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                           cmd.Parameters.AddWithValue("@Prefix", sertknprefix);
                           cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                           cmd.Parameters.AddWithValue("@Taxable_Amt", txtTAXAMT.Text.Trim());
                           cmd.Parameters.AddWithValue("@NonTax_Amt", nontaxamt);
                           cmd.Parameters.AddWithValue("@Order_Status", "P");
                           cmd.Parameters.AddWithValue("@Location", defloc);
                           cmd.Parameters.AddWithValue("@Session", session);
                           cmd.Parameters.AddWithValue("@Firm", firm);
                           cmd.Parameters.AddWithValue("@Order_Type", "K-KOT");
                           cmd.Parameters.AddWithValue("@VT_Value", txtSGST.Text.Trim());
                           cmd.Parameters.AddWithValue("@ST_value", txtCGST.Text.Trim());
                           cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                           cmd.Parameters.AddWithValue("@Waiter", cmbWaiter.Text.Trim());
                           cmd.Parameters.AddWithValue("@OPType", "STT-Kot");
                           con.Open();
                           cmd.ExecuteNonQuery();
                           con.Close();
                       }
                   }
               }
               else if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
               {
                   // A tooltip over the empty control is shown instead of a message box, and the
                   // refresh at the end of the try still runs.
                   tooltip.ToolTipTitle = "Empty";
                   tooltip.Show("Please Select POS Code", cmbPOS);
                   cmbPOS.Focus();
               }
               else if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
               {
                   tooltip.ToolTipTitle = "Empty";
                   tooltip.Show("Order No. Should not Empty", txtOrderNo);
                   txtOrderNo.Focus();
               }
               else
               {
                   // TBLORDERCHECK runs as a select through a data adapter. Only the row count of
                   // the returned table is used, to decide whether the order's lines are
                   // rewritten.
                   cmd = new SqlCommand("ORDERRECORD", con);
                   cmd.CommandType = CommandType.StoredProcedure;
                   da = new SqlDataAdapter(cmd);
                   da.SelectCommand.Parameters.AddWithValue("@Action", "TBLORDERCHECK");
                   da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                   da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                   da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                   da.SelectCommand.Parameters.AddWithValue("@Session", session);
                   da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                   ds = new DataSet();
                   // Fill opens the closed connection itself and closes it again afterwards, so no
                   // explicit Open is needed here.
                   da.Fill(ds, "APOS_OrderBooking");
                   // With no matching rows, the lines are left untouched, but the header update
                   // below still runs.
                   if (ds.Tables["APOS_OrderBooking"].Rows.Count > 0)
                   {
                       // The lines keep the type of the header this edit updates, so a kitchen
                       // ticket stays "K-KOT" and "STT-Kot" and anything else is written as an order.
                       cmd = new SqlCommand("select OPType from APOS_OrderPrint where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm", con);
                       cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                       cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                       cmd.Parameters.AddWithValue("@Location", defloc);
                       cmd.Parameters.AddWithValue("@Session", session);
                       cmd.Parameters.AddWithValue("@Firm", firm);
                       con.Open();
                       // ExecuteScalar returns the first column of the first row, or null when
                       // there is none. Convert.ToString turns null into an empty string, which
                       // the checks below treat as a plain order.
                       string savedoptype = Convert.ToString(cmd.ExecuteScalar());
                       con.Close();
                       // Deletes all lines of the order so the whole grid can be written back. The
                       // delete and every re-insert share one transaction.
                       cmd = new SqlCommand("ORDERRECORD", con);
                       cmd.CommandType = CommandType.StoredProcedure;
                       cmd.Parameters.AddWithValue("@Action", "TBLORDERDELETE");
                       cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                       cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                       cmd.Parameters.AddWithValue("@Location", defloc);
                       cmd.Parameters.AddWithValue("@Session", session);
                       cmd.Parameters.AddWithValue("@Firm", firm);
                       con.Open();
                       // Each command run on con while this transaction is open must have its
                       // Transaction set to it; otherwise SqlClient refuses to execute the
                       // command.
                       SqlTransaction tran = con.BeginTransaction();
                       cmd.Transaction = tran;
                       // Nothing deleted here becomes permanent until Commit below.
                       cmd.ExecuteNonQuery();
                       // If any re-insert throws, Commit is skipped. The finally block's Close
                       // then rolls back the pending transaction, so the old lines remain.
                       for (int i = 0; i < dgvITEM.Rows.Count; i++)
                       {
                           cmd = new SqlCommand("ORDERRECORD", con);
                           cmd.CommandType = CommandType.StoredProcedure;
                           cmd.Parameters.AddWithValue("@Action", "TBLORDERINSERT");
                           cmd.Parameters.AddWithValue("@S_No", dgvITEM.Rows[i].Cells[0].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                           cmd.Parameters.AddWithValue("@Prefix", sertknprefix);
                           cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@Item_Description", (Convert.ToInt32(dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().IndexOf("-@-")) >= 0 ? dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().Substring(0, dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().LastIndexOf("-@-")) : dgvITEM.Rows[i].Cells[2].FormattedValue.ToString()));
                           cmd.Parameters.AddWithValue("@Quantity", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@SubTotal", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@Discount_Percentage", dgvITEM.Rows[i].Cells[12].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@VAT_Percentage", dgvITEM.Rows[i].Cells[13].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@Discount", dgvITEM.Rows[i].Cells[14].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@VAT", dgvITEM.Rows[i].Cells[15].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@Taxable_Amt", dgvITEM.Rows[i].Cells[16].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@NonTax_Amt", dgvITEM.Rows[i].Cells[24].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@Rate", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@Tax_Code", dgvITEM.Rows[i].Cells[17].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@NetAmount", dgvITEM.Rows[i].Cells[9].FormattedValue.ToString());
                           // date is parsed again for each row, so the edited lines carry the
                           // form's current date rather than the date first saved.
                           cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                           cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                           cmd.Parameters.AddWithValue("@Order_Status", "P");
                           cmd.Parameters.AddWithValue("@Type", dgvITEM.Rows[i].Cells[22].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@FreeWith", dgvITEM.Rows[i].Cells[23].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@Item_Rate", dgvITEM.Rows[i].Cells[26].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@Location", defloc);
                           cmd.Parameters.AddWithValue("@Session", session);
                           cmd.Parameters.AddWithValue("@Firm", firm);
                           // The edit path writes the type read from the header above, not the one
                           // the new-bill path would choose, so an edited ticket stays a ticket.
                           cmd.Parameters.AddWithValue("@Order_Type", savedoptype == "STT-Kot" ? "K-KOT" : "O-Order");
                           cmd.Parameters.AddWithValue("@VT", dgvITEM.Rows[i].Cells[27].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@VT_Value", dgvITEM.Rows[i].Cells[28].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@ST", dgvITEM.Rows[i].Cells[29].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@ST_Value", dgvITEM.Rows[i].Cells[30].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@MRP", dgvITEM.Rows[i].Cells[31].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@KOTQTY", dgvITEM.Rows[i].Cells[32].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@CessPer", dgvITEM.Rows[i].Cells[33].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@CessAmt", dgvITEM.Rows[i].Cells[34].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@GroupCode", dgvITEM.Rows[i].Cells[35].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@Combo", dgvITEM.Rows[i].Cells[36].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@ComboCode", dgvITEM.Rows[i].Cells[37].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@Category", dgvITEM.Rows[i].Cells[44].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@OBKitchenCode", dgvITEM.Rows[i].Cells[45].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@OItemNote", dgvITEM.Rows[i].Cells[46].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@OWeightType", dgvITEM.Rows[i].Cells[47].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEM.Rows[i].Cells[48].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@Pur_GST", dgvITEM.Rows[i].Cells[49].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@APur_Cost", dgvITEM.Rows[i].Cells[50].FormattedValue.ToString());
                           cmd.Parameters.AddWithValue("@OBSelfDepreciation", Convert.ToBoolean(dgvITEM.Rows[i].Cells[51].FormattedValue.ToString()));
                           cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                           // For example, a header saved as STT-Kot gives OBType STT-Kot and
                           // Order_Type K-KOT. STT-Order, an empty string or any other value gives
                           // STT-Order and O-Order.
                           cmd.Parameters.AddWithValue("@OBType", savedoptype == "STT-Kot" ? "STT-Kot" : "STT-Order");
                           // This must be set on each new command, because a fresh SqlCommand is
                           // not enlisted in the transaction.
                           cmd.Transaction = tran;
                           cmd.ExecuteNonQuery();
                       }
                       // Commit makes the delete and all inserts permanent together. The
                       // connection is then closed before the header update opens it again.
                       tran.Commit();
                       con.Close();
                   }
                   // Runs whether or not lines were found. It overwrites the header's totals, date
                   // and waiter with the current form values, matching on the same five-part key
                   // as the lines; Order_Status, OPType and TableNo are left as they were.
                   cmd = new SqlCommand("update APOS_OrderPrint set SubTotal=@SubTotal,Amount=@Amount,Discount=@Discount,VAT=@VAT,Taxable_Amt=@Taxable_Amt,NonTax_Amt=@NonTax_Amt,Date=@Date,VT_Value=@VT_Value,ST_Value=@ST_Value,Waiter=@Waiter where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm", con);
                   cmd.Parameters.AddWithValue("@SubTotal", txtSTOTAL.Text.Trim());
                   cmd.Parameters.AddWithValue("@Amount", txtNAmount.Text.Trim());
                   cmd.Parameters.AddWithValue("@Discount", txtDiscount.Text.Trim());
                   cmd.Parameters.AddWithValue("@VAT", txtTAX.Text.Trim());
                   cmd.Parameters.AddWithValue("@Taxable_Amt", txtTAXAMT.Text.Trim());
                   cmd.Parameters.AddWithValue("@NonTax_Amt", nontaxamt);
                   cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                   cmd.Parameters.AddWithValue("@VT_Value", txtSGST.Text.Trim());
                   cmd.Parameters.AddWithValue("@ST_value", txtCGST.Text.Trim());
                   cmd.Parameters.AddWithValue("@Waiter", cmbWaiter.Text.Trim());
                   cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                   cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                   cmd.Parameters.AddWithValue("@Location", defloc);
                   cmd.Parameters.AddWithValue("@Session", session);
                   cmd.Parameters.AddWithValue("@Firm", firm);
                   con.Open();
                   cmd.ExecuteNonQuery();
                   con.Close();
               }
               // Runs after every path, including when a guard stopped the save, but is skipped
               // when an exception was thrown. kotseries chooses between rebinding table data and
               // resetting the form.
               if (kotseries == "False")
               {
                   BINDTBLDATA();
               }
               else
               {
                   getRESET();
               }
           }
           catch (SqlException sqlEx)
           {
               // SqlException is caught before Exception because C# rejects a specific catch
               // placed after a more general one.
               MessageBox.Show(sqlEx.Message, "ERROR 10023", MessageBoxButtons.OK, MessageBoxIcon.Hand);
           }
           catch (Exception ex)
           {
               // Covers failures outside SqlClient, such as FormatException from
               // Convert.ToDateTime or Convert.ToBoolean on form or grid text.
               MessageBox.Show(ex.Message, "ERROR 10027", MessageBoxButtons.OK, MessageBoxIcon.Hand);
           }
           finally
           {
               // Close on an already closed SqlConnection does nothing, so this is harmless after
               // normal paths. After a failure between Open and Close, it releases the connection
               // and rolls back any uncommitted edit transaction.
               con.Close();
           }
       }
   }
}
