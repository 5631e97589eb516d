/*
 * Fills the dgvHELP lookup grid with rows sorted by code when the code radio button becomes
 * checked, picking the source table and query from the form's caption text. The handler relies on
 * fields shared across the ListofUser partial class: the connection con, the filter values pos,
 * session, firm, dbtype and searchcustid, and the da, cmd and dt objects, which it replaces on
 * each run. Each caption group runs one select, fills a new DataTable, points the grid's first two
 * (or three) existing columns at that query's column names, and then binds the table. Errors are
 * shown in a message box, and the connection is closed afterwards whether or not the query
 * succeeded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using ClosedXML.Excel;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Runs on every change of the radio button's state, both when it is checked and when it is
        /// unchecked. Which query it runs depends entirely on the form's Text, so the caller must
        /// set the caption to one of the exact strings below before the form is used. A caption
        /// that matches no group leaves the grid as it was.
        /// </summary>
        private void rbtnCode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The unchecking event is ignored, so the grid is only refilled when this button
                // is switched on.
                if (rbtnCode.Checked == true)
                {
                    // Focus moves to the search box before any query runs, so the user can type at
                    // once even if a query later fails.
                    this.ActiveControl = txtSearch;

                    // Customer lookups that list every active customer with no ID column. Each
                    // group below is its own if, not an else-if. A caption placed in two lists
                    // would run both queries, and the later one would overwrite the grid's
                    // bindings and DataSource.
                    if (Text == "Order Booking" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help"
                    || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                    {
                        // Rows whose Cust_Status equals "InActive" are excluded. Under SQL
                        // comparison rules, a row with a NULL status is also dropped, because NULL
                        // <> value is not true.
                        string qry = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status<>@Cust_Status Order By Cust_Code";
                        // The adapter is built from the query text and the shared connection. Fill
                        // opens the connection if it is closed, and the finally block closes it
                        // afterwards.
                        da = new SqlDataAdapter(qry,con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");

                        // A new DataTable is created on each run, so rows from an earlier caption
                        // or earlier query are never mixed in.
                        dt = new DataTable();
                        da.Fill(dt);
                        // The grid's columns already exist and are reused. Only the header and the
                        // bound field name change, and DataPropertyName must match the select list
                        // exactly or the column shows blanks.
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";

                        // Binding comes after the columns are mapped, so the grid fills the mapped
                        // columns from the new table.
                        dgvHELP.DataSource = dt;
                        // No row starts out selected, so nothing counts as picked until the user
                        // chooses a row.
                        dgvHELP.ClearSelection();
                    }

                    // Customer lookups for billing and profile screens. Whether an ID column is
                    // shown depends on the searchcustid setting.
                    if (Text == "POS Billing" || Text == "POS Billing Touch" || Text == "SALE NC Touch" || Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement" || Text == "SR CUST")
                    {
                        // This is an exact, case-sensitive string comparison. A value of "true" or
                        // "TRUE" takes the two-column branch below.
                        if (searchcustid == "True")
                        {
                            // The same active-customer filter as above, with Cust_Identifier added
                            // to fill the third grid column.
                            string qry = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer where Cust_Status<>@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");

                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Code";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].HeaderText = "Description";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";

                            // The ID goes in the third column, which must already be defined on
                            // the grid. Indexing a grid with fewer than three columns throws.
                            dgvHELP.Columns[2].HeaderText = "Cust. ID.";
                            dgvHELP.Columns[2].DataPropertyName = "Cust_Identifier";

                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            // The fallback branch is the same two-column active-customer query as
                            // the first group. It is used for any searchcustid value other than
                            // "True", including null.
                            string qry = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status<>@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");

                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Code";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].HeaderText = "Description";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";

                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }

                    // General item lookups across stock, purchase, transfer and barcode screens.
                    // These list every item in the master, active or not, and from every POS.
                    if (Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Item Code Help Combo" || Text == "Help for Change Item Code" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" ||
                        Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help for From OT Item Code" || Text == "Help for To OT Item Code" ||
                        Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" ||
                        Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Demand" || Text == "Item Help for Purchase Entry" || Text == "From Item Help for Stock Status" ||
                        Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Status" ||
                        Text == "To Code Help for Stock Status" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" ||
                        Text == "ICODE HELP" || Text == "IMCODE HELP" || Text == "Help for Bar Print From Code" || Text == "Help for Bar Print To Code" || Text == "Help on From Item Purchase Entry Code" || Text == "Help on To Item Purchase Entry Code")
                    {
                        // distinct collapses duplicate code and description pairs, so an item
                        // stored more than once with the same text appears in only one row.
                        string itm = "select distinct  Item_Code,Description from APOS_Item_Master  order by Item_Code";

                        cmd = new SqlCommand(itm, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Item lookups for billing screens, limited to the current POS and to active
                    // items.
                    if (Text == "Code" || Text == "Item Code" || Text == "QE Item Code" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "SR Code")
                    {
                        // The search box is cleared first, so the new list is not shown next to
                        // text typed for a previous lookup.
                        txtSearch.Text = "";
                        // Only items with Active='Y' are listed. Items marked with any other
                        // value, or with NULL, are left out.
                        string itm = "select distinct Item_Code,Description from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' order by Item_Code";

                        cmd = new SqlCommand(itm, con);
                        // A null pos is sent as an empty string, which matches only items whose
                        // POS_Code is an empty string.
                        cmd.Parameters.AddWithValue("@POS_Code", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }


                    // Category lookups read the category master, binding its Item_Description
                    // field as the description column.
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code")
                    {
                        string itm = "select distinct Item_Code,Item_Description from APOS_Item_Category_Master order by Item_Code";

                        cmd = new SqlCommand(itm, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // The settlement mode lookup lists every row of the settlement master with no
                    // filter.
                    if (Text == "Help on Settlement Mode")
                    {
                        string qrySetMode = "select Settlement_Code,Description from APOS_Settlement_Master order by Settlement_Code";

                        cmd = new SqlCommand(qrySetMode, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Settlement_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // The UOM lookup lists every unit of measure by code.
                    if (Text == "Help on UOM Code")
                    {
                        string uomCode = "select UOM_Code,Description from AUTO_UOM order by UOM_Code";

                        cmd = new SqlCommand(uomCode, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "UOM_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Supplier lookups from purchase, settlement, item master and goods return
                    // screens. All of them share one unfiltered supplier list.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Demand" || Text == "Supplier Help for Purchase Entry"
                        || Text == "Supplier Code on Item Master" || Text == "Help on From Goods Return Supplier Code" || Text == "Help on To Goods Return Supplier Code")
                    {
                        // Every supplier is listed, and Supplier_Name fills the description
                        // column.
                        string supper = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master order by Supplier_Code";

                        cmd = new SqlCommand(supper, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Supplier_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Supplier_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }


                    // Day book reference lookup, limited to the current POS, day book type,
                    // session and firm.
                    if (Text == "Help for Reference No")
                    {
                        // Both spellings, 'Cancelled' and 'Canceled', are excluded, so a cancelled
                        // entry is hidden whichever spelling was stored. Rows with a NULL Status
                        // are also dropped by the <> tests.
                        string refno = "select Reference_No, Date from APOS_DayBook_Management where POS_Code=@POS_Code and DayBook_Type=@DayBook_Type and Status<>'Cancelled' and Status<>'Canceled' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(refno, con);
                        // The four parameters come straight from the form's fields, so they must
                        // be set before the button is checked. Each must equal the stored value
                        // exactly for a row to match.
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", dbtype);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Employee lookups for purchase, transfer, attendance and salary screens. All
                    // of them list every employee by Employee_Id.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Demand" || Text == "Employee Help for Purchase Entry" || Text == "Received Help for Transfer Internal" ||
                        Text == "Employee Id help for EmpAtt" || Text == "Employee Id help for From EmpSalary" || Text == "Employee Id help for To EmpSalary" || Text == "Employee Id help for From EmpAtt" || Text == "Employee Id help for To EmpAtt")
                    {
                        string eId = "select Employee_Id, Employee_Name from AUTO_Employee order by Employee_Id";

                        cmd = new SqlCommand(eId, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Id";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }


                    // Reference lookup for completed transfer issues at the current location,
                    // session and firm.
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        // The reference, unit and remark are joined into one column that keeps the
                        // Reference_No name. For example, "A1", "B" and "C" become "A1,B,C". In
                        // SQL Server, a NULL in any part normally makes the whole value NULL.
                        // Sorting and distinct apply to the joined text.
                        string refno = "select distinct Reference_No+','+Turn_UOM+','+Remark as Reference_No, Date from APOS_Transfer_Issue where Location=@Location and TISTATUS='Completed' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(refno, con);
                        // A null pos is replaced with an empty string, so only rows with an empty
                        // Location match.
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // The party ledger lookup lists each customer found in the settlement table,
                    // not in the customer master, so customers with no settlement rows are
                    // missing.
                    if (Text == "PARTY LEDGER HELP")
                    {
                        // distinct gives one row per code and name pair. A customer stored with
                        // two different names would appear twice.
                        string refno = "select distinct Cust_Code,Cust_Name from APOS_AR_CustSettlement order By Cust_Code";
                        da = new SqlDataAdapter(refno, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                    }

                    // Reference lookup for completed transfer receipts, filtered on TRSTATUS
                    // rather than the TISTATUS used for issues.
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        // Only references with TRSTATUS 'Completed' are listed. Each reference and
                        // date pair appears once.
                        string refno = "select distinct Reference_No, Date from APOS_Transfer_Receipt where Location=@Location and TRSTATUS='Completed' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(refno, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Reference lookup for internal transfers sent from the current location. No
                    // status filter is applied here.
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        // The column and parameter are spelled From_Lcoation, and that spelling
                        // must match the table column for the query to run.
                        string refno = "select distinct Reference_No, Date from APOS_Transfer_Internal where From_Lcoation=@From_Lcoation and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(refno, con);
                        da.SelectCommand.Parameters.AddWithValue("@From_Lcoation", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Purchase entry reference lookup for two captions, with the entry number and
                    // supplier name joined for display.
                    if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report")
                    {
                        // The second column joins the entry number and supplier name, so "E5" and
                        // "S" show as "E5,S". Entries with PESTATUS equal to "Cancelled" are
                        // excluded, and so are rows whose PESTATUS is NULL.
                        string refno = "select distinct Reference_No, Pur_EntryNo+','+Supplier_Name as Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(refno, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        // Only the "Cancelled" spelling is excluded here, unlike the day book
                        // query, which tests both spellings.
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Wastage reference lookup for completed entries at the current POS, session
                    // and firm.
                    if (Text == "Reference No Help for Wastage")
                    {
                        // WSTATUS must equal 'Completed', so entries in any other state are left
                        // out.
                        string refno = "select distinct Reference_No,Date from APOS_Wastage where POS_Code=@POS_Code and WSTATUS='Completed' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(refno, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Purchase order reference lookup, used both from the order screen and from
                    // purchase entry.
                    if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        // Order references for the current location, session and firm are listed
                        // with no status filter, so every order appears whatever its state.
                        string refno = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@Location and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(refno, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Purchase OrderNo.";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // The demand lookup shows the date in the first column and the demand number
                    // in the second. This is the reverse of the reference lookups.
                    if (Text == "Reference No Help for Purchase Demand")
                    {
                        // Rows are sorted by Date, not by a code, and distinct gives one row per
                        // date and demand number pair.
                        string refno = "select distinct Date,Pur_OrderNo from APOS_DemandOrder where Location=@Location and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(refno, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // The first column, which the other lookups use for the code, holds the
                        // date here, so anything that reads the chosen value from the first cell
                        // gets a date.
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Demand No.";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Return reference lookup for completed returns at the current POS, with the
                    // supplier name joined onto the reference.
                    if (Text == "Reference No Help for Return")
                    {
                        // The reference and supplier are joined as "R1,S", keeping the
                        // Reference_No name, and sorting is by that joined text.
                        string refno = "select distinct Reference_No+','+Supplier_Name as Reference_No,Date from APOS_Return where POS_Code=@POS_Code and RISTATUS='Completed' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(refno, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
            }
            catch (SqlException ex)
            {
                // Database errors, such as a bad column name or a failed connection, are shown to
                // the user. The grid keeps whatever it held before.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                // Any other error, such as a missing third grid column, is handled the same
                // way.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // The connection is closed even after an error. This keeps the shared con from
                // staying open between lookups.
                con.Close();
            }
        }
    }
}
