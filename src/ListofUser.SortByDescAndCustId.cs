/*
 * Reloads the help grid dgvHELP when the user switches it to list by description or by customer
 * ID, choosing the query from the form's caption in Text. Each handler runs a SQL query on the
 * shared connection con and fills a fresh DataTable through the shared adapter field da. It then
 * points the grid's existing columns, by index, at the result's fields and binds the table. State
 * is shared through form fields: da, dt and cmd are replaced whenever a query runs, and pos,
 * session, firm, dbtype and searchcustid supply filter values. Both handlers swallow exceptions
 * and finish by closing con.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Runs when rbtnDesc is checked and when it is unchecked, but only the checked state does
        /// anything. The caption tests are separate ifs, not an else chain, so a caption listed in
        /// two groups runs both queries and the later one stays bound. For example, "Employee Help
        /// for Purchase Entry" is in both the item group and the employee group, so the grid ends
        /// up showing AUTO_Employee rows. A caption that matches no group leaves the grid as it
        /// was.
        /// </summary>
        private void rbtnDesc_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnDesc.Checked == true)
                {
                    // Focus moves to the search box so the user can type a filter straight after
                    // picking this view.
                    this.ActiveControl = txtSearch;
                    // Customer captions that list name and code only. Rows whose Cust_Status is
                    // InActive are dropped; under SQL comparison rules a NULL Cust_Status also
                    // fails the <> test, so those rows are dropped too.
                    if (Text == "Order Booking" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                    {
                        // The search box is emptied before the new list is loaded, so the typed
                        // text does not carry over to it.
                        txtSearch.Text = "";
                        string qry = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Status<>@Cust_Status order by Cust_Name ";
                        da = new SqlDataAdapter(qry, con);
                        // The status is passed as a parameter rather than written into the query
                        // text.
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        // Columns are retargeted by index and must already exist on the grid.
                        // DataPropertyName is set before DataSource, so the new binding maps
                        // column 0 to Cust_Name and column 1 to Cust_Code.
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        dgvHELP.DataSource = dt;
                        // Clears the selection the grid makes on binding, so no row starts
                        // highlighted.
                        dgvHELP.ClearSelection();
                    }
                    // Customer captions that can also show the customer ID. Unlike the groups
                    // around it, this branch does not empty txtSearch, so the typed text stays.
                    if (Text == "POS Billing" || Text == "POS Billing Touch" || Text == "SALE NC Touch" || Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement" || Text == "SR CUST")
                    {
                        // searchcustid is compared as a string. Only the exact text "True" takes
                        // the three-column path; "true" or null falls to the two-column list.
                        if (searchcustid == "True")
                        {
                            // Cust_Identifier is fetched as a third field, but rows are still
                            // ordered by name because this is the description view.
                            string qry = "select Cust_Name,Cust_Code,Cust_Identifier from APOS_Customer where Cust_Status<>@Cust_Status order By Cust_Name";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            // The ID goes in the third column, which must already be defined on
                            // the grid. Indexing a grid with fewer than three columns throws.
                            dgvHELP.Columns[2].HeaderText = "Cust. ID.";
                            dgvHELP.Columns[2].DataPropertyName = "Cust_Identifier";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            // The same customer list as the description-only group, used when the
                            // ID column is not wanted.
                            string qry = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Status<>@Cust_Status order By Cust_Name";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }
                    // Item captions that read the whole item master with no POS or active filter.
                    // distinct collapses rows that repeat the same Description and Item_Code pair.
                    if (Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Item Code Help Combo" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help for From OT Item Code" || Text == "Help for To OT Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Demand" || Text == "Item Help for Purchase Entry" || Text == "Employee Help for Purchase Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Status" || Text == "To Code Help for Stock Status" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" || Text == "ICODE HELP" || Text == "IMCODE HELP" || Text == "Help for Bar Print From Code" || Text == "Help for Bar Print To Code" || Text == "Help on From Item Purchase Entry Code" || Text == "Help on To Item Purchase Entry Code")
                    {
                        txtSearch.Text = "";
                        string qry = "select distinct Description,Item_Code from APOS_Item_Master order by Description";
                        // Fill opens con if it is closed and, in that case, closes it again
                        // afterward.
                        cmd = new SqlCommand(qry, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Item captions limited to the current POS and to items marked Active='Y'.
                    if (Text == "Code" || Text == "Item Code" || Text == "QE Item Code" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "SR Code")
                    {
                        txtSearch.Text = "";
                        string qry = "select distinct Description,Item_Code from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' order by Description";
                        cmd = new SqlCommand(qry, con);
                        // pos ?? "" turns a null POS code into an empty string, so the query then
                        // matches only items whose POS_Code is empty.
                        cmd.Parameters.AddWithValue("@POS_Code", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Category captions, listing every category by its description with no filter.
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code")
                    {
                        txtSearch.Text = "";
                        string qry = "select distinct Item_Description,Item_Code from APOS_Item_Category_Master order by Item_Description";
                        cmd = new SqlCommand(qry, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Settlement modes, listed in full and ordered by description.
                    if (Text == "Help on Settlement Mode")
                    {
                        txtSearch.Text = "";
                        string qry = "select Description,Settlement_Code from APOS_Settlement_Master order by Description ";
                        cmd = new SqlCommand(qry, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Settlement_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Customers are taken from settlement records rather than APOS_Customer, and
                    // distinct lists each name and code pair once, however many settlements it
                    // has. No status filter applies, and this branch does not clear the grid
                    // selection.
                    if (Text == "PARTY LEDGER HELP")
                    {
                        txtSearch.Text = "";
                        string qry = "select distinct Cust_Name,Cust_Code from APOS_AR_CustSettlement order By Cust_Name";
                        da = new SqlDataAdapter(qry, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        dgvHELP.DataSource = dt;
                    }
                    // Units of measure, listed in full and ordered by description.
                    if (Text == "Help on UOM Code")
                    {
                        txtSearch.Text = "";
                        string qry = "select Description,UOM_Code from AUTO_UOM order by Description";
                        cmd = new SqlCommand(qry, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "UOM_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Supplier captions, listing every supplier with no status filter.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Demand" || Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master" || Text == "Help on From Goods Return Supplier Code" || Text == "Help on To Goods Return Supplier Code")
                    {
                        txtSearch.Text = "";
                        string qry = "select Supplier_Name,Supplier_Code from APOS_Supplier_Master order by Supplier_Name ";
                        cmd = new SqlCommand(qry, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Supplier_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Supplier_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Help for Reference No")
                    {
                        txtSearch.Text = "";
                        // Day book references for the current POS, the day book type in dbtype,
                        // the session and the firm. Both spellings, Cancelled and Canceled, are
                        // excluded.
                        string qry = "select Date,Reference_No from APOS_DayBook_Management where POS_Code=@POS_Code and DayBook_Type=@DayBook_Type and Status<>'Cancelled' and Status<>'Canceled' and Session=@Session and Firm=@Firm order by DayBook_Type";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", dbtype);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Column 0 shows the date here, so in this view the first column is not a
                        // description.
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Employee captions. "Employee Help for Purchase Entry" also matches the item
                    // group, and because this branch runs later, its table is the one left bound.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Demand" || Text == "Employee Help for Purchase Entry" || Text == "Received Help for Transfer Internal" || Text == "Employee Id help for EmpAtt" || Text == "Employee Id help for From EmpSalary" || Text == "Employee Id help for To EmpSalary" || Text == "Employee Id help for From EmpAtt" || Text == "Employee Id help for To EmpAtt")
                    {
                        txtSearch.Text = "";
                        string qry = "select Employee_Name,Employee_Id from AUTO_Employee order by Employee_Name";
                        cmd = new SqlCommand(qry, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Id";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        txtSearch.Text = "";
                        // The reference column joins three fields with commas: R12, BOX and Urgent
                        // give "R12,BOX,Urgent". Under SQL Server's default null handling, a NULL
                        // in any part makes the whole value NULL. Only Completed issues for the
                        // current location, session and firm are listed.
                        string qry = "select distinct Date,Reference_No+','+Turn_UOM+','+Remark as Reference_No from APOS_Transfer_Issue where Location=@Location and TISTATUS='Completed' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        txtSearch.Text = "";
                        // Only Completed receipts for the current location, session and firm are
                        // listed.
                        string qry = "select distinct Date,Reference_No from APOS_Transfer_Receipt where Location=@Location and TRSTATUS='Completed' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        txtSearch.Text = "";
                        // Internal transfers are matched on From_Location with no status filter,
                        // so every status is listed.
                        string qry = "select distinct Date,Reference_No from APOS_Transfer_Internal where From_Location=@From_Location and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@From_Location", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report")
                    {
                        txtSearch.Text = "";
                        // The first column joins entry number and supplier name: PE5 and supplier
                        // S1 give "PE5,S1". Entries whose PESTATUS is Cancelled are excluded
                        // through the parameter.
                        string qry = "select distinct Pur_EntryNo+','+Supplier_Name as Pur_EntryNo,Reference_No from APOS_PurchaseEntry where Location=@Location and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm order by Pur_EntryNo";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Wastage")
                    {
                        txtSearch.Text = "";
                        string qry = "select distinct Date,Reference_No from APOS_Wastage where POS_Code=@POS_Code and WSTATUS='Completed' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        txtSearch.Text = "";
                        // Purchase orders for the location, session and firm, with no status
                        // filter.
                        string qry = "select distinct Pur_OrderNo,Reference_No from APOS_PurchaseOrder where Location=@Location and Session=@Session and Firm=@Firm order by Pur_OrderNo";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Purchase OrderNo.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Purchase Demand")
                    {
                        txtSearch.Text = "";
                        string qry = "select distinct Pur_OrderNo,Date from APOS_DemandOrder where Location=@Location and Session=@Session and Firm=@Firm order by Pur_OrderNo";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // The demand number is in column 0 and the date in column 1, the reverse
                        // of the other reference lists.
                        dgvHELP.Columns[0].HeaderText = "Demand No.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    if (Text == "Reference No Help for Return")
                    {
                        txtSearch.Text = "";
                        // The reference is joined with the supplier name, as in the purchase entry
                        // list, and only Completed returns are listed.
                        string qry = "select distinct Date,Reference_No+','+Supplier_Name as Reference_No from APOS_Return where POS_Code=@POS_Code and RISTATUS='Completed' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
            }
            catch (SqlException ex)
            {
                // The text from ToString is discarded, so a failed query shows no message. Fill
                // runs before any column is changed, so a failure there leaves the grid with its
                // previous columns and data.
                ex.ToString();
            }
            catch (Exception ex)
            {
                // Any other error is swallowed the same way. A SqlException never reaches here
                // because the catch above takes it first.
                ex.ToString();
            }
            finally
            {
                // Runs on both success and failure, so con ends up closed even if it was open when
                // the handler started. Closing a connection that is already closed does nothing.
                con.Close();
            }
        }
        /// <summary>
        /// Lists customers with the ID first, ordered by Cust_Identifier, for the captions that can
        /// show an ID. Like the three-column description view, it needs at least three columns
        /// defined on the grid.
        /// </summary>
        private void rbtnCustId_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Focus moves to txtSearch before the Checked test, so it also moves when this
                // button is being unchecked.
                this.ActiveControl = txtSearch;
                if (rbtnCustId.Checked == true)
                {
                    // Any other caption does nothing here and leaves the grid as the previous view
                    // bound it.
                    if (Text == "POS Billing" || Text == "POS Billing Touch" || Text == "SALE NC Touch" || Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement" || Text == "SR CUST")
                    {
                        string qry = "select Cust_Identifier,Cust_Code,Cust_Name from APOS_Customer where Cust_Status<>@Cust_Status order By Cust_Identifier";
                        da = new SqlDataAdapter(qry, con);
                        // As in the description view, InActive customers and those with a NULL
                        // status are left out.
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        // Column 0 is renamed to "Cust_ID". The code and description views address
                        // their ID column by index, so this name does not affect those views.
                        dgvHELP.Columns[0].Name = "Cust_ID";
                        // Columns are bound in ID, code, name order. When searchcustid is "True",
                        // switching back to the description view rebinds columns 0 to 2 by index,
                        // which restores name, code and ID.
                        dgvHELP.Columns[0].HeaderText = "Cust. ID.";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Identifier";
                        dgvHELP.Columns[1].Name = "Code";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].Name = "Description";
                        dgvHELP.Columns[2].HeaderText = "Description";
                        dgvHELP.Columns[2].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
            }
            catch (SqlException ex)
            {
                // As in the description handler, the error text is discarded and the grid keeps
                // its previous binding if Fill fails.
                ex.ToString();
            }
            catch (Exception ex)
            {
                // Any non-SQL error is swallowed the same way.
                ex.ToString();
            }
            finally
            {
                // con is closed whether or not the query succeeded.
                con.Close();
            }
        }
    }
}
