/*
 * Fills a lookup grid when the form loads, picking the data from the form's caption and the column
 * order from a stored search setting. Two settings are read first: whether customer lookups may
 * show an identifier column, and whether search starts by description or by code. The caption,
 * copied from set, is then matched against fixed title lists. Each matching block writes a row
 * count into txtCountRecord and binds a query result to dgvHELP. Description mode puts the name,
 * date or document number in column 0, while code mode puts the code or reference number there.
 * The shared fields con, cmd, da, ds and dt are reused by every step, and con is opened only
 * around each scalar count and is closed again in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
          /// <summary>
          /// Load handler that chooses and fills the lookup. It catches every exception itself, so
          /// a failed query shows a message box and the form still opens, keeping whatever labels,
          /// counts and bindings were set before the failure.
          /// </summary>
          private void ListofUser_Load(object sender, EventArgs e)
        {
            // Every later branch compares Text, so the caption taken from set decides which lookup
            // this form becomes. Matching is exact and case-sensitive. A caption that matches no
            // title list leaves the grid unbound by this method and leaves the count box
            // untouched.
            this.Text = set;
            // Focus starts in the search box. Most blocks assign it again after their own queries,
            // which has the same effect.
            ActiveControl = txtSearch;         
            try
            {
                // The identifier radio button starts hidden. Only the customer blocks that find
                // the identifier setting switched on make it visible, so an exception before that
                // point leaves it hidden.
                rbtnCustId.Visible = false;
                
                // First settings read: the Active value of the attribute row for identifier-wise
                // customer search. Its text goes into searchcustid, and only the two customer
                // blocks that can add the Cust. ID. column check it.
                string sqlCustomerSearch = "select Active from APOS_Attributes where Attributes='Search Cust. Identifier Wise'";
                da = new SqlDataAdapter(sqlCustomerSearch, con);
                // A new DataSet for each query keeps Tables[0] pointing at this query's rows.
                // Filling the previous set again would add to or merge into its existing table
                // instead.
                ds = new DataSet();
                // Naming the filled table lets the next lines reach it either as Tables[0] or by
                // this name; both refer to the same table.
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first matching row is read. The customer blocks later compare this
                    // text with exactly "True", so any other text switches the identifier column
                    // off.
                    searchcustid = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    // A missing attribute row is treated the same as a switched-off setting.
                    searchcustid = "False";
                }

                // Second settings read: the search preference. No filter picks among rows, so only
                // the first row's User_Help value matters.
                string sqlUseeHelp = "select User_Help from APOS_UserHelp ";
                da = new SqlDataAdapter(sqlUseeHelp, con);
                ds = new DataSet();
                // With no table name given, the adapter uses its default table name, so the result
                // is read by index below.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    usersrch = ds.Tables[0].Rows[0]["User_Help"].ToString();
                }
                else
                {
                    // An empty settings table falls back to code search, the same as any value
                    // other than "Description".
                    usersrch = "Code";
                }

                // Only the exact text "Description" checks the description button. Any other value
                // leaves rbtnDesc in the state the form already gave it. The mode test below reads
                // the button, not usersrch.
                if (usersrch == "Description")
                {
                    rbtnDesc.Checked = true;
                }

                // Description mode. The blocks below are separate if statements, not else-if, so a
                // caption found in two title lists runs both, and the later count and binding win.
                // For example, "Employee Help for Purchase Entry" is in both the item list and the
                // employee list, so it ends up showing employees.
                if (rbtnDesc.Checked == true)
                {
                    this.ActiveControl = txtSearch;
                    // Customer lookups that never show the identifier column. In this mode the
                    // bill-modify and bill-operation captions share the block; code mode gives
                    // them a block of their own.
                    if (Text == "Order Booking" || Text == "Customer Code for Bill Modify"
                      || Text == "Customer Code for Bill Operation" || Text == "Customer Code for Bill Cancellation"
                      || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help"
                      || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC"
                      || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                    {
                        this.ActiveControl = txtSearch;

                        // The count skips customers whose status is "InActive". Rows with a NULL
                        // Cust_Status drop out too, because a comparison with NULL is never true
                        // in SQL.
                        String sql9 = "select count(*) from APOS_Customer where Cust_Status<>@Cust_Status";
                        cmd = new SqlCommand(sql9, con);
                        cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                        // Only ExecuteScalar needs an explicit Open. Closing right after leaves
                        // con closed again, and the Fill calls that follow open and close a closed
                        // connection themselves.
                        con.Open();
                        // SQL Server returns count(*) as an int, so the direct cast holds. The
                        // query always yields one row, so an empty table gives 0 rather than null.
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        String sql8 = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status<>@Cust_Status order by Cust_Code";
                        da = new SqlDataAdapter(sql8, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        // Each fill gets a new DataTable. Fill appends to an existing table, so
                        // reusing the old one would mix in rows from an earlier query.
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;

                        // This second query and its mapping decide what the grid finally shows:
                        // customer names in column 0, sorted by name, with codes in column 1.
                        string sql88 = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Status<>@Cust_Status order by Cust_Name ";
                        da = new SqlDataAdapter(sql88, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        // Headers are rewritten together with DataPropertyName so each caption
                        // matches the field the column now shows.
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        dgvHELP.DataSource = dt;
                    }
                    // Customer lookups where searchcustid decides whether a third identifier
                    // column is added. Code mode repeats the same caption list.
                    if (Text == "POS Billing" || Text == "POS Billing Touch"
                        || Text == "SALE NC Touch" || Text == "Customer Profile"
                        || Text == "Customer Code Help for AR Settlement" || Text == "SR CUST")
                    {
                        // The test is case-sensitive. For example, an Active value of "True" adds
                        // the column and shows the radio button, while "true" or "1" takes the
                        // else branch.
                        if (searchcustid == "True")
                        {
                            // Adds a third grid column, named Cust_ID, while the form loads. The
                            // lines below reach it by that name rather than by index.
                            dgvHELP.Columns.Add("Cust_ID", "Cust. ID.");
                            // Showing the button lets the user search by identifier. It only
                            // appears when the extra column exists.
                            rbtnCustId.Visible = true;
                            this.ActiveControl = txtSearch;
                            String sql9 = "select count(*) from APOS_Customer where Cust_Status<>@Cust_Status";
                            cmd = new SqlCommand(sql9, con);
                            cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                            con.Open();
                            int a = (int)cmd.ExecuteScalar();
                            con.Close();
                            txtCountRecord.Text = a.ToString();

                            txtSearch.Text.Trim();                            
                            // Cust_Identifier is fetched as a third field for the added column.
                            // The list is sorted by name, like the other description-mode customer
                            // lists.
                            String sql = "select Cust_Name,Cust_Code,Cust_Identifier from APOS_Customer where Cust_Status<>@Cust_Status order By Cust_Name";
                            da = new SqlDataAdapter(sql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            // Setting DataPropertyName ties the added column to Cust_Identifier
                            // before the table is bound. If the grid auto-generates columns, this
                            // mapping keeps it from adding a duplicate column for that field.
                            dgvHELP.Columns["Cust_ID"].HeaderText = "Cust. ID.";
                            dgvHELP.Columns["Cust_ID"].DataPropertyName = "Cust_Identifier";
                            dgvHELP.DataSource = dt;
                        }
                        else
                        {
                            // Without the identifier setting, the same count and name-first list
                            // are loaded and only the two existing columns are bound.
                            this.ActiveControl = txtSearch;
                            String sql9 = "select count(*) from APOS_Customer where Cust_Status<>@Cust_Status";
                            cmd = new SqlCommand(sql9, con);
                            cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                            con.Open();
                            int a = (int)cmd.ExecuteScalar();
                            con.Close();
                            txtCountRecord.Text = a.ToString();

                            txtSearch.Text.Trim();
                            String sql = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Status<>@Cust_Status order By Cust_Name";
                            da = new SqlDataAdapter(sql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            dgvHELP.DataSource = dt;
                        }
                    }
                    // Item lookups over the whole item master, with no location or active filter
                    // on either the count or the list. The "From/To Code Help for Stock Status"
                    // captions appear only here, so in code mode they get no data from this
                    // method.
                    if (Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" ||
                        Text == "Help on To Item Supplier Wise Code"
                        || Text == "Item Code Help Combo" || Text == "Help for Change Item Code"
                        || Text == "Help for From Item" || Text == "Help for To Item"
                        || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry"
                        || Text == "Help for Wastage" || Text == "Help for Return"
                        || Text == "Help for From Item Code" || Text == "Help for To Item Code"
                        || Text == "Help for From OT Item Code" || Text == "Help for To OT Item Code"
                        || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code"
                        || Text == "Help RI From Item Code" || Text == "Help RI To Item Code"
                        || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal"
                        || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue"
                        || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Demand"
                        || Text == "Item Help for Purchase Entry" || Text == "Employee Help for Purchase Entry"
                        || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status"
                        || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand"
                        || Text == "From Code Help for Stock Status" || Text == "To Code Help for Stock Status"
                        || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register"
                        || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity"
                        || Text == "ICODE HELP" || Text == "IMCODE HELP" || Text == "Help for Bar Print From Code"
                        || Text == "Help for Bar Print To Code" || Text == "Help on From Item Purchase Entry Code"
                        || Text == "Help on To Item Purchase Entry Code")
                    {
                        this.ActiveControl = txtSearch;
                        // This count and the list below read the same unfiltered table, but the
                        // count includes every row, while the list removes repeated pairs.
                        String sql = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // distinct only drops rows where both description and code repeat. Two
                        // items with the same description but different codes each still get their
                        // own row.
                        String sql1 = "select distinct Description,Item_Code from APOS_Item_Master order by Description";
                        cmd = new SqlCommand(sql1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                    }
                    // Party ledger lookup. The customers come from settlement rows rather than the
                    // customer table, so only customers with settlement entries appear.
                    if (Text == "PARTY LEDGER HELP")
                    {
                        this.ActiveControl = txtSearch;
                        // This count is of distinct codes, while the list below is distinct on
                        // name and code together. A code stored under two different names
                        // therefore counts once but shows twice.
                        String sql3 = "select count(Distinct Cust_Code ) as CC from APOS_AR_CustSettlement";
                        cmd = new SqlCommand(sql3, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // No status filter applies here, so customers flagged InActive still
                        // appear if they have settlement rows.
                        String sql6 = "select distinct Cust_Name,Cust_Code from APOS_AR_CustSettlement order By Cust_Name";
                        da = new SqlDataAdapter(sql6, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        dgvHELP.DataSource = dt;
                    }
                    // Item lookups for the current point of sale. Only active items at location
                    // pos are listed.
                    if (Text == "Code" || Text == "Item Code" || Text == "QE Item Code"
                        || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund"
                        || Text == "SR Code")
                    {
                        this.ActiveControl = txtSearch;
                        // The count covers the whole item master, while the list is limited to one
                        // POS_Code and Active='Y'. The count box can therefore be larger than the
                        // number of grid rows.
                        String sql = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // Active must equal exactly 'Y'. Items with any other value, or NULL, are
                        // left out of the list.
                        String sql1 = "select distinct Description,Item_Code from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' " +
                            "order by Description";
                        cmd = new SqlCommand(sql1, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                    }
                    // Category lookups. In this mode all three captions share one block; code mode
                    // handles each caption in its own identical block.
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // Category master rows are listed as they are, with no distinct and no
                        // active filter, so the count above matches the number of grid rows.
                        String sql1 = "select Item_Description,Item_Code from APOS_Item_Category_Master order by Item_Description";
                        cmd = new SqlCommand(sql1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                    }
                    // Settlement mode lookup. Like most blocks from here on, it clears the grid's
                    // selection after binding.
                    if (Text == "Help on Settlement Mode")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Settlement_Master";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        String sql1 = "select Description,Settlement_Code from APOS_Settlement_Master order by Description ";
                        cmd = new SqlCommand(sql1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Settlement_Code";
                        dgvHELP.DataSource = dt;
                        // Clearing the selection leaves no row highlighted after binding. The
                        // customer, item and party-ledger blocks above skip this step and keep
                        // whatever selection the grid applies on its own.
                        dgvHELP.ClearSelection();
                    }
                    // Unit-of-measure lookup from AUTO_UOM, sorted by description in this mode and
                    // by code in code mode.
                    if (Text == "Help on UOM Code")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from AUTO_UOM";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        String sql1 = "select Description,UOM_Code from AUTO_UOM order by Description";
                        cmd = new SqlCommand(sql1, con);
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
                    // Supplier lookups. This caption list is shorter than the code-mode one, which
                    // also covers the CheckList and Supplier Wise Code captions.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" ||
                        Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" ||
                        Text == "Supplier Help for Purchase Demand" ||
                        Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master"
                        || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code" ||
                        Text == "Help on From Goods Return Supplier Code" || Text == "Help on To Goods Return Supplier Code")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Supplier_Master";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // Every supplier row is listed, with no status filter. The Supplier_Name
                        // field fills the column headed Description.
                        String sql1 = "select Supplier_Name,Supplier_Code from APOS_Supplier_Master order by Supplier_Name ";
                        cmd = new SqlCommand(sql1, con);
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
                    // Day-book reference lookup. It relabels both radio buttons and limits rows to
                    // the current point of sale, day-book type, session and firm.
                    if (Text == "Help for Reference No")
                    {
                        // These labels replace the radio button captions for this form only. In
                        // description mode the Date button sits over column 0, which this block
                        // fills with dates.
                        rbtnCode.Text = "Reference No.";
                        rbtnDesc.Text = "Date";
                        // Both spellings, 'Cancelled' and 'Canceled', are excluded. Rows with a
                        // NULL Status are excluded too, since the not-equal test with NULL is
                        // never true.
                        String sql = "select count(*) from APOS_DayBook_Management where POS_Code=@POS_Code and DayBook_Type=@DayBook_Type "+
                            "and Status<>'Cancelled' and Status<>'Canceled' and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@DayBook_Type", dbtype);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // The list uses the same filters as the count and sorts by Date, so every
                        // counted row appears once in date order.
                        String sql1 = "select Date,Reference_No from APOS_DayBook_Management where POS_Code=@POS_Code and DayBook_Type=@DayBook_Type "+
                            "and Status<>'Cancelled' and Status<>'Canceled' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sql1, con);
                            // The adapter's SelectCommand needs its own parameters. Each name must
                            // match a placeholder in sql1, or the query fails and the catch below
                            // shows the error.
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", dbtype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Date takes column 0 in this mode. The code-mode block puts Reference_No
                        // there instead.
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                        // Focus is set only at the end of this block, after the grid is bound.
                        this.ActiveControl = txtSearch;
                    }
                    // Employee lookups. In this mode every employee is listed whatever their
                    // Status, while code mode lists only employees with Status='Active'.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" ||
                        Text == "Employee Help for Purchase Demand" ||
                        Text == "Employee Help for Purchase Entry" || Text == "Received Help for Transfer Internal"
                        || Text == "Employee Id help for EmpAtt" || Text == "Employee Id help for From EmpSalary"
                        || Text == "Employee Id help for To EmpSalary" || Text == "Employee Id help for From EmpAtt"
                        || Text == "Employee Id help for To EmpAtt")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from AUTO_Employee";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // Employees are sorted by name. Employee_Name fills the column headed
                        // Description and Employee_Id the one headed Code.
                        String sql1 = "select Employee_Name,Employee_Id from AUTO_Employee order by Employee_Name";
                        cmd = new SqlCommand(sql1, con);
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
                    // Transfer issue reference lookup, limited to completed issues at location pos
                    // in the current session and firm.
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        this.ActiveControl = txtSearch;
                        // TISTATUS must equal 'Completed' exactly. Issues in any other state, or
                        // with a NULL status, are neither counted nor listed.
                        String sql = "select count(*) from APOS_Transfer_Issue where Location=@Location and TISTATUS='Completed' " +
                            "and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";

                        // The reference column is built from three fields. For example,
                        // Reference_No R1, Turn_UOM KG and Remark ok give "R1,KG,ok". Under SQL
                        // Server's default null handling, one NULL part makes the whole value
                        // NULL.
                        String sql1 = "select distinct Date,Reference_No+','+Turn_UOM+','+Remark as Reference_No from APOS_Transfer_Issue where Location=@Location " +
                            "and TISTATUS='Completed' and Session=@Session and Firm=@Firm order by Date";

                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        // The combined text fills the column headed Reference No., so anything
                        // reading the selected cell gets all three comma-separated parts.
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Transfer receipt reference lookup. Unlike the issue lookup, it shows the
                    // plain Reference_No with no extra fields joined on.
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Transfer_Receipt where Location=@Location and TRSTATUS='Completed' " +
                            "and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // distinct is on date and reference together. Several receipt rows that
                        // share both values show once in the grid but each add to the count.
                        String sql1 = "select distinct Date,Reference_No from APOS_Transfer_Receipt where Location=@Location " +
                            "and TRSTATUS='Completed' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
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
                    // Internal transfer lookup. It filters on From_Location instead of Location
                    // and has no status filter, so transfers in every state are counted and
                    // listed.
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        this.ActiveControl = txtSearch;
                        // pos is passed as @From_Location, so only transfers that leave this point
                        // of sale are included.
                        String sql = "select count(*) from APOS_Transfer_Internal where From_Location=@From_Location "+
                            "and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@From_Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        String sql1 = "select distinct Date,Reference_No from APOS_Transfer_Internal where From_Location=@From_Location " +
                            "and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@From_Location", pos);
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
                    // Purchase entry reference lookup. Both captions share it, and cancelled
                    // entries are filtered out through a parameter.
                    if (Text == "Reference No Help for Purchase Entry" || Text== "Reference No Help for Purchase Entry Report")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_PurchaseEntry where Location=@Location and PESTATUS<>@PESTATUS"+
                            " and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        // Only the spelling "Cancelled" is excluded here, unlike the day-book
                        // lookup, which also drops "Canceled".
                        cmd.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Pur. Entry No";
                        // The entry number and supplier name are joined with a comma under the
                        // alias Pur_EntryNo. The sort uses this combined text, which starts with
                        // the entry number.
                        String sql1 = "select distinct Pur_EntryNo+','+Supplier_Name as Pur_EntryNo,Reference_No from APOS_PurchaseEntry where" +
                            " Location=@Location and PESTATUS<>@PESTATUS"+
                            " and Session=@Session and Firm=@Firm order by Pur_EntryNo";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // The combined entry/supplier text fills column 0, and Reference_No goes
                        // to column 1.
                        dgvHELP.Columns[0].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Wastage reference lookup for the current point of sale, limited to rows
                    // whose WSTATUS is exactly 'Completed'.
                    if (Text == "Reference No Help for Wastage")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Wastage where POS_Code=@POS_Code and WSTATUS='Completed'" +
                            " and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // The list is sorted by date. Its distinct pairs can be fewer than the
                        // rows counted above.
                        String sql1 = "select distinct Date,Reference_No from APOS_Wastage where POS_Code=@POS_Code and WSTATUS='Completed'" +
                            " and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sql1, con);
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
                    // Purchase order reference lookup. Both captions share this block, and there
                    // is no status filter on the count or the list.
                    if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_PurchaseOrder where Location=@Location "+
                            "and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No.";
                        rbtnDesc.Text = "Pur. OrderNo";
                        // Order numbers are sorted as text, so "PO10" comes before "PO9" unless
                        // the numbers are padded to the same length.
                        String sql1 = "select distinct Pur_OrderNo,Reference_No from APOS_PurchaseOrder where Location=@Location " +
                            "and Session=@Session and Firm=@Firm order by Pur_OrderNo";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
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
                    // Purchase demand lookup. The rows come from APOS_DemandOrder, whose demand
                    // number is stored in Pur_OrderNo.
                    if (Text == "Reference No Help for Purchase Demand")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_DemandOrder where Location=@Location " +
                            "and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // Here the code button gets the Date label and the description button gets
                        // Demand No., unlike the other reference blocks, where rbtnCode carries
                        // the reference label.
                        rbtnCode.Text = "Date";
                        rbtnDesc.Text = "Demand No.";
                        String sql1 = "select distinct Pur_OrderNo,Date from APOS_DemandOrder where Location=@Location " +
                            "and Session=@Session and Firm=@Firm order by Pur_OrderNo";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // The demand number is shown in column 0 and the date in column 1, sorted
                        // by demand number.
                        dgvHELP.Columns[0].HeaderText = "Demand No.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Return reference lookup for the current point of sale, limited to returns
                    // whose RISTATUS is exactly 'Completed'.
                    if (Text == "Reference No Help for Return")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Return where POS_Code=@POS_Code and RISTATUS='Completed' " +
                            "and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // Reference_No and Supplier_Name are joined, so "R5" with supplier "Acme"
                        // shows as "R5,Acme". A NULL in either part yields NULL under SQL Server's
                        // default setting.
                        String sql1 = "select distinct Date,Reference_No+','+Supplier_Name as Reference_No from APOS_Return where "+
                            "POS_Code=@POS_Code and RISTATUS='Completed' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sql1, con);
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
                }
                else
                {
                    // Code mode. Column 0 holds the code or reference number. Many blocks set only
                    // DataPropertyName and keep the headers the grid already has, while the
                    // reference blocks rewrite both headers.
                    if (Text == "Order Booking" || Text == "Customer Code for Bill Cancellation"
                        || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help"
                        || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC"
                        || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT"
                        || Text == "Cust Code Help For TCUSTAMT")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Customer where Cust_Status<>@Cust_Status";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // Customers are sorted by code with the code in column 0. The headers are
                        // left as they are.
                        String sql1 = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status<>@Cust_Status order by Cust_Code";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Customer lookups that may add the identifier column, covering the same
                    // captions as the description-mode block and using the same case-sensitive
                    // "True" test.
                    if (Text == "Customer Profile" || Text == "POS Billing" || Text == "POS Billing Touch"
                        || Text == "SALE NC Touch" || Text == "Customer Code Help for AR Settlement"
                        || Text == "SR CUST")
                    {
                        if (searchcustid == "True")
                        {
                            // Adds the Cust_ID column here as well. Only one of the two customer
                            // identifier blocks can run per load, because they sit in opposite
                            // branches of the mode test.
                            dgvHELP.Columns.Add("Cust_ID", "Cust. ID.");
                            rbtnCustId.Visible = true;
                            this.ActiveControl = txtSearch;
                            String sql = "select count(*) from APOS_Customer where Cust_Status<>@Cust_Status";
                            cmd = new SqlCommand(sql, con);
                            cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                            con.Open();
                            int a = (int)cmd.ExecuteScalar();
                            con.Close();
                            txtCountRecord.Text = a.ToString();

                            txtSearch.Text.Trim();
                            // Three fields, sorted by code. Cust_Identifier is mapped to the third
                            // grid column below.
                            String sql1 = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer where Cust_Status<>@Cust_Status order by Cust_Code";
                            da = new SqlDataAdapter(sql1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                            // Index 2 is where the Add above puts Cust_ID when the grid starts
                            // with two columns. The description-mode block reaches the same column
                            // by name instead.
                            dgvHELP.Columns[2].DataPropertyName = "Cust_Identifier";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            this.ActiveControl = txtSearch;
                            String sql = "select count(*) from APOS_Customer where Cust_Status<>@Cust_Status";
                            cmd = new SqlCommand(sql, con);
                            cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                            con.Open();
                            int a = (int)cmd.ExecuteScalar();
                            con.Close();
                            txtCountRecord.Text = a.ToString();

                            txtSearch.Text.Trim();
                            String sql1 = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status<>@Cust_Status order by Cust_Code";
                            da = new SqlDataAdapter(sql1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }
                    // Code-mode customer lookup for the bill-modify and bill-operation captions,
                    // with the same count and query as the block at the start of this branch.
                    if (Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Customer where Cust_Status<>@Cust_Status";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        String sql1 = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Status<>@Cust_Status order by Cust_Code";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Item lookups listing only active items, sorted by code. Several captions
                    // here, such as the Sale/Purchase, CheckList, Item Wise Ledger and Stock
                    // Status on Date ones, appear in no description-mode list, so description
                    // search gets no data for them.
                    if (Text == "Help for Change Item Code" || Text == "Help for Physical Stock" ||
                        Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" ||
                        Text == "Help for Return"
                        || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register"
                        || Text == "From Item Code Help For Sale/Purchase" || Text == "To Item Code Help For Sale/Purchase"
                        || Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList"
                        || Text == "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger"
                        || Text == "From Code Help for Stock Status on Date" || Text == "To Code Help for Stock Status on Date"
                        || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" ||
                        Text == "ICODE HELP" || Text == "IMCODE HELP")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // The count above includes inactive items, while this list keeps only
                        // Active='Y'. The count box can therefore be larger than the number of
                        // grid rows.
                        String sql1 = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' order by Item_Code ";
                        cmd = new SqlCommand(sql1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // A second caption list that runs the same active-item query. The captions
                    // differ from those in the block above, so at most one of the two item blocks
                    // matches a given title.
                    if (Text == "Help for From Item Code" || Text == "Help for To Item Code" ||
                        Text == "Help for From OT Item Code" || Text == "Help for To OT Item Code"
                        || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code"
                        || Text == "Help RI From Item Code" || Text == "Help RI To Item Code"
                        || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal"
                        || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand"
                        || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        String sql1 = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' order by Item_Code";
                        cmd = new SqlCommand(sql1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Party ledger in code mode. It puts the code first but still sorts by
                    // Cust_Name, and it does not clear the selection afterwards.
                    if (Text == "PARTY LEDGER HELP")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(Distinct Cust_Code ) as CC from APOS_AR_CustSettlement";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // distinct pairs come from settlement rows, so a customer with many
                        // settlements shows once per distinct code and name pair.
                        String sql1 = "select distinct Cust_Code,Cust_Name from APOS_AR_CustSettlement order By Cust_Name";
                        da = new SqlDataAdapter(sql1, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                    }
                    // A third caption list that runs the active-item query. Some captions, such as
                    // the transfer issue and receipt items, are here in code mode but share the
                    // unfiltered item list in description mode.
                    if (Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" ||
                        Text == "Help on To Item Supplier Wise Code"
                        || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue"
                        || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Demand"
                        || Text == "Item Help for Purchase Entry" || Text == "From Item Help for Stock Status"
                        || Text == "To Item Help for Stock Status"
                        || Text == "Help for Bar Print From Code" || Text == "Help for Bar Print To Code"
                        || Text == "Help on From Item Purchase Entry Code" || Text == "Help on To Item Purchase Entry Code")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        String sql1 = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' order by Item_Code";
                        cmd = new SqlCommand(sql1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Combo item help gets its own block with the same active-item query as the
                    // three blocks above.
                    if (Text == "Item Code Help Combo")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        String sql1 = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' order by Item_Code";
                        cmd = new SqlCommand(sql1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Item lookups limited to one point of sale. Both Active='Y' and POS_Code=pos
                    // must hold for an item to be listed.
                    if (Text == "Item Code for Bill Modify" || Text == "Code" || Text == "Item Code" ||
                        Text == "QE Item Code"
                        || Text == "Item Code for Bill Refund" || Text == "SR Code")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Item_Master";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // pos is compared with POS_Code, so items at other locations are left out
                        // even when they are active.
                        String sql1 = "select distinct Item_Code,Description from APOS_Item_Master where Active='Y' and POS_Code=@POS_Code order by Item_Code";
                        cmd = new SqlCommand(sql1, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Category lookup for the "Category" caption. The next two blocks run the same
                    // count and list for their own captions.
                    if (Text == "Category")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        String sql1 = "select Item_Code,Item_Description from APOS_Item_Category_Master order by Item_Code";
                        cmd = new SqlCommand(sql1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Same category count and query, this time for the "Help on Category Code"
                    // caption.
                    if (Text == "Help on Category Code")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        String sql1 = "select Item_Code,Item_Description from APOS_Item_Category_Master order by Item_Code";
                        cmd = new SqlCommand(sql1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Same category count and query, for the "Help for Category Code" caption.
                    if (Text == "Help for Category Code")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Item_Category_Master";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        String sql1 = "select Item_Code,Item_Description from APOS_Item_Category_Master order by Item_Code";
                        cmd = new SqlCommand(sql1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Supplier lookups. Besides the description-mode captions, this list also
                    // covers the CheckList and Supplier Wise Code captions.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" ||
                        Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" ||
                        Text == "Supplier Help for Purchase Demand"
                        || Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master"
                        || Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList"
                        || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code"
                        || Text == "Help on From Supplier Wise Code" || Text == "Help on To Supplier Wise Code" ||
                        Text == "Help on From Goods Return Supplier Code" || Text == "Help on To Goods Return Supplier Code")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Supplier_Master";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // Suppliers are sorted by code, with no status filter, so every supplier
                        // row appears.
                        String sql1 = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master order by Supplier_Code";
                        cmd = new SqlCommand(sql1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Supplier_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Supplier_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Settlement modes in code order.
                    if (Text == "Help on Settlement Mode")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Settlement_Master";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // Settlement_Code goes to column 0. The headers keep whatever text the
                        // grid already has.
                        String sql1 = "select Settlement_Code,Description from APOS_Settlement_Master order by Settlement_Code";
                        cmd = new SqlCommand(sql1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Settlement_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Units of measure in code order, from the same AUTO_UOM table the
                    // description-mode block reads.
                    if (Text == "Help on UOM Code")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from AUTO_UOM";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // The list is not distinct, so it has the same number of rows as the count
                        // above.
                        String sql1 = "select UOM_Code,Description from AUTO_UOM order by UOM_Code";
                        cmd = new SqlCommand(sql1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "UOM_Code";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Day-book reference lookup in code mode. It uses the same filters as in
                    // description mode, but puts the reference first.
                    if (Text == "Help for Reference No")
                    {
                        rbtnCode.Text = "Reference No.";
                        rbtnDesc.Text = "Date";
                        String sql = "select count(*) from APOS_DayBook_Management where POS_Code=@POS_Code and DayBook_Type=@DayBook_Type"+
                            " and Status<>'Cancelled' and Status<>'Canceled' and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@DayBook_Type", dbtype);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();

                        // This query has no ORDER BY, so the order of its rows is whatever the
                        // server returns. It is not guaranteed to follow date or reference number.
                        String sql1 = "select Reference_No,Date from APOS_DayBook_Management where POS_Code=@POS_Code and DayBook_Type=@DayBook_Type"+
                            " and Status<>'Cancelled' and Status<>'Canceled' and Session=@Session and Firm=@Firm";
                         da = new SqlDataAdapter(sql1, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                            da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", dbtype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Headers are rewritten to match the swapped columns, because the
                        // description-mode block puts Date first.
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                        this.ActiveControl = txtSearch;
                    }
                    // Employee lookups in code mode. The same captions as in description mode, but
                    // only active employees are listed.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" ||
                        Text == "Employee Help for Purchase Demand" || Text == "Employee Help for Purchase Entry"
                        || Text == "Received Help for Transfer Internal"
                        || Text == "Employee Id help for EmpAtt" || Text == "Employee Id help for From EmpSalary"
                        || Text == "Employee Id help for To EmpSalary" || Text == "Employee Id help for From EmpAtt"
                        || Text == "Employee Id help for To EmpAtt")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from AUTO_Employee";
                        cmd = new SqlCommand(sql, con);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // Status must equal 'Active' exactly. The count above counts every
                        // employee, so it can be larger than the number of grid rows.
                        String sql1 = "select Employee_Id,Employee_Name from AUTO_Employee where Status='Active' order by Employee_Id";
                        cmd = new SqlCommand(sql1, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Id";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Transfer issue reference lookup in code mode, with the combined reference in
                    // column 0.
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Transfer_Issue where Location=@Location and TISTATUS='Completed'" +
                            " and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // The same three-part reference as in description mode, such as
                        // "R1,KG,ok", but with no ORDER BY, so row order is not fixed.
                        String sql1 = "select distinct Reference_No+','+Turn_UOM+','+Remark as Reference_No,Date from APOS_Transfer_Issue where Location=@Location" +
                            " and TISTATUS='Completed' and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Transfer receipts in code mode. Both the count and the list below are scoped
                    // by location, session and firm, and both apply the TRSTATUS='Completed'
                    // filter.
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        // count(*) counts every receipt row, while the list is distinct on
                        // reference and date, so repeated pairs count more than once but show
                        // once.
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Transfer_Receipt where Location=@Location and TRSTATUS='Completed'" +
                            " and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // This list uses the same completed-status filter as the count shown.
                        String sql1 = "select distinct Reference_No,Date from APOS_Transfer_Receipt where Location=@Location" +
                            " and TRSTATUS='Completed' and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Internal transfers from this point of sale in code mode. There is still no
                    // status filter.
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Transfer_Internal where From_Location=@From_Location" +
                            " and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@From_Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // The list has no ORDER BY, so the grid's row order is not tied to
                        // reference or date.
                        String sql1 = "select distinct Reference_No,Date from APOS_Transfer_Internal where From_Location=@From_Location" +
                            " and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@From_Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Purchase entry lookup in code mode. Cancelled entries are filtered out by
                    // the same parameter as in description mode.
                    if (Text == "Reference No Help for Purchase Entry" || Text== "Reference No Help for Purchase Entry Report")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_PurchaseEntry where Location=@Location and PESTATUS<>@PESTATUS"+
                            " and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Pur. Entry No";
                        // Reference first, then the combined entry and supplier text. With no
                        // ORDER BY, row order is not fixed.
                        String sql1 = "select distinct Reference_No,Pur_EntryNo+','+Supplier_Name as Pur_EntryNo from APOS_PurchaseEntry where Location=@Location "+
                            "and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "PurchaseEntry No";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Wastage reference lookup in code mode, using the same completed-status and
                    // scope filters as the count.
                    if (Text == "Reference No Help for Wastage")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Wastage where POS_Code=@POS_Code and WSTATUS='Completed'"+
                            " and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                       rbtnDesc.Text = "Date";
                        // distinct on reference and date, with no ORDER BY.
                        String sql1 = "select distinct Reference_No,Date from APOS_Wastage where POS_Code=@POS_Code and WSTATUS='Completed'"+
                            " and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Purchase order reference lookup in code mode. It has no status filter, the
                    // same as in description mode.
                    if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_PurchaseOrder where Location=@Location "+
                            "and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No.";
                        rbtnDesc.Text = "Pur. OrderNo";
                        // Reference number first and order number second. With no ORDER BY, row
                        // order is not fixed.
                        String sql1 = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@Location " +
                           "and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "PurchaseOrder No";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Purchase demand lookup in code mode. The date is shown first here, while
                    // description mode shows the demand number first.
                    if (Text == "Reference No Help for Purchase Demand")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_DemandOrder where Location=@Location " +
                            "and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@Location", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        // The radio button labels match the description-mode block. Only the
                        // column order of the grid changes between the two modes.
                        rbtnCode.Text = "Date";
                        rbtnDesc.Text = "Demand No.";
                        String sql1 = "select distinct Date,Pur_OrderNo from APOS_DemandOrder where Location=@Location "+
                            "and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Demand No.";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Return reference lookup in code mode, limited to completed returns at this
                    // point of sale.
                    if (Text == "Reference No Help for Return")
                    {
                        this.ActiveControl = txtSearch;
                        String sql = "select count(*) from APOS_Return where POS_Code=@POS_Code and RISTATUS='Completed'" +
                            " and Session=@Session and Firm=@Firm";
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@POS_Code", pos);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        int a = (int)cmd.ExecuteScalar();
                        con.Close();
                        txtCountRecord.Text = a.ToString();

                        txtSearch.Text.Trim();
                        rbtnCode.Text = "Reference No";
                        rbtnDesc.Text = "Date";
                        // The combined reference and supplier text, such as "R5,Acme", goes to
                        // column 0. With no ORDER BY, row order is not fixed.
                        String sql1 = "select distinct Reference_No+','+Supplier_Name as Reference_No,Date from APOS_Return where "+
                            "POS_Code=@POS_Code and RISTATUS='Completed' and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(sql1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
            }
            catch (SqlException exp)
            {
                // Database errors such as a failed connection, a missing table or a bad parameter
                // end up here. This catch has to stay ahead of the general one, because C# rejects
                // a catch for a derived exception type placed after its base type.
                MessageBox.Show(exp.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exp)
            {
                // Any other failure, such as a column index out of range, shows a message box with
                // the same title. Loading stops at the failing step.
                MessageBox.Show(exp.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing in finally covers an exception thrown between Open and Close around a
                // count. Calling Close on a connection that is already closed does nothing, so the
                // normal path is unaffected.
                con.Close();
            }
        }
    }
}
