/*
 * Writes a table's items from the dgvITEM grid to the order line table and keeps one
 * APOS_OrderPrint header per order, then prints the order in the layout that OrderKotTypeConfigure
 * leaves in optype. A new order or a new kitchen ticket first takes its number from GETCURRODER or
 * GETKOTCURRSERIES, inserts one ORDERRECORD line per grid row and then the header, and reads
 * Order_Type back to set Header. An edit of an existing order deletes and reinserts its lines
 * inside one transaction, then updates the header totals. Every step shares the form's con, cmd,
 * da, ds and dt fields, and the order's selects are keyed by the same five values: order number,
 * POS code, location, session and firm. Printing reads the saved rows back from the database
 * rather than from the grid, so it must come after the writes, and BINDTBLDATA or getRESET is
 * called last.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Configuration.Install;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Net.NetworkInformation;
using System.Diagnostics;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Web;
namespace POS
{
    public partial class SALETABLETOUCH : Form
    {
        /// <summary>
        /// Saves the table's order from the dgvITEM grid and then prints it. There are three paths.
        /// When getbilltype is "B-Bill" and kotseries is "False", lines are inserted as "O-Order"
        /// with OBType "STT-Order". When getbilltype is "B-Bill" and kotseries has any other value,
        /// lines are inserted as "K-KOT" with OBType "STT-Kot" and a Time stamp. For any other bill
        /// type, an existing order is rewritten: if TBLORDERCHECK finds rows, its lines are deleted
        /// and reinserted, and then the totals are updated. Apart from that delete and reinsert,
        /// which share one transaction, every command opens and closes con on its own, so a failure
        /// partway keeps every row written before it.
        /// </summary>
        private void KOTORDERSAVE()
        {
            // The try covers the whole method, including the closing BINDTBLDATA or getRESET call.
            // An exception at any step therefore skips everything after it: later grid rows are
            // not written, nothing prints, and neither refresh call runs. The catch blocks below
            // only show a message and undo no write already sent outside the edit path's
            // transaction.
            try
            {
                // The comparison is exact and case-sensitive. Only the text "B-Bill" reaches the
                // two insert paths. Any other value, including null, an empty string or "b-bill",
                // goes to the edit path at the bottom, which rewrites an order that already
                // exists.
                if (getbilltype == "B-Bill")
                {
                    // Only the exact text "False" selects the plain order path. "false", an empty
                    // string or null all take the kitchen-ticket path in the else branch, which
                    // numbers through GETKOTCURRSERIES and stamps a Time on the rows.
                    if (kotseries == "False")
                    {
                        // An empty grid stops the save before anything is written, and focus moves
                        // to the description box for item entry.
                        if (dgvITEM.Rows.Count <= 0)
                        {
                            // The message box is modal, so the focus change on the next line waits
                            // until the user closes it. Nothing has been written at this point,
                            // but control still reaches the closing kotseries check, and because
                            // kotseries is "False" here BINDTBLDATA runs.
                            MessageBox.Show("MUST BE ONE ITEM IN A ORDER", "EMPTY", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtDescription.Focus();
                        }
                        else
                        {
                            // Called before any write. Every insert below reads txtOrderNo.Text,
                            // so whatever order number it leaves there must be in place first.
                            GETCURRODER();

                            // The table's start time is recorded only when showtbltime is the text
                            // "True", and it runs before the line inserts.
                            if (showtbltime == "True")
                            {
                                // The cmd field is reused for every command in this method. Each
                                // step builds a fresh SqlCommand, so parameters added for an
                                // earlier step never carry over into this one.
                                cmd = new SqlCommand("SP_TABLETIME_MASTER", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                // @Action goes to SP_TABLETIME_MASTER as the string "1".
                                // AddWithValue with a string gives an nvarchar parameter, and the
                                // server converts it to whatever type the procedure declares.
                                cmd.Parameters.AddWithValue("@Action", "1");
                                // The table number is trimmed here and again on every line and
                                // header insert below, so spaces typed around it in txtTABLE never
                                // reach the stored TableNo values.
                                cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                                // The time is formatted as HH:mm:ss and parsed back, so @StartTime
                                // carries today's date with the milliseconds dropped. For example,
                                // 14:05:09.731 is sent as today at 14:05:09.
                                cmd.Parameters.AddWithValue("@StartTime", Convert.ToDateTime(DateTime.Now.ToString("HH:mm:ss")));
                                // TableStatus "Y" and Order_Status "P" are fixed literals. The
                                // same "P" is written to every order line and to the header row
                                // later in this path.
                                cmd.Parameters.AddWithValue("@TableStatus", "Y");
                                cmd.Parameters.AddWithValue("@Order_Status", "P");
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@OPType", "STT-Order");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                // SqlClient needs a size for a variable-length output parameter.
                                // Without the 50 here ExecuteNonQuery would throw before the
                                // procedure ran, and the procedure can hand back at most 50
                                // characters through @result.
                                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                                // The direction has to be set before the call. A parameter left as
                                // Input would not receive the value the procedure assigns.
                                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                                // SqlConnection.Open throws InvalidOperationException when the
                                // connection is already open. Each Open in this method depends on
                                // con being closed when the method starts and on the step before
                                // it having closed con again.
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // One ORDERRECORD call per grid row, each on its own open and close.
                            // The cell indexes used here (0–5, 9, 12–17, 22–24, 26–37, 44–51) must
                            // match the grid's column order.
                            for (int i = 0; i < dgvITEM.Rows.Count; i++)
                            {
                                // A new SqlCommand per row keeps each row's parameter list
                                // separate. Adding the same names to one shared command would give
                                // duplicate parameters on the second row.
                                cmd = new SqlCommand("ORDERRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                // ORDERRECORD is driven by @Action. This method calls it with
                                // TBLORDERINSERT here and on the other insert paths, and with
                                // TBLORDERCHECK and TBLORDERDELETE on the edit path, passing the
                                // same order keys each time.
                                cmd.Parameters.AddWithValue("@Action", "TBLORDERINSERT");
                                // FormattedValue is the text the grid displays, so each cell
                                // reaches the procedure as a string shaped by its column's format.
                                // For example, a cell holding 12.5 in a column formatted to two
                                // decimals is sent as "12.50", and the server converts that text
                                // to the procedure's parameter type.
                                cmd.Parameters.AddWithValue("@S_No", dgvITEM.Rows[i].Cells[0].FormattedValue.ToString());
                                // Every line of one save uses the number GETCURRODER left in
                                // txtOrderNo, trimmed. The header insert, the Order_Type read-back
                                // and all the print queries below use the same trimmed text, which
                                // is how they find these lines again.
                                cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                // sertknprefix is written unchanged to every line and to the
                                // header, so all rows of one save carry the same prefix.
                                cmd.Parameters.AddWithValue("@Prefix", sertknprefix);
                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                                // The description is stored without the part from the last "-@-"
                                // marker onward. For example, "Paneer Tikka-@-Half" is stored as
                                // "Paneer Tikka". IndexOf only tests that a marker is present; the
                                // cut is made at LastIndexOf. So "A-@-B-@-C" becomes "A-@-B", not
                                // "A". A description with no marker is stored unchanged.
                                cmd.Parameters.AddWithValue("@Item_Description", ((Convert.ToInt32(dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().IndexOf("-@-")) >= 0) ? dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().Substring(0, dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().LastIndexOf("-@-")) : dgvITEM.Rows[i].Cells[2].FormattedValue.ToString()));
                                // With CommandType.StoredProcedure, parameters are matched by
                                // name, not by position. The order of these AddWithValue calls
                                // does not matter, so @Rate from cell 3, added further down, still
                                // binds correctly.
                                cmd.Parameters.AddWithValue("@Quantity", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                                // SubTotal comes from cell 5 and NetAmount from cell 9. The line's
                                // discount percentage, VAT percentage, discount, VAT and taxable
                                // amount come from cells 12 to 16.
                                cmd.Parameters.AddWithValue("@SubTotal", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Discount_Percentage", dgvITEM.Rows[i].Cells[12].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VAT_Percentage", dgvITEM.Rows[i].Cells[13].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Discount", dgvITEM.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VAT", dgvITEM.Rows[i].Cells[15].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Taxable_Amt", dgvITEM.Rows[i].Cells[16].FormattedValue.ToString());
                                // The line's non-taxable amount comes from grid cell 24. The
                                // header below takes its non-taxable total from the nontaxamt
                                // field instead, so the two figures are read from different
                                // places.
                                cmd.Parameters.AddWithValue("@NonTax_Amt", dgvITEM.Rows[i].Cells[24].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Rate", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Tax_Code", dgvITEM.Rows[i].Cells[17].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@NetAmount", dgvITEM.Rows[i].Cells[9].FormattedValue.ToString());
                                // If date holds text, Convert.ToDateTime parses it with the
                                // machine's current culture. The print queries read the same value
                                // with SQL style 103, which puts the day first. For a day-first
                                // text such as "07/03/…", a month-first culture stores July 3rd
                                // while the selects look for 7 March, and no rows come back. The
                                // date text and the culture therefore have to agree. A value that
                                // cannot be parsed throws here, before this row is sent.
                                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                                // The POS code is the trimmed combo text. The same trimmed value
                                // keys the header row, the read-back and every print query below.
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Order_Status", "P");
                                cmd.Parameters.AddWithValue("@Type", dgvITEM.Rows[i].Cells[22].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@FreeWith", dgvITEM.Rows[i].Cells[23].FormattedValue.ToString());
                                // Item_Rate from cell 26 is stored apart from Rate from cell 3. Of
                                // the print queries, only the GA5-O1 select reads Item_Rate back;
                                // the others select Rate alone.
                                cmd.Parameters.AddWithValue("@Item_Rate", dgvITEM.Rows[i].Cells[26].FormattedValue.ToString());
                                // defloc, session and firm are form fields. Together with the
                                // order number and POS code they form the key that the header
                                // read-back, the edit path's check and delete, and every print
                                // query filter on.
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                // Each line carries Order_Type "O-Order", the same value the
                                // header gets below.
                                cmd.Parameters.AddWithValue("@Order_Type", "O-Order");
                                cmd.Parameters.AddWithValue("@VT", dgvITEM.Rows[i].Cells[27].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VT_Value", dgvITEM.Rows[i].Cells[28].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ST", dgvITEM.Rows[i].Cells[29].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ST_Value", dgvITEM.Rows[i].Cells[30].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MRP", dgvITEM.Rows[i].Cells[31].FormattedValue.ToString());
                                // Cell 32 becomes the line's KOTQTY. The GT3 and default print
                                // queries later skip lines whose KOTQTY is empty or the text "0".
                                // The plain-text ticket prints this value in its quantity column,
                                // not Quantity.
                                cmd.Parameters.AddWithValue("@KOTQTY", dgvITEM.Rows[i].Cells[32].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CessPer", dgvITEM.Rows[i].Cells[33].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CessAmt", dgvITEM.Rows[i].Cells[34].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@GroupCode", dgvITEM.Rows[i].Cells[35].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Combo", dgvITEM.Rows[i].Cells[36].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ComboCode", dgvITEM.Rows[i].Cells[37].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Category", dgvITEM.Rows[i].Cells[44].FormattedValue.ToString());
                                // Cell 45 is stored as OBKitchenCode. GT3-K4 matches it against
                                // each code listed in AUTO_KitchenCode when it splits the lines
                                // across kitchen printers.
                                cmd.Parameters.AddWithValue("@OBKitchenCode", dgvITEM.Rows[i].Cells[45].FormattedValue.ToString());
                                // OItemNote and OWeightType from cells 46 and 47 are among the
                                // columns that every print query below selects.
                                cmd.Parameters.AddWithValue("@OItemNote", dgvITEM.Rows[i].Cells[46].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@OWeightType", dgvITEM.Rows[i].Cells[47].FormattedValue.ToString());
                                // Purchase cost, purchase GST and APur_Cost from cells 48 to 50
                                // are stored on the line. None of the print queries in this method
                                // select them.
                                cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEM.Rows[i].Cells[48].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Pur_GST", dgvITEM.Rows[i].Cells[49].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@APur_Cost", dgvITEM.Rows[i].Cells[50].FormattedValue.ToString());
                                // Convert.ToBoolean accepts only "True" or "False" (any case,
                                // surrounding spaces allowed). Any other text in cell 51 throws
                                // FormatException. That exception lands in the general catch, and
                                // the lines already inserted for earlier rows stay in the table.
                                cmd.Parameters.AddWithValue("@OBSelfDepreciation", Convert.ToBoolean(dgvITEM.Rows[i].Cells[51].FormattedValue.ToString()));
                                // The line's OBType matches the header's OPType written below. The
                                // edit path reads that OPType to decide which pair of types the
                                // rewritten lines get.
                                cmd.Parameters.AddWithValue("@OBType", "STT-Order");
                                // TableNo is written on each line as well as on the header. The
                                // GT3 ticket queries read it from the line table, and the
                                // plain-text ticket shows the value from the first row returned.
                                cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                                // Each row opens and closes con on its own, so a grid of n rows
                                // makes n separate round trips, and no transaction ties the rows
                                // together.
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            // The header row is written after all the line rows. The print queries
                            // below join APOS_OrderBooking to APOS_OrderPrint on Order_No, so if
                            // this insert were skipped or failed, every join would return no rows
                            // and nothing would print.
                            string query = "insert into APOS_OrderPrint(POS_Code,SubTotal,Amount,Discount,VAT,Order_No,Prefix,Date,Taxable_Amt,NonTax_Amt,Order_Type,VT_Value,ST_Value,TableNo,OTableType,OFloor,OPType,OPOTRate,Remark,Order_Status,Location,Session,Firm)values(@POS_Code,@SubTotal,@Amount,@Discount,@VAT,@Order_No,@Prefix,@Date,@Taxable_Amt,@NonTax_Amt,@Order_Type,@VT_Value,@ST_Value,@TableNo,@OTableType,@OFloor,@OPType,@OPOTRate,@Remark,@Order_Status,@Location,@Session,@Firm)";
                            // This is a plain text command, because CommandType is left at Text.
                            // Each @name in the VALUES list binds to the parameter of that name
                            // added below.
                            cmd = new SqlCommand(query, con);
                            // The header totals come from the form's text boxes, not from a sum of
                            // the lines just written. The boxes must already match the grid when
                            // this runs.
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@SubTotal", txtSTOTAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@Amount", txtNAmount.Text.Trim());
                            cmd.Parameters.AddWithValue("@Discount", txtDiscount.Text.Trim());
                            cmd.Parameters.AddWithValue("@VAT", txtTAX.Text.Trim());
                            cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                            // The header uses the same prefix and trimmed order number as the
                            // lines. The print queries join lines to the header on Order_No, so
                            // the two must be identical.
                            cmd.Parameters.AddWithValue("@Prefix", sertknprefix);
                            // date is converted again here, so the header and every line in this
                            // save carry the same Date value.
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                            cmd.Parameters.AddWithValue("@Taxable_Amt", txtTAXAMT.Text.Trim());
                            // The non-taxable total comes from the nontaxamt field, not from a
                            // text box. It must be up to date before this insert runs.
                            cmd.Parameters.AddWithValue("@NonTax_Amt", nontaxamt);
                            cmd.Parameters.AddWithValue("@Order_Type", "O-Order");
                            // VT_Value takes txtSGST and ST_Value takes txtCGST. The update on the
                            // edit path pairs the boxes with the columns the same way.
                            cmd.Parameters.AddWithValue("@VT_Value", txtSGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@ST_value", txtCGST.Text.Trim());
                            // The header's TableNo is the same trimmed table text that was written
                            // on each line.
                            cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                            // tabletype, floor and otrate are form fields used as they stand. The
                            // edit path's update leaves these three columns alone, so only this
                            // first insert writes them.
                            cmd.Parameters.AddWithValue("@OTableType", tabletype);
                            cmd.Parameters.AddWithValue("@OFloor", floor);
                            cmd.Parameters.AddWithValue("@OPType", "STT-Order");
                            cmd.Parameters.AddWithValue("@OPOTRate", otrate);
                            // savekotremark becomes the header Remark. The full GT3 and default
                            // ticket queries select it, the per-kitchen GT3-K4 queries do not, and
                            // the GT3-K3 text ticket does not print it.
                            cmd.Parameters.AddWithValue("@Remark", savekotremark);
                            cmd.Parameters.AddWithValue("@Order_Status", "P");
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            // If this insert throws, the lines written above stay in the table
                            // with no header row. The SqlException catch shows the message, and
                            // nothing in this method removes them.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Order_Type is read back from the database rather than taken from the
                            // value just inserted. Rows[0] is whichever matching row the server
                            // returns first. If no row matches, Header keeps whatever value it
                            // held before this call.
                            string orderprinttypequery = "select Order_Type from APOS_OrderPrint where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            // No Open is needed around Fill. A data adapter opens a closed
                            // connection for the fill and closes it again, so con is closed
                            // afterwards, as the next step expects.
                            da = new SqlDataAdapter(orderprinttypequery, con);
                            da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            // A new DataSet each time keeps tables from an earlier fill out of
                            // Tables[0].
                            ds = new DataSet();
                            da.Fill(ds);
                            // Only the GA5-O1 layout passes Header to its report. Any Order_Type
                            // other than "E-Estimate" or "O-Order" is printed as "KOT".
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // ordertype is a form field, so this value stays set after the
                                // method returns.
                                ordertype = ds.Tables[0].Rows[0]["Order_Type"].ToString();
                                // The tests are exact. In this path the row just inserted holds
                                // "O-Order", which gives "ORDER". Lower-case or any other text
                                // falls through to "KOT".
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

                            // Printing runs only when orderprint is exactly "Y". The order is
                            // already saved by then, and control still reaches the closing refresh
                            // whether or not anything prints.
                            if (orderprint == "Y")
                            {
                                // optype is compared right after this call, so the call has to
                                // stay ahead of the branches. Any value that matches none of the
                                // named layouts falls through to the generic KOT report in the
                                // final else.
                                OrderKotTypeConfigure();
                                // Each named layout has its own query and report. The tests are
                                // exact text comparisons, and the first match wins.
                                if (optype == "GA4-O1")
                                {
                                    // Every join here is INNER, including APOS_CustOrder. An order
                                    // with no customer row, no item master row for its POS_Code,
                                    // or no APOS_SaleInfo row returns nothing, and the
                                    // dt.Rows.Count check then skips printing silently.
                                    string regbill = " SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate,"
                                       + "APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No,"
                                        + " APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking"
                                        + " INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No"
                                        + " INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                    // da is rebuilt around this query, and Fill below opens and
                                    // closes con by itself.
                                    da = new SqlDataAdapter(regbill, con);
                                    // The order number is the same trimmed text used for the
                                    // inserts above, which is what lets this select find the rows
                                    // just written.
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    // Style 103 in Convert(DateTime,@OrderDate,103) reads the text
                                    // as day/month/year. The date field must therefore format that
                                    // way for the filter to match the stored Date. For example,
                                    // "07/03/…" means the 7th of March, not July 3rd.
                                    da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    // A fresh DataTable replaces the dt field, so rows from an
                                    // earlier print never mix into this one.
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    if (dt.Rows.Count > 0)
                                    {
                                        // A new ReportDocument is built for this print. It is
                                        // closed and disposed after the single print call below.
                                        ReportDocument oRpt = new ReportDocument();
                                        // The report file name is built from optype, so
                                        // C:\JALNOREX must contain a file named exactly
                                        // "GA4-O1.rpt". A missing file throws from Load, which the
                                        // general catch reports.
                                        oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                        // The report binds to dt by column name, so the select
                                        // above has to supply every field the GA4-O1 layout uses.
                                        oRpt.SetDataSource(dt);
                                        // All GA4-O1 copies go to the printer named in the
                                        // kotprntname field.
                                        oRpt.PrintOptions.PrinterName = kotprntname;
                                        // This layout prints all ocopies in one PrintToPrinter
                                        // call with collation on. The KOT layouts instead build a
                                        // new report for each copy.
                                        oRpt.PrintToPrinter(ocopies, true, 0, 0);
                                        // Close and Dispose run only when the print call did not
                                        // throw. A print error jumps straight to the general
                                        // catch.
                                        oRpt.Close();
                                        oRpt.Dispose();
                                    }
                                }
                                else if (optype == "GA5-O1")
                                {
                                    // The line-level VAT and Discount are aliased Expr1 and Expr2,
                                    // so they reach the report under different names from the
                                    // header's VAT and Discount in the same result. Bill_Footer
                                    // and Other_Info come from APOS_SaleInfo by POS code.
                                    string saleprintquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal, APOS_OrderPrint.Discount, APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,  APOS_SaleInfo.Other_Info FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                    // Fill opens and closes con for this select, just as for the
                                    // others.
                                    da = new SqlDataAdapter(saleprintquery, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    // The @OrderDate text is parsed with style 103 (dd/mm/yyyy). A
                                    // month-first string would match a different day or fail to
                                    // convert.
                                    da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                    // The remaining keys match those written on the lines, so only
                                    // this save's order for this POS, location, session and firm
                                    // is selected.
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    // With no matching rows, none of the six parameters is set and
                                    // nothing prints. The saved order is left as it is.
                                    if (dt.Rows.Count > 0)
                                    {
                                        ReportDocument oRpt = new ReportDocument();
                                        oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                        oRpt.SetDataSource(dt);
                                        // The GA5-O1 report must define all six parameters set
                                        // here: Header, Address, Address1, Country, Phone and TIN.
                                        // For example, with city "Pune" and state "MH", Address1
                                        // prints as "Pune, MH". An empty addr1 still leaves the
                                        // trailing ", ".
                                        oRpt.SetParameterValue("Header", Header);
                                        // Address joins addr and addr1 with ", ". An empty addr1
                                        // still leaves the separator: addr "X" and an empty addr1
                                        // give "X, ".
                                        oRpt.SetParameterValue("Address", addr + ", " + addr1);
                                        oRpt.SetParameterValue("Address1", city + ", " + state);
                                        // Country and pincode are joined with a hyphen. For
                                        // example, country "C" and pincode "123456" give
                                        // "C-123456".
                                        oRpt.SetParameterValue("Country", country + "-" + pincode);
                                        // OPHNO and TIN get fixed labels in front, so an empty
                                        // value still prints "Mobile No. " or "TIN No. " by
                                        // itself.
                                        oRpt.SetParameterValue("Phone", "Mobile No. " + OPHNO);
                                        oRpt.SetParameterValue("TIN", "TIN No. " + TIN);
                                        oRpt.PrintOptions.PrinterName = kotprntname;
                                        // The four arguments are the copy count, collation, start
                                        // page and end page. Zero for both pages prints every
                                        // page, and collation keeps each copy's pages together.
                                        oRpt.PrintToPrinter(ocopies, true, 0, 0);
                                        oRpt.Close();
                                        oRpt.Dispose();
                                    }
                                }
                                else if (optype == "GT3-K1")
                                {
                                    // The filter keeps only lines whose KOTQTY is neither empty
                                    // text nor "0". A resaved order whose lines all show 0 KOTQTY
                                    // prints no ticket, because the row-count check below is then
                                    // false. The comparison is against the text '0', so a value
                                    // such as "0.00" still passes.
                                    string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                                  + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                    // This join matches both Order_No and Session, unlike the
                                    // GA4-O1 and GA5-O1 joins. The select brings TableNo, KOTQTY,
                                    // Order_Type, Remark and Firm along for the ticket.
                                    da = new SqlDataAdapter(kotquery, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    if (dt.Rows.Count > 0)
                                    {
                                        // One ReportDocument is loaded per copy and printed once.
                                        // With ocopies of 0 or less, the loop body never runs and
                                        // no ticket prints. Close and Dispose after each copy
                                        // release that copy's report.
                                        for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                        {
                                            // One report is loaded and printed per copy. With
                                            // ocopies at 3, the file is loaded three times and
                                            // three one-copy jobs go to the printer.
                                            ReportDocument oRpt = new ReportDocument();
                                            oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                            oRpt.SetDataSource(dt);
                                            // The KOT layouts take a single SNO parameter. Each
                                            // .rpt loaded in these branches must define a
                                            // parameter with that name, or SetParameterValue
                                            // throws.
                                            oRpt.SetParameterValue("SNO", sno);
                                            oRpt.PrintOptions.PrinterName = kotprntname;
                                            // A count of 1, with pages 0 to 0, prints the whole
                                            // report once for this copy.
                                            oRpt.PrintToPrinter(1, true, 0, 0);
                                            oRpt.Close();
                                            oRpt.Dispose();
                                        }
                                    }
                                }
                                else if (optype == "GT3-K2")
                                {
                                    // GT3-K2 runs the same select and the same per-copy printing
                                    // as GT3-K1. Only the report file, named from optype, differs.
                                    string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                                       + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                    da = new SqlDataAdapter(kotquery, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    if (dt.Rows.Count > 0)
                                    {
                                        // ocopies sets the number of separate one-copy jobs. A
                                        // value of 2 gives two jobs, each from its own freshly
                                        // loaded report.
                                        for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                        {
                                            ReportDocument oRpt = new ReportDocument();
                                            oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                            oRpt.SetDataSource(dt);
                                            oRpt.SetParameterValue("SNO", sno);
                                            oRpt.PrintOptions.PrinterName = kotprntname;
                                            oRpt.PrintToPrinter(1, true, 0, 0);
                                            oRpt.Close();
                                            oRpt.Dispose();
                                        }
                                    }
                                }
                                else if (optype == "GT3-K3")
                                {
                                    // GT3-K3 selects the same rows as the other GT3 layouts, but
                                    // it loads no report. It writes the rows to a plain-text file
                                    // that PRINTKOT is then called with.
                                    string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                                + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                    da = new SqlDataAdapter(kotquery, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    if (dt.Rows.Count > 0)
                                    {
                                        // Each copy repeats the whole sequence: empty the file,
                                        // write the ticket, close it and call PRINTKOT.
                                        for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                        {
                                            // File.CreateText creates KOT.txt or truncates it to
                                            // empty, so each copy starts from a blank file.
                                            // Because the file exists once this line has run, the
                                            // append branch is the one taken below.
                                            StreamWriter sw = File.CreateText(@"C:\JALNOREX\KOT.txt");
                                            // Nothing has been written, and the writer from
                                            // File.CreateText uses UTF-8 with no byte-order mark,
                                            // so flushing and closing leaves a zero-length file.
                                            sw.Flush();
                                            sw.Close();
                                            StreamWriter sw1;
                                            // Because CreateText has just run, the append here
                                            // writes into an empty file. The result is the same as
                                            // a fresh StreamWriter.
                                            if (!File.Exists(@"C:\JALNOREX\KOT.txt"))
                                            {
                                                sw1 = new StreamWriter(@"C:\JALNOREX\KOT.txt");
                                            }
                                            else
                                            {
                                                sw1 = File.AppendText(@"C:\JALNOREX\KOT.txt");
                                            }
                                            // The header text "     KOT     " is 13 characters.
                                            // PadLeft(30) puts 17 spaces before it, which centres
                                            // it roughly on the 46-dash rule lines.
                                            sw1.WriteLine("     KOT     ".PadLeft(30));
                                            // The firm line prints the same firm value that
                                            // filters the select, with one space on each side.
                                            sw1.WriteLine(" " + firm + " ");
                                            // The rule is 46 dashes wide. The other rules on the
                                            // ticket use the same width, which sets the layout for
                                            // the padded columns below.
                                            sw1.WriteLine("----------------------------------------------");
                                            // Two spaces separate the label from the number.
                                            // Order_No on the first row equals txtOrderNo, because
                                            // the select filters on it.
                                            sw1.WriteLine("KOT No.  " + dt.Rows[0]["Order_No"].ToString());
                                            sw1.WriteLine("Table No.  " + dt.Rows[0]["TableNo"].ToString());
                                            // The first row's Date is printed as dd/MM/yyyy. The
                                            // KOT No. and Table No. above are also taken from row
                                            // 0 only, because every row shares one Order_No.
                                            sw1.WriteLine("Date  " + Convert.ToDateTime(dt.Rows[0]["Date"]).ToString("dd/MM/yyyy"));
                                            sw1.WriteLine("----------------------------------------------");
                                            // "PARTICULAR" is padded to 29 characters, so "QTY"
                                            // starts in column 30.
                                            sw1.Write(("PARTICULAR").PadRight(29));
                                            // "QTY" ends the heading line, and WriteLine adds the
                                            // line break after it.
                                            sw1.WriteLine("QTY");
                                            sw1.WriteLine("----------------------------------------------");
                                            // One text line per selected row, in the order the
                                            // server returned them. A ticket with five pending
                                            // items gets five item lines between the rules.
                                            for (int m = 0; m < dt.Rows.Count; m++)
                                            {
                                                // Descriptions are cut to 22 characters and padded
                                                // to 26, so quantities start in column 27. That is
                                                // three columns left of the "QTY" heading. For
                                                // example, "Chicken Biryani Special Large" (29
                                                // chars) prints as "Chicken Biryani Specia" followed
                                                // by 4 spaces. Math.Min keeps Substring from
                                                // throwing on names shorter than 22.
                                                sw1.Write(dt.Rows[m]["Item_Description"].ToString().Substring(0, Math.Min(dt.Rows[m]["Item_Description"].ToString().Length, 22)).PadRight(26));
                                                // KOTQTY is printed as stored text, not Quantity. A
                                                // line with Quantity 3 and KOTQTY 1 therefore prints
                                                // 1.
                                                sw1.WriteLine(dt.Rows[m]["KOTQTY"].ToString());
                                            }
                                            sw1.WriteLine("----------------------------------------------");
                                            // A blank line, the sno value and another blank line
                                            // close the ticket below the last rule.
                                            sw1.WriteLine();
                                            sw1.WriteLine(sno);
                                            sw1.WriteLine();
                                            // The writer is closed before PRINTKOT, so every line
                                            // is flushed to disk before the file is used for
                                            // printing. PRINTKOT runs once for each copy, and the
                                            // file is rebuilt from scratch each time.
                                            sw1.Close();
                                            PRINTKOT();
                                        }
                                    }
                                }
                                else if (optype == "GT3-K4")
                                {
                                    // For Full KOT Printer
                                    if (pntfkot == "Y")
                                    {
                                        // The full ticket with every kitchen's lines goes to
                                        // kotprntname only when pntfkot is "Y". The kitchen
                                        // tickets below print either way.
                                        string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                                                 + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                        // The full ticket takes every line of the order that has a
                                        // pending KOTQTY, whatever its kitchen code.
                                        da = new SqlDataAdapter(kotquery, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                        da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                        dt = new DataTable();
                                        da.Fill(dt);
                                        if (dt.Rows.Count > 0)
                                        {
                                            for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                            {
                                                ReportDocument oRpt = new ReportDocument();
                                                oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                                oRpt.SetDataSource(dt);
                                                oRpt.SetParameterValue("SNO", sno);
                                                // The full ticket goes to kotprntname. The
                                                // per-kitchen tickets below go to each kitchen's own
                                                // printer.
                                                oRpt.PrintOptions.PrinterName = kotprntname;
                                                oRpt.PrintToPrinter(1, true, 0, 0);
                                                oRpt.Close();
                                                oRpt.Dispose();
                                            }
                                        }
                                    }

                                    //For Subprint
                                    string selectkitchencodequery = "select KitchenCode from AUTO_KitchenCode where Type=@Type";
                                    // The kitchen list is filtered only by Type "Kitchen". It does
                                    // not depend on firm, POS code or machine, so every such code
                                    // is tried for this order.
                                    da = new SqlDataAdapter(selectkitchencodequery, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Type", "Kitchen");
                                    // The kitchen list is kept in dtsubkot, while dt is replaced
                                    // inside the loop for each kitchen's lines, so the list being
                                    // walked is never overwritten.
                                    dtsubkot = new DataTable();
                                    da.Fill(dtsubkot);
                                    if (dtsubkot.Rows.Count > 0)
                                    {
                                        // AsEnumerable is the System.Data extension over a
                                        // DataTable. The loop visits the kitchen rows in the order
                                        // the server returned them, and each kitchen gets its own
                                        // printer lookup and print.
                                        foreach (DataRow dr in dtsubkot.AsEnumerable())
                                        {
                                            // A kitchen prints only when a generic "KOT Print"
                                            // printer is set up for this machine name (mname) and
                                            // firm. A kitchen with no such row is skipped, and its
                                            // lines appear only on the full ticket, if that is
                                            // enabled. When several printers match, the first row
                                            // returned is used.
                                            string selectsubprintquery = "select PrinterName from AUTO_PrinterSetup where KitchenCode=@KitchenCode and PrintType=@PrintType and IsGeneric=@IsGeneric and MachineName=@MachineName and Firm=@Firm";
                                            da = new SqlDataAdapter(selectsubprintquery, con);
                                            // The kitchen code from the current row is passed as
                                            // text, both here and in the line select below.
                                            da.SelectCommand.Parameters.AddWithValue("@KitchenCode", dr["KitchenCode"].ToString());
                                            da.SelectCommand.Parameters.AddWithValue("@PrintType", "KOT Print");
                                            // IsGeneric is passed as the integer 1.
                                            da.SelectCommand.Parameters.AddWithValue("@IsGeneric", 1);
                                            // mname has to hold this machine's name exactly as
                                            // AUTO_PrinterSetup stores it, or no kitchen printer
                                            // is found and no kitchen ticket prints.
                                            da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                            dssubkot = new DataSet();
                                            // Giving the fill the table name "AUTO_PrinterSetup"
                                            // lets the next line look the table up by that name in
                                            // dssubkot.
                                            da.Fill(dssubkot, "AUTO_PrinterSetup");
                                            if (dssubkot.Tables["AUTO_PrinterSetup"].Rows.Count > 0)
                                            {
                                                //Subkot Print Process
                                                subkotprntname = dssubkot.Tables["AUTO_PrinterSetup"].Rows[0]["PrinterName"].ToString();
                                                // Lines are filtered by OBkitchenCode, so a line
                                                // whose kitchen code is not listed in
                                                // AUTO_KitchenCode never gets a kitchen ticket. This
                                                // select omits APOS_OrderPrint.Remark, which the
                                                // full-ticket query includes.
                                                string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                                                 + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.OBkitchenCode=@OBKitchenCode and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                                // The current kitchen's code is matched against each
                                                // line's OBkitchenCode. A kitchen whose lines all
                                                // have KOTQTY empty or "0" returns no rows and gets
                                                // no ticket.
                                                da = new SqlDataAdapter(kotquery, con);
                                                da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                                da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                                // The same row value used in the printer lookup is
                                                // reused here, so the printer and the lines belong
                                                // to the same kitchen.
                                                da.SelectCommand.Parameters.AddWithValue("@OBKitchenCode", dr["KitchenCode"].ToString());
                                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                                dt = new DataTable();
                                                da.Fill(dt);
                                                if (dt.Rows.Count > 0)
                                                {
                                                    // Each kitchen gets ocopies one-copy jobs. Three
                                                    // kitchens with printers and ocopies at 2 give six
                                                    // jobs.
                                                    for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                                    {
                                                        ReportDocument oRpt = new ReportDocument();
                                                        oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                                        oRpt.SetDataSource(dt);
                                                        oRpt.SetParameterValue("SNO", sno);
                                                        // Kitchen tickets use the same .rpt as the full
                                                        // ticket but go to the kitchen's own printer, one
                                                        // copy per iteration.
                                                        oRpt.PrintOptions.PrinterName = subkotprntname;
                                                        oRpt.PrintToPrinter(1, true, 0, 0);
                                                        oRpt.Close();
                                                        oRpt.Dispose();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // This default branch handles any optype not named above. Its
                                    // select matches GT3-K1's, and it loads the report file named
                                    // after optype. An empty optype makes the path end in "\.rpt",
                                    // and Load then throws into the general catch.
                                    string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                                    + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                    da = new SqlDataAdapter(kotquery, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    if (dt.Rows.Count > 0)
                                    {
                                        // Copies are printed one report at a time, as in the GT3
                                        // branches.
                                        for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                        {
                                            ReportDocument oRpt = new ReportDocument();
                                            oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                            oRpt.SetDataSource(dt);
                                            oRpt.SetParameterValue("SNO", sno);
                                            oRpt.PrintOptions.PrinterName = kotprntname;
                                            oRpt.PrintToPrinter(1, true, 0, 0);
                                            oRpt.Close();
                                            oRpt.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A KOT with no lines is refused before any database call.
                        if (dgvITEM.Rows.Count <= 0)
                        {
                            // This message is modal too. Because kotseries is not "False" on this
                            // path, the closing step calls getRESET rather than BINDTBLDATA.
                            MessageBox.Show("MUST BE ONE ITEM IN A KOT", "EMPTY", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtDescription.Focus();
                        }
                        else
                        {
                            // Runs before the first insert, because every KOT row below is keyed
                            // by txtOrderNo.Text.
                            GETKOTCURRSERIES();

                            if (showtbltime == "True")
                            {
                                // The table-time call matches the order path's in everything
                                // except OPType.
                                cmd = new SqlCommand("SP_TABLETIME_MASTER", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "1");
                                cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                                // Same round trip as the order path. The current time is cut to
                                // whole seconds and dated today before it reaches
                                // SP_TABLETIME_MASTER, with OPType "STT-Kot" instead of
                                // "STT-Order".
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
                            // Same per-row insert as the order path, but with Order_Type "K-KOT"
                            // and OBType "STT-Kot". The cell indexes must line up with the dgvITEM
                            // columns.
                            for (int i = 0; i < dgvITEM.Rows.Count; i++)
                            {
                                // Each KOT row gets its own command, and its own open and close,
                                // just as on the order path.
                                cmd = new SqlCommand("ORDERRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "TBLORDERINSERT");
                                cmd.Parameters.AddWithValue("@S_No", dgvITEM.Rows[i].Cells[0].FormattedValue.ToString());
                                // This number comes from GETKOTCURRSERIES rather than GETCURRODER.
                                // The header insert and every print query below use the same text.
                                cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Prefix", sertknprefix);
                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                                // Same trimming as the B-Bill order path. The text before the last
                                // "-@-" is kept, so "Dal-@-Full" is stored as "Dal". A description
                                // with no marker is passed through whole.
                                cmd.Parameters.AddWithValue("@Item_Description", ((Convert.ToInt32(dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().IndexOf("-@-")) >= 0) ? dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().Substring(0, dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().LastIndexOf("-@-")) : dgvITEM.Rows[i].Cells[2].FormattedValue.ToString()));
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
                                // Only the KOT paths send @Time. The order and update paths leave
                                // it out, so ORDERRECORD must accept the call with or without it.
                                cmd.Parameters.AddWithValue("@Time", DateTime.Now.ToString("HH:mm:ss"));
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Order_Status", "P");
                                cmd.Parameters.AddWithValue("@Type", dgvITEM.Rows[i].Cells[22].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@FreeWith", dgvITEM.Rows[i].Cells[23].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Item_Rate", dgvITEM.Rows[i].Cells[26].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                // The line carries Order_Type "K-KOT", the same value the header
                                // gets below, which the read-back maps to the "KOT" header text.
                                cmd.Parameters.AddWithValue("@Order_Type", "K-KOT");
                                cmd.Parameters.AddWithValue("@VT", dgvITEM.Rows[i].Cells[27].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VT_Value", dgvITEM.Rows[i].Cells[28].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ST", dgvITEM.Rows[i].Cells[29].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ST_Value", dgvITEM.Rows[i].Cells[30].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MRP", dgvITEM.Rows[i].Cells[31].FormattedValue.ToString());
                                // KOTQTY from cell 32 decides which of these lines reach the
                                // kitchen tickets printed below.
                                cmd.Parameters.AddWithValue("@KOTQTY", dgvITEM.Rows[i].Cells[32].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CessPer", dgvITEM.Rows[i].Cells[33].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CessAmt", dgvITEM.Rows[i].Cells[34].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@GroupCode", dgvITEM.Rows[i].Cells[35].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Combo", dgvITEM.Rows[i].Cells[36].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ComboCode", dgvITEM.Rows[i].Cells[37].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Category", dgvITEM.Rows[i].Cells[44].FormattedValue.ToString());
                                // The kitchen code stored here is what the GT3-K4 split below
                                // matches against AUTO_KitchenCode.
                                cmd.Parameters.AddWithValue("@OBKitchenCode", dgvITEM.Rows[i].Cells[45].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@OItemNote", dgvITEM.Rows[i].Cells[46].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@OWeightType", dgvITEM.Rows[i].Cells[47].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Pur_Cost", dgvITEM.Rows[i].Cells[48].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Pur_GST", dgvITEM.Rows[i].Cells[49].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@APur_Cost", dgvITEM.Rows[i].Cells[50].FormattedValue.ToString());
                                // Cell 51 must format as "True" or "False". Any other text throws
                                // here, after earlier grid rows of this KOT have already been
                                // written.
                                cmd.Parameters.AddWithValue("@OBSelfDepreciation", Convert.ToBoolean(dgvITEM.Rows[i].Cells[51].FormattedValue.ToString()));
                                // These lines get OBType "STT-Kot". A later edit reads OPType
                                // "STT-Kot" from the header and keeps the rewritten lines as KOT.
                                cmd.Parameters.AddWithValue("@OBType", "STT-Kot");
                                cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // The KOT header also records Time as HH:mm:ss text. Order_Type is
                            // "K-KOT" and OPType is "STT-Kot", which tell these rows apart from
                            // plain table orders.
                            string query = "insert into APOS_OrderPrint(POS_Code,SubTotal,Amount,Discount,VAT,Order_No,Prefix,Date,Time,Taxable_Amt,NonTax_Amt,Order_Type,VT_Value,ST_Value,TableNo,OTableType,OFloor,OPType,OPOTRate,Order_Status,Remark,Location,Session,Firm)values(@POS_Code,@SubTotal,@Amount,@Discount,@VAT,@Order_No,@Prefix,@Date,@Time,@Taxable_Amt,@NonTax_Amt,@Order_Type,@VT_Value,@ST_Value,@TableNo,@OTableType,@OFloor,@OPType,@OPOTRate,@Order_Status,@Remark,@Location,@Session,@Firm)";
                            // Unlike the order header, this insert also fills Time, which is
                            // listed between Date and Taxable_Amt.
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@SubTotal", txtSTOTAL.Text.Trim());
                            cmd.Parameters.AddWithValue("@Amount", txtNAmount.Text.Trim());
                            cmd.Parameters.AddWithValue("@Discount", txtDiscount.Text.Trim());
                            cmd.Parameters.AddWithValue("@VAT", txtTAX.Text.Trim());
                            cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@Prefix", sertknprefix);
                            cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                            // DateTime.Now is read again here, so the header time can differ from
                            // the last line's. A last line stamped 12:00:59 and a header written a
                            // moment later can show 12:01:00.
                            cmd.Parameters.AddWithValue("@Time", DateTime.Now.ToString("HH:mm:ss"));
                            cmd.Parameters.AddWithValue("@Taxable_Amt", txtTAXAMT.Text.Trim());
                            // Same as the order path: nontaxamt is read as it stands. Nothing here
                            // recomputes it from the grid.
                            cmd.Parameters.AddWithValue("@NonTax_Amt", nontaxamt);
                            // "K-KOT" on the header is what the read-back below finds in this
                            // path.
                            cmd.Parameters.AddWithValue("@Order_Type", "K-KOT");
                            cmd.Parameters.AddWithValue("@VT_Value", txtSGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@ST_value", txtCGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                            cmd.Parameters.AddWithValue("@OTableType", tabletype);
                            cmd.Parameters.AddWithValue("@OFloor", floor);
                            // OPType "STT-Kot" on the header is what the edit path later reads to
                            // keep rewritten lines as "K-KOT".
                            cmd.Parameters.AddWithValue("@OPType", "STT-Kot");
                            cmd.Parameters.AddWithValue("@OPOTRate", otrate);
                            cmd.Parameters.AddWithValue("@Remark", savekotremark);
                            cmd.Parameters.AddWithValue("@Order_Status", "P");
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            // con is opened only for this insert. If it throws, the KOT lines
                            // above stay without a header.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The KOT path inserts "K-KOT", so a first row read back from this
                            // save gives "KOT". An older row with the same keys that the server
                            // returns first would set a different Header.
                            string orderprinttypequery = "select Order_Type from APOS_OrderPrint where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                            // The same read-back as the order path. Fill opens and closes con by
                            // itself.
                            da = new SqlDataAdapter(orderprinttypequery, con);
                            da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds);
                            // Header is assigned only when a row is found. Otherwise the value
                            // from an earlier save stays in place.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // ordertype is overwritten here and keeps the value after the
                                // method returns.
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

                            // Printing again depends on the exact text "Y", and the KOT is already
                            // saved whether or not it prints.
                            if (orderprint == "Y")
                            {
                                // Must run before the optype tests below. An unmatched optype
                                // prints through the last else, which loads "<optype>.rpt".
                                OrderKotTypeConfigure();
                                // The named layouts are tested in the same order as on the order
                                // path. Only GA4-O1 and GA5-O1 differ in which report file they
                                // load.
                                if (optype == "GA4-O1")
                                {
                                    // The INNER JOIN to APOS_CustOrder means a table KOT with no
                                    // customer record returns no rows, and no slip prints.
                                    string regbill = " SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate,"
                                       + "APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No,"
                                        + " APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking"
                                        + " INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No"
                                       + " INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                    // Fill opens and closes con for this select.
                                    da = new SqlDataAdapter(regbill, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    if (dt.Rows.Count > 0)
                                    {
                                        ReportDocument oRpt = new ReportDocument();
                                        // In the KOT path the GA4-O1 layout loads
                                        // ReprintOrderReport.rpt, not "<optype>.rpt" as the order
                                        // and update paths do.
                                        oRpt.Load(@"C:\JALNOREX\ReprintOrderReport.rpt");
                                        oRpt.SetDataSource(dt);
                                        oRpt.PrintOptions.PrinterName = kotprntname;
                                        // All ocopies copies go in one collated call, with pages 0
                                        // to 0 covering the whole report.
                                        oRpt.PrintToPrinter(ocopies, true, 0, 0);
                                        oRpt.Close();
                                        oRpt.Dispose();
                                    }
                                }
                                else if (optype == "GA5-O1")
                                {
                                    // The same GA5-O1 columns as on the order path, built from
                                    // several string pieces.
                                    string regbill = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal, APOS_OrderPrint.Discount,"
                                        + " APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage,"
                                        + " APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,  APOS_SaleInfo.Other_Info FROM APOS_OrderBooking"
                                        + " INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                    da = new SqlDataAdapter(regbill, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    if (dt.Rows.Count > 0)
                                    {
                                        // A new report object is built for this single print call.
                                        ReportDocument oRpt = new ReportDocument();
                                        // In the KOT path the GA5-O1 layout loads OrderA5.rpt
                                        // rather than the optype-named file. This file needs the
                                        // same six parameters.
                                        oRpt.Load(@"C:\JALNOREX\OrderA5.rpt");
                                        oRpt.SetDataSource(dt);
                                        // After a KOT save, Header is normally "KOT" from the
                                        // read-back above, unless no header row was found.
                                        oRpt.SetParameterValue("Header", Header);
                                        oRpt.SetParameterValue("Address", addr + ", " + addr1);
                                        oRpt.SetParameterValue("Address1", city + ", " + state);
                                        oRpt.SetParameterValue("Country", country + "-" + pincode);
                                        oRpt.SetParameterValue("Phone", "Mobile No. " + OPHNO);
                                        oRpt.SetParameterValue("TIN", "TIN No. " + TIN);
                                        oRpt.PrintOptions.PrinterName = kotprntname;
                                        oRpt.PrintToPrinter(ocopies, true, 0, 0);
                                        oRpt.Close();
                                        oRpt.Dispose();
                                    }
                                }
                                else if (optype == "GT3-K1")
                                {
                                    // Lines with KOTQTY '' or '0' are left off the ticket, so
                                    // items already sent to the kitchen with a zero pending
                                    // quantity do not print again.
                                    string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                                      + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                    // Same select as the order path's GT3-K1. The join includes
                                    // Session, and only pending KOTQTY lines are kept.
                                    da = new SqlDataAdapter(kotquery, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    if (dt.Rows.Count > 0)
                                    {
                                        for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                        {
                                            ReportDocument oRpt = new ReportDocument();
                                            // The report file name is built from optype, so the
                                            // folder must hold GT3-K1.rpt.
                                            oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                            oRpt.SetDataSource(dt);
                                            oRpt.SetParameterValue("SNO", sno);
                                            oRpt.PrintOptions.PrinterName = kotprntname;
                                            oRpt.PrintToPrinter(1, true, 0, 0);
                                            oRpt.Close();
                                            oRpt.Dispose();
                                        }
                                    }
                                }
                                else if (optype == "GT3-K2")
                                {
                                    // The same select and per-copy printing as GT3-K1 on this
                                    // path. Only the report file differs.
                                    string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                                      + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                    da = new SqlDataAdapter(kotquery, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    if (dt.Rows.Count > 0)
                                    {
                                        for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                        {
                                            ReportDocument oRpt = new ReportDocument();
                                            // GT3-K2.rpt is loaded afresh for each copy.
                                            oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                            oRpt.SetDataSource(dt);
                                            oRpt.SetParameterValue("SNO", sno);
                                            oRpt.PrintOptions.PrinterName = kotprntname;
                                            oRpt.PrintToPrinter(1, true, 0, 0);
                                            oRpt.Close();
                                            oRpt.Dispose();
                                        }
                                    }
                                }
                                else if (optype == "GT3-K3")
                                {
                                    // This select feeds the plain-text ticket below, not a report.
                                    string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                             + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                    da = new SqlDataAdapter(kotquery, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    if (dt.Rows.Count > 0)
                                    {
                                        for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                        {
                                            // The text ticket is rebuilt for every copy.
                                            // CreateText empties KOT.txt, and the same layout
                                            // widths apply: descriptions take 22 characters padded
                                            // to 26, and the heading "PARTICULAR" is padded to 29.
                                            StreamWriter sw = File.CreateText(@"C:\JALNOREX\KOT.txt");
                                            sw.Flush();
                                            sw.Close();
                                            StreamWriter sw1;
                                            if (!File.Exists(@"C:\JALNOREX\KOT.txt"))
                                            {
                                                sw1 = new StreamWriter(@"C:\JALNOREX\KOT.txt");
                                            }
                                            else
                                            {
                                                sw1 = File.AppendText(@"C:\JALNOREX\KOT.txt");
                                            }
                                            sw1.WriteLine("     KOT     ".PadLeft(30));
                                            sw1.WriteLine(" " + firm + " ");
                                            sw1.WriteLine("----------------------------------------------");
                                            // KOT No. and Table No. come from the first row, which
                                            // shares the order number with every other row.
                                            sw1.WriteLine("KOT No.  " + dt.Rows[0]["Order_No"].ToString());
                                            sw1.WriteLine("Table No.  " + dt.Rows[0]["TableNo"].ToString());
                                            // The first row's Date is converted and printed day
                                            // first.
                                            sw1.WriteLine("Date  " + Convert.ToDateTime(dt.Rows[0]["Date"]).ToString("dd/MM/yyyy"));
                                            sw1.WriteLine("----------------------------------------------");
                                            sw1.Write(("PARTICULAR").PadRight(29));
                                            sw1.WriteLine("QTY");
                                            sw1.WriteLine("----------------------------------------------");
                                            for (int m = 0; m < dt.Rows.Count; m++)
                                            {
                                                // A long description is cut at 22 characters, so
                                                // anything longer loses its tail on the text ticket.
                                                // The quantity follows at column 27.
                                                sw1.Write(dt.Rows[m]["Item_Description"].ToString().Substring(0, Math.Min(dt.Rows[m]["Item_Description"].ToString().Length, 22)).PadRight(26));
                                                // The quantity column shows KOTQTY as stored text.
                                                sw1.WriteLine(dt.Rows[m]["KOTQTY"].ToString());
                                            }
                                            sw1.WriteLine("----------------------------------------------");
                                            sw1.WriteLine();
                                            sw1.WriteLine(sno);
                                            sw1.WriteLine();
                                            // Closing before PRINTKOT means the printed file holds
                                            // the complete ticket, including the sno line.
                                            sw1.Close();
                                            // PRINTKOT runs once per copy, after the file holds
                                            // the complete ticket.
                                            PRINTKOT();
                                        }
                                    }
                                }
                                else if (optype == "GT3-K4")
                                {
                                    // pntfkot is compared exactly with "Y". Any other value,
                                    // including "y", skips the full ticket.
                                    if (pntfkot == "Y")
                                    {
                                        // When pntfkot is not "Y", the full KOT is skipped and
                                        // only the per-kitchen tickets below are printed.
                                        string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type,APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                                        + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                        da = new SqlDataAdapter(kotquery, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                        da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                        dt = new DataTable();
                                        da.Fill(dt);
                                        if (dt.Rows.Count > 0)
                                        {
                                            for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                            {
                                                ReportDocument oRpt = new ReportDocument();
                                                // The full ticket and the kitchen tickets on this
                                                // path load the same GT3-K4.rpt.
                                                oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                                oRpt.SetDataSource(dt);
                                                oRpt.SetParameterValue("SNO", sno);
                                                oRpt.PrintOptions.PrinterName = kotprntname;
                                                oRpt.PrintToPrinter(1, true, 0, 0);
                                                oRpt.Close();
                                                oRpt.Dispose();
                                            }
                                        }
                                    }

                                    //Subprint
                                    string selectkitchencodequery = "select KitchenCode from AUTO_KitchenCode where Type=@Type";
                                    // The same kitchen list query as on the order path, filtered
                                    // only by Type.
                                    da = new SqlDataAdapter(selectkitchencodequery, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Type", "Kitchen");
                                    // The kitchen list goes into dtsubkot, so the dt replacements
                                    // inside the loop do not disturb it.
                                    dtsubkot = new DataTable();
                                    da.Fill(dtsubkot);
                                    if (dtsubkot.Rows.Count > 0)
                                    {
                                        foreach (DataRow dr in dtsubkot.AsEnumerable())
                                        {
                                            // A printer is found per kitchen, this machine and
                                            // firm. Kitchens without a matching "KOT Print"
                                            // generic printer get no separate ticket.
                                            string selectsubprintquery = "select PrinterName from AUTO_PrinterSetup where KitchenCode=@KitchenCode and PrintType=@PrintType and IsGeneric=@IsGeneric and MachineName=@MachineName and Firm=@Firm";
                                            // A printer is looked up for each kitchen, using this
                                            // machine's name and the firm.
                                            da = new SqlDataAdapter(selectsubprintquery, con);
                                            da.SelectCommand.Parameters.AddWithValue("@KitchenCode", dr["KitchenCode"].ToString());
                                            da.SelectCommand.Parameters.AddWithValue("@PrintType", "KOT Print");
                                            da.SelectCommand.Parameters.AddWithValue("@IsGeneric", 1);
                                            da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                            dssubkot = new DataSet();
                                            // The fill names its table "AUTO_PrinterSetup", and
                                            // the next line reads it by that name.
                                            da.Fill(dssubkot, "AUTO_PrinterSetup");
                                            if (dssubkot.Tables["AUTO_PrinterSetup"].Rows.Count > 0)
                                            {
                                                //Subkot Print Process
                                                subkotprntname = dssubkot.Tables["AUTO_PrinterSetup"].Rows[0]["PrinterName"].ToString();
                                                // Only the lines for this kitchen code that still
                                                // have a non-zero KOTQTY are selected, so each
                                                // kitchen receives just its own pending items.
                                                string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                                                 + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.OBkitchenCode=@OBKitchenCode and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                                // Each kitchen's pending lines are selected by
                                                // OBkitchenCode, together with the order's five
                                                // keys.
                                                da = new SqlDataAdapter(kotquery, con);
                                                da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                                da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                                da.SelectCommand.Parameters.AddWithValue("@OBKitchenCode", dr["KitchenCode"].ToString());
                                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                                dt = new DataTable();
                                                da.Fill(dt);
                                                if (dt.Rows.Count > 0)
                                                {
                                                    // Each kitchen with rows gets ocopies one-copy jobs.
                                                    for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                                    {
                                                        ReportDocument oRpt = new ReportDocument();
                                                        oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                                        oRpt.SetDataSource(dt);
                                                        oRpt.SetParameterValue("SNO", sno);
                                                        // subkotprntname is a field and holds the last
                                                        // kitchen printer used after this loop ends.
                                                        oRpt.PrintOptions.PrinterName = subkotprntname;
                                                        oRpt.PrintToPrinter(1, true, 0, 0);
                                                        oRpt.Close();
                                                        oRpt.Dispose();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Any optype not named above ends here and loads the report
                                    // file named after optype.
                                    string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                                     + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                    da = new SqlDataAdapter(kotquery, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    if (dt.Rows.Count > 0)
                                    {
                                        for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                        {
                                            ReportDocument oRpt = new ReportDocument();
                                            // An optype with no matching file in the report folder
                                            // makes Load throw into the general catch.
                                            oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                            oRpt.SetDataSource(dt);
                                            oRpt.SetParameterValue("SNO", sno);
                                            oRpt.PrintOptions.PrinterName = kotprntname;
                                            oRpt.PrintToPrinter(1, true, 0, 0);
                                            oRpt.Close();
                                            oRpt.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // These POS code and order number checks exist only on the non-B-Bill path.
                    // The B-Bill paths check only that the grid has rows.
                    if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                    {
                        // ToolTipTitle is set before Show, so the balloon carries the "Empty"
                        // title. The same tooltip object serves both checks.
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Please Select POS Code", cmbPOS);
                        cmbPOS.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                    {
                        // An empty order number stops the edit before any database call. The check
                        // runs only after the POS code has passed.
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("Order No. Should not Empty", txtOrderNo);
                        txtOrderNo.Focus();
                    }
                    else if (dgvITEM.Rows.Count <= 0)
                    {
                        // The grid check comes last of the three, so an edit with an empty POS
                        // code reports that first, even when the grid is also empty.
                        MessageBox.Show("MUST BE ONE ITEM IN A ORDER", "EMPTY", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtDescription.Focus();
                    }
                    else
                    {
                        // TBLORDERCHECK is run through a data adapter so its result set decides
                        // below whether the old lines are replaced.
                        cmd = new SqlCommand("ORDERRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Building the adapter from cmd makes cmd its SelectCommand, so the
                        // parameters added through da.SelectCommand land on cmd itself.
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Action", "TBLORDERCHECK");
                        da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        // Fill opens and closes con for the check. The result table is named
                        // "APOS_OrderBooking" only inside ds.
                        da.Fill(ds, "APOS_OrderBooking");
                        // Lines are rewritten only when TBLORDERCHECK returns at least one row.
                        // When it returns none, no lines are written at all. Only the total update
                        // below runs, and that changes something only if a matching
                        // APOS_OrderPrint row already exists.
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
                            // ExecuteScalar reads the first column of the first row.
                            // Convert.ToString turns both a missing row (null) and a NULL OPType
                            // (DBNull) into "", and such an order is rewritten as "O-Order" with
                            // OBType "STT-Order".
                            string savedoptype = Convert.ToString(cmd.ExecuteScalar());
                            // con is closed again so that the delete step below can open it.
                            con.Close();
                            // The existing lines are removed before the grid is written back. This
                            // step must come first: inserting before the delete would leave both
                            // the old and the new lines under the same Order_No. The delete and
                            // the inserts run in one transaction, so a failure between them leaves
                            // the old lines in place.
                            cmd = new SqlCommand("ORDERRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            // TBLORDERDELETE is called with the same five keys that TBLORDERCHECK
                            // was given.
                            cmd.Parameters.AddWithValue("@Action", "TBLORDERDELETE");
                            cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            // The transaction belongs to con from here until Commit, and every
                            // command run on con meanwhile has to carry it.
                            SqlTransaction tran = con.BeginTransaction();
                            // SqlClient throws InvalidOperationException when a command runs on a
                            // connection with a pending local transaction and its Transaction is
                            // not set, so this assignment must come before ExecuteNonQuery.
                            cmd.Transaction = tran;
                            cmd.ExecuteNonQuery();
                            // Reinserts every current grid row with the type read from the header
                            // above, so an edited ticket stays "K-KOT" with OBType "STT-Kot".
                            for (int i = 0; i < dgvITEM.Rows.Count; i++)
                            {
                                // Each reinsert gets a new command, which starts with no
                                // transaction. tran is attached to it just before it runs.
                                cmd = new SqlCommand("ORDERRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "TBLORDERINSERT");
                                cmd.Parameters.AddWithValue("@S_No", dgvITEM.Rows[i].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Prefix", sertknprefix);
                                cmd.Parameters.AddWithValue("@Item_Code", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                                // Same trimming as the insert paths. Everything from the last
                                // "-@-" onward is dropped, so that suffix is never written back
                                // into APOS_OrderBooking when an order is rewritten.
                                cmd.Parameters.AddWithValue("@Item_Description", ((Convert.ToInt32(dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().IndexOf("-@-")) >= 0) ? dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().Substring(0, dgvITEM.Rows[i].Cells[2].FormattedValue.ToString().LastIndexOf("-@-")) : dgvITEM.Rows[i].Cells[2].FormattedValue.ToString()));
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
                                // The rewritten lines take the current date field, not their
                                // earlier date. The update below writes the same date to the
                                // header.
                                cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Order_Status", "P");
                                cmd.Parameters.AddWithValue("@Type", dgvITEM.Rows[i].Cells[22].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@FreeWith", dgvITEM.Rows[i].Cells[23].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Item_Rate", dgvITEM.Rows[i].Cells[26].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                // savedoptype "STT-Kot" gives "K-KOT". "STT-Order", "" or any
                                // other text gives "O-Order".
                                cmd.Parameters.AddWithValue("@Order_Type", savedoptype == "STT-Kot" ? "K-KOT" : "O-Order");
                                cmd.Parameters.AddWithValue("@VT", dgvITEM.Rows[i].Cells[27].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VT_Value", dgvITEM.Rows[i].Cells[28].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ST", dgvITEM.Rows[i].Cells[29].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ST_Value", dgvITEM.Rows[i].Cells[30].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MRP", dgvITEM.Rows[i].Cells[31].FormattedValue.ToString());
                                // KOTQTY is rewritten from the grid's cell 32. The edit prints
                                // below therefore show whatever pending quantities the grid now
                                // holds.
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
                                // Cell 51 must read "True" or "False". A throw here leaves the
                                // transaction uncommitted, and closing con rolls back the delete
                                // and the lines inserted so far.
                                cmd.Parameters.AddWithValue("@OBSelfDepreciation", Convert.ToBoolean(dgvITEM.Rows[i].Cells[51].FormattedValue.ToString()));
                                // OBType follows the same test: "STT-Kot" stays "STT-Kot", and
                                // everything else becomes "STT-Order".
                                cmd.Parameters.AddWithValue("@OBType", savedoptype == "STT-Kot" ? "STT-Kot" : "STT-Order");
                                cmd.Parameters.AddWithValue("@TableNo", txtTABLE.Text.Trim());
                                // Without this, ExecuteNonQuery would throw, because con has a
                                // pending transaction.
                                cmd.Transaction = tran;
                                cmd.ExecuteNonQuery();
                            }
                            // Commit makes the delete and every reinsert permanent together.
                            tran.Commit();
                            // Closing here leaves con closed, as the update below expects.
                            con.Close();
                        }
                        // This runs whether or not lines were rewritten above. It changes only
                        // amounts, taxes and Date. TableNo, Remark, Order_Type, OPType and Time
                        // keep the values stored when the order was first saved.
                        string query = "update APOS_OrderPrint set SubTotal=@SubTotal,Amount=@Amount,Discount=@Discount,VAT=@VAT,Taxable_Amt=@Taxable_Amt,NonTax_Amt=@NonTax_Amt,Date=@Date,VT_Value=@VT_Value,ST_Value=@ST_Value where Order_No=@Order_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        // A plain text update keyed by the same five values. It touches only the
                        // header row of this order.
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@SubTotal", txtSTOTAL.Text.Trim());
                        cmd.Parameters.AddWithValue("@Amount", txtNAmount.Text.Trim());
                        cmd.Parameters.AddWithValue("@Discount", txtDiscount.Text.Trim());
                        cmd.Parameters.AddWithValue("@VAT", txtTAX.Text.Trim());
                        cmd.Parameters.AddWithValue("@Taxable_Amt", txtTAXAMT.Text.Trim());
                        // nontaxamt is a field rather than a text box. It must already hold this
                        // order's non-taxable total when this method runs, because nothing here
                        // recalculates it.
                        cmd.Parameters.AddWithValue("@NonTax_Amt", nontaxamt);
                        // The header Date is overwritten with the current date field. When the
                        // lines were not rewritten above, they keep their stored Date. The print
                        // selects below filter the line table on the current date, so they return
                        // those lines only if the two dates agree.
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmd.Parameters.AddWithValue("@VT_Value", txtSGST.Text.Trim());
                        cmd.Parameters.AddWithValue("@ST_Value", txtCGST.Text.Trim());
                        cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        // If no header row matches the keys, the update affects zero rows and
                        // raises no error.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Printing after an edit again depends on the exact text "Y".
                        if (orderprint == "Y")
                        {
                            // Same ordering rule as the insert paths: optype is read immediately
                            // after this call.
                            OrderKotTypeConfigure();
                            // The edit path tests the same layout names in the same order as the
                            // insert paths.
                            if (optype == "GA4-O1")
                            {
                                // Orders without an APOS_CustOrder row give an empty result here
                                // and print nothing, because every join is INNER.
                                string regbill = " SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate,"
                                   + "APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No,"
                                    + " APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking"
                                    + " INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No"
                                   + " INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                // Fill opens and closes con for this select.
                                da = new SqlDataAdapter(regbill, con);
                                da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    ReportDocument oRpt = new ReportDocument();
                                    // On the edit path, GA4-O1 loads the report file named after
                                    // optype, as the order path does.
                                    oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                    oRpt.SetDataSource(dt);
                                    oRpt.PrintOptions.PrinterName = kotprntname;
                                    // All copies go in one collated call.
                                    oRpt.PrintToPrinter(ocopies, true, 0, 0);
                                    oRpt.Close();
                                    oRpt.Dispose();
                                }
                            }
                            else if (optype == "GA5-O1")
                            {
                                // GA5-O1 on the update path loads "<optype>.rpt" and needs the
                                // same six parameters as in the insert path.
                                string regbill = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal, APOS_OrderPrint.Discount,"
                                    + " APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage,"
                                    + " APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,  APOS_SaleInfo.Other_Info FROM APOS_OrderBooking"
                                    + " INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                // The same GA5-O1 columns as the insert paths.
                                da = new SqlDataAdapter(regbill, con);
                                da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    ReportDocument oRpt = new ReportDocument();
                                    oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                    oRpt.SetDataSource(dt);
                                    // The edit path never reads Order_Type back. Header here is
                                    // whatever an earlier save in this form left, or its starting
                                    // value if there was none.
                                    oRpt.SetParameterValue("Header", Header);
                                    oRpt.SetParameterValue("Address", addr + ", " + addr1);
                                    oRpt.SetParameterValue("Address1", city + ", " + state);
                                    oRpt.SetParameterValue("Country", country + "-" + pincode);
                                    oRpt.SetParameterValue("Phone", "Mobile No. " + OPHNO);
                                    oRpt.SetParameterValue("TIN", "TIN No. " + TIN);
                                    oRpt.PrintOptions.PrinterName = kotprntname;
                                    oRpt.PrintToPrinter(ocopies, true, 0, 0);
                                    oRpt.Close();
                                    oRpt.Dispose();
                                }
                            }
                            else if (optype == "GT3-K1")
                            {
                                // Same KOTQTY filter as the insert paths. Only lines with a
                                // non-empty quantity other than the text "0" reach the ticket.
                                string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                                + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                // Fill opens and closes con. The join matches Order_No and
                                // Session.
                                da = new SqlDataAdapter(kotquery, con);
                                da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    // One freshly loaded report per copy, each printed once.
                                    for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                    {
                                        ReportDocument oRpt = new ReportDocument();
                                        oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                        oRpt.SetDataSource(dt);
                                        oRpt.SetParameterValue("SNO", sno);
                                        oRpt.PrintOptions.PrinterName = kotprntname;
                                        oRpt.PrintToPrinter(1, true, 0, 0);
                                        oRpt.Close();
                                        oRpt.Dispose();
                                    }
                                }
                            }
                            else if (optype == "GT3-K2")
                            {
                                // The same select as GT3-K1 on this path. Only the report file
                                // differs.
                                string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                      + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                da = new SqlDataAdapter(kotquery, con);
                                da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                    {
                                        ReportDocument oRpt = new ReportDocument();
                                        // GT3-K2.rpt is loaded for each copy.
                                        oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                        oRpt.SetDataSource(dt);
                                        oRpt.SetParameterValue("SNO", sno);
                                        oRpt.PrintOptions.PrinterName = kotprntname;
                                        oRpt.PrintToPrinter(1, true, 0, 0);
                                        oRpt.Close();
                                        oRpt.Dispose();
                                    }
                                }
                            }
                            else if (optype == "GT3-K3")
                            {
                                // This select feeds the plain-text ticket below.
                                string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                       + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                da = new SqlDataAdapter(kotquery, con);
                                da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                    {
                                        // Same plain-text ticket as the insert paths. KOT.txt is
                                        // emptied, refilled and handed to PRINTKOT once per copy.
                                        StreamWriter sw = File.CreateText(@"C:\JALNOREX\KOT.txt");
                                        sw.Flush();
                                        sw.Close();
                                        StreamWriter sw1;
                                        if (!File.Exists(@"C:\JALNOREX\KOT.txt"))
                                        {
                                            sw1 = new StreamWriter(@"C:\JALNOREX\KOT.txt");
                                        }
                                        else
                                        {
                                            sw1 = File.AppendText(@"C:\JALNOREX\KOT.txt");
                                        }
                                        sw1.WriteLine("     KOT     ".PadLeft(30));
                                        sw1.WriteLine(" " + firm + " ");
                                        sw1.WriteLine("----------------------------------------------");
                                        // The KOT number and table come from the first row
                                        // returned.
                                        sw1.WriteLine("KOT No.  " + dt.Rows[0]["Order_No"].ToString());
                                        sw1.WriteLine("Table No.  " + dt.Rows[0]["TableNo"].ToString());
                                        sw1.WriteLine("Date  " + Convert.ToDateTime(dt.Rows[0]["Date"]).ToString("dd/MM/yyyy"));
                                        sw1.WriteLine("----------------------------------------------");
                                        sw1.Write(("PARTICULAR").PadRight(29));
                                        sw1.WriteLine("QTY");
                                        sw1.WriteLine("----------------------------------------------");
                                        for (int m = 0; m < dt.Rows.Count; m++)
                                        {
                                            // Descriptions are cut to 22 characters and padded to
                                            // 26 wide, so the quantities line up in one column.
                                            sw1.Write(dt.Rows[m]["Item_Description"].ToString().Substring(0, Math.Min(dt.Rows[m]["Item_Description"].ToString().Length, 22)).PadRight(26));
                                            // KOTQTY is printed as stored text in the quantity
                                            // column.
                                            sw1.WriteLine(dt.Rows[m]["KOTQTY"].ToString());
                                        }
                                        sw1.WriteLine("----------------------------------------------");
                                        sw1.WriteLine();
                                        sw1.WriteLine(sno);
                                        sw1.WriteLine();
                                        // The file must be closed here so PRINTKOT sees every line
                                        // written above.
                                        sw1.Close();
                                        // PRINTKOT is called once per copy, each time after the
                                        // file is complete.
                                        PRINTKOT();
                                    }
                                }
                            }
                            else if (optype == "GT3-K4")
                            {
                                // For Full KOT Printer
                                if (pntfkot == "Y")
                                {

                                    // After a rewrite, the full ticket takes every line that still
                                    // has a pending KOTQTY, not only the lines changed in this
                                    // edit.
                                    string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                                    + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                    da = new SqlDataAdapter(kotquery, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    if (dt.Rows.Count > 0)
                                    {
                                        for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                        {
                                            ReportDocument oRpt = new ReportDocument();
                                            // The full ticket uses GT3-K4.rpt, the same file as
                                            // the kitchen tickets.
                                            oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                            oRpt.SetDataSource(dt);
                                            oRpt.SetParameterValue("SNO", sno);
                                            oRpt.PrintOptions.PrinterName = kotprntname;
                                            oRpt.PrintToPrinter(1, true, 0, 0);
                                            oRpt.Close();
                                            oRpt.Dispose();
                                        }
                                    }
                                }

                                // Kitchen codes are read into dt here, and each kitchen's printer
                                // is then looked up for this machine and firm.
                                string selectkitchencodequery = "select KitchenCode from AUTO_KitchenCode where Type=@Type";
                                // Unlike the insert paths, the kitchen list goes into dt rather
                                // than dtsubkot.
                                da = new SqlDataAdapter(selectkitchencodequery, con);
                                da.SelectCommand.Parameters.AddWithValue("@Type", "Kitchen");
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    // dt.AsEnumerable is evaluated once when the loop starts.
                                    // Replacing the dt field inside the loop therefore does not
                                    // change which kitchen rows are walked.
                                    foreach (DataRow dr in dt.AsEnumerable())
                                    {
                                        string selectsubprintquery = "select PrinterName from AUTO_PrinterSetup where KitchenCode=@KitchenCode and PrintType=@PrintType and IsGeneric=@IsGeneric and MachineName=@MachineName and Firm=@Firm";
                                        // A printer is looked up for each kitchen, using this
                                        // machine's name and the firm.
                                        da = new SqlDataAdapter(selectsubprintquery, con);
                                        da.SelectCommand.Parameters.AddWithValue("@KitchenCode", dr["KitchenCode"].ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@PrintType", "KOT Print");
                                        da.SelectCommand.Parameters.AddWithValue("@IsGeneric", 1);
                                        da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                        // ds is replaced for each kitchen, so after this point it
                                        // no longer holds the TBLORDERCHECK result.
                                        ds = new DataSet();
                                        da.Fill(ds, "AUTO_PrinterSetup");
                                        if (ds.Tables["AUTO_PrinterSetup"].Rows.Count > 0)
                                        {
                                            // Unlike the insert paths, the kitchen printer name
                                            // here is held in a local variable, so the
                                            // subkotprntname field is left unchanged.
                                            string subkotprntname = ds.Tables["AUTO_PrinterSetup"].Rows[0]["PrinterName"].ToString();
                                            // Only this kitchen's lines with pending KOTQTY are
                                            // selected. Remark is not among the columns.
                                            string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                                             + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.OBkitchenCode=@OBKitchenCode and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                            // The current kitchen's pending lines are selected
                                            // with the same five keys as the other queries.
                                            da = new SqlDataAdapter(kotquery, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                            da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                            da.SelectCommand.Parameters.AddWithValue("@OBKitchenCode", dr["KitchenCode"].ToString());
                                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                            da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                            // The dt field now holds this kitchen's lines. The
                                            // foreach above still walks the kitchen list it
                                            // captured at the start.
                                            dt = new DataTable();
                                            da.Fill(dt);
                                            if (dt.Rows.Count > 0)
                                            {
                                                for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                                {
                                                    ReportDocument oRpt = new ReportDocument();
                                                    oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                                    oRpt.SetDataSource(dt);
                                                    oRpt.SetParameterValue("SNO", sno);
                                                    // The local printer name is used here, so each
                                                    // kitchen's ticket goes to the printer found for
                                                    // that kitchen.
                                                    oRpt.PrintOptions.PrinterName = subkotprntname;
                                                    oRpt.PrintToPrinter(1, true, 0, 0);
                                                    oRpt.Close();
                                                    oRpt.Dispose();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Any optype not named above prints through the report file named
                                // after it.
                                string kotquery = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Remark, APOS_OrderPrint.Firm FROM APOS_OrderBooking "
                                            + " INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.KOTQTY<>'' and APOS_OrderBooking.KOTQTY<>'0' and APOS_OrderBooking.Date=Convert(DateTime,@OrderDate,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Location=@Location and APOS_OrderBooking.Session=@Session and APOS_OrderBooking.Firm=@Firm";
                                da = new SqlDataAdapter(kotquery, con);
                                da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@OrderDate", Convert.ToString(date));
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    for (int ocopy = 0; ocopy < ocopies; ocopy++)
                                    {
                                        ReportDocument oRpt = new ReportDocument();
                                        // An empty or unknown optype makes Load throw into the
                                        // general catch, after the edit has already been saved.
                                        oRpt.Load(@"C:\JALNOREX\" + optype + ".rpt");
                                        oRpt.SetDataSource(dt);
                                        oRpt.SetParameterValue("SNO", sno);
                                        oRpt.PrintOptions.PrinterName = kotprntname;
                                        oRpt.PrintToPrinter(1, true, 0, 0);
                                        oRpt.Close();
                                        oRpt.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
                // This runs after every path, including the ones that stopped at a validation
                // message without saving. When kotseries is "False" the table data is rebound;
                // otherwise getRESET runs. The choice depends on kotseries even when getbilltype
                // is not "B-Bill".
                if (kotseries == "False")
                {
                    // Reached only when nothing above threw. A failed save or print skips this
                    // call, because it sits inside the same try.
                    BINDTBLDATA();
                }
                else
                {
                    // getRESET is skipped in the same way when any earlier step threw.
                    getRESET();
                }
            }
            catch (SqlException se)
            {
                // Database errors are shown with code 9438. Rows written before the failing
                // command stay in the database.
                MessageBox.Show(se.Message, "ERROR 9438", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ee)
            {
                // Any other failure, such as a bad date or boolean conversion, a missing .rpt or a
                // printer error, is shown with code 9442. By then the order may already be saved
                // even though printing failed.
                MessageBox.Show(ee.Message, "ERROR 9442", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This closes con if an exception struck between an Open and its Close.
                // SqlConnection.Close on a connection that is already closed does nothing, so the
                // normal paths are unaffected.
                con.Close();
            }
        }
    }
}
