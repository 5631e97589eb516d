/*
 * Filters the lookup grid of a multi-purpose help form as the user types. The form's title text
 * picks which master or transaction table is searched. The rbtnCode, rbtnDesc and rbtnCustId radio
 * buttons pick which column the typed text is matched against. Each run builds a parameterized SQL
 * Server query, fills a new DataTable through the shared connection con, binds it to dgvHELP and
 * clears the selection. Document lookups are also narrowed by the form fields pos, session, firm
 * and dbtype. Errors go to a message box, and con is closed at the end of every run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Runs on every change to txtSearch, including deletions and clearing the box, so each
        /// keystroke costs one query and one grid rebind. The Text checks below are separate if
        /// statements, not an else-if chain, but no title string appears in two lists, so at most
        /// one block runs. If the title matches none of them, nothing is queried and only the
        /// finally step runs. String == is ordinal and case-sensitive, so a title that differs only
        /// in case or spacing matches no block.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Every query below shares one shape. The trimmed search text is bound as @Search, a
            // LIKE pattern is built around it on the server, the adapter fills a new DataTable,
            // and the grid is rebound. Because the text is only concatenated with '%', any %, _ or
            // [ the user types still acts as a LIKE wildcard inside the pattern.
            try
            {
                // Customer lookups for order booking, bill operations, ledgers and the from/to
                // customer ranges share this block. It shows code and name only and hides
                // customers whose status is 'InActive'.
                if (Text == "Order Booking" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                {
                    // In this block Code mode uses a contains match ('%'+@Search+'%') rather than
                    // the prefix match most other blocks use, so typing "12" finds "A12" as well
                    // as "120".
                    if (rbtnCode.Checked == true)
                    {
                        // Cust_Status<>@Cust_Status also leaves out rows whose Cust_Status is
                        // NULL, since a comparison with NULL is not true under SQL's three-valued
                        // logic. Results are ordered by Cust_Code, so the code column leads the
                        // grid.
                        string sql = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like '%'+@Search+'%' and Cust_Status<>@Cust_Status Order By Cust_Code";
                        // The adapter is built straight from the SQL text and con, so it creates
                        // its own SelectCommand, and the cmd field is not touched in this branch.
                        da = new SqlDataAdapter(sql, con);
                        // Trim removes surrounding spaces. An empty box gives the pattern '%%',
                        // which matches every customer with a non-null code, so clearing the box
                        // lists all active customers.
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        // Fill opens con if it is closed and returns it to its prior state
                        // afterwards, so a closed connection works here without an explicit Open.
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        // Rebinding can leave the first row selected. Clearing the selection means
                        // no row is highlighted until the user picks one.
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Name like '%'+@Search+'%' and Cust_Status<>@Cust_Status Order By Cust_Name";
                        // This branch builds a SqlCommand first and wraps it in the adapter. The
                        // result is the same as passing the SQL text directly, and it also leaves
                        // the last command in the cmd field.
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like '%'+@Search+'%' and Cust_Status<>@Cust_Status Order By Cust_Code";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Billing, touch sale, customer profile, AR settlement and sales-return screens
                // use this block. The searchcustid field decides whether the customer identifier
                // column is shown and searchable.
                if (Text == "POS Billing" || Text == "POS Billing Touch" || Text == "SALE NC Touch" || Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement" || Text == "SR CUST")
                {
                    // The flag is compared as a string with ordinal equality, so only the exact
                    // text "True" turns on the identifier column. Any other value, including
                    // "true", takes the two-column branch.
                    if (searchcustid == "True")
                    {

                        // Code mode here is a prefix match (@Search+'%'). Typing "10" finds "100"
                        // and "1023" but not "A10", unlike the contains match used for codes in
                        // the customer block above.
                        if (rbtnCode.Checked == true)
                        {
                            // The third column Cust_Identifier is returned in every branch of this
                            // flag, so the grid always has three columns while the flag is "True".
                            string sql = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer where Cust_Code like @Search+'%' and Cust_Status<>@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(sql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else if (rbtnDesc.Checked == true)
                        {
                            string sql = "select Cust_Name,Cust_Code,Cust_Identifier from APOS_Customer where Cust_Name like '%'+@Search+'%' and Cust_Status<>@Cust_Status Order By Cust_Name";
                            da = new SqlDataAdapter(sql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else if (rbtnCustId.Checked == true)
                        {
                            // Searches the identifier with a contains match and puts
                            // Cust_Identifier first, sorted by it. Rows with a NULL identifier
                            // never match, even on an empty search.
                            string sql = "select Cust_Identifier,Cust_Code,Cust_Name from APOS_Customer where Cust_Identifier like '%'+@Search+'%' and Cust_Status<>@Cust_Status Order By Cust_Identifier";
                            da = new SqlDataAdapter(sql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            string sql = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer where Cust_Code like '%'+@Search+'%' and Cust_Status<>@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(sql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }
                    else
                    {
                        // Code mode in this unflagged branch uses a contains match on Cust_Code.
                        // The flagged branch uses a prefix match for the same radio button.
                        if (rbtnCode.Checked == true)
                        {
                            string sql = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like '%'+@Search+'%' and Cust_Status<>@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(sql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else if (rbtnDesc.Checked == true)
                        {
                            string sql = "select Cust_Name,Cust_Code from APOS_Customer where Cust_Name like '%'+@Search+'%' and Cust_Status<>@Cust_Status Order By Cust_Name";
                            da = new SqlDataAdapter(sql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            string sql = "select Cust_Code,Cust_Name from APOS_Customer where Cust_Code like '%'+@Search+'%' and Cust_Status<>@Cust_Status Order By Cust_Code";
                            da = new SqlDataAdapter(sql, con);
                            da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }
                }
                // The party ledger lookup reads customers from the settlement table rather than
                // the customer master, so only customers with settlement rows appear. No status
                // filter is applied.
                if (Text == "PARTY LEDGER HELP")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // DISTINCT collapses the many settlement rows per customer into one code
                        // and name pair. If one code is stored with two different names, it shows
                        // up as two rows.
                        string sql = "select distinct Cust_Code,Cust_Name from APOS_AR_CustSettlement where Cust_Code like '%'+@Search+'%' Order By Cust_Code";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select distinct Cust_Name,Cust_Code from APOS_AR_CustSettlement where Cust_Name like '%'+@Search+'%' Order By Cust_Name";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select distinct Cust_Code,Cust_Name from APOS_AR_CustSettlement where Cust_Code like '%'+@Search+'%' Order By Cust_Code";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Item lookups for inventory, purchase, transfer, stock report and barcode screens
                // share this block. It reads the whole item master with no POS or active filter,
                // so inactive items and items of every POS code are listed.
                if (Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "Item Code Help Combo" || Text == "Help for Change Item Code" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help for From OT Item Code" || Text == "Help for To OT Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Demand" || Text == "Item Help for Purchase Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Status" || Text == "To Code Help for Stock Status" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" || Text == "ICODE HELP" || Text == "IMCODE HELP" || Text == "Help for Bar Print From Code" || Text == "Help for Bar Print To Code" || Text == "Help on From Item Purchase Entry Code" || Text == "Help on To Item Purchase Entry Code")
                {
                    // Code mode matches from the start of Item_Code. Typing "AB" lists "AB01" and
                    // "ABC" but not "XAB".
                    if (rbtnCode.Checked == true)
                    {
                        // DISTINCT removes repeated code and description pairs, which can occur if
                        // the master holds one item under more than one POS code.
                        string sql = "select distinct Item_Code,Description from APOS_Item_Master where Item_Code like @Search+'%' order by Item_Code";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select distinct Description, Item_Code from APOS_Item_Master where Description like '%'+@Search+'%' order by Description";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select distinct Item_Code,Description from APOS_Item_Master where Item_Code like '%'+@Search+'%' order by Item_Code";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Item lookups for billing entry and bill modify/refund are limited to the current
                // POS code and to items flagged Active='Y'. They have no DISTINCT, so each
                // matching master row shows once.
                if (Text == "Code" || Text == "Item Code" || Text == "QE Item Code" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "SR Code")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // pos is bound as @POS_Code. An item that exists only under another POS
                        // code never appears here, even when its code matches the search exactly.
                        string sql = "select Item_Code,Description from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' and Item_Code like @Search+'%' order by Item_Code";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        // The parameters are bound by name, so the order of the two AddWithValue
                        // calls does not have to follow their order in the SQL.
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select Description, Item_Code from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' and Description like '%'+@Search+'%' order by Description";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select Item_Code,Description from APOS_Item_Master where POS_Code=@POS_Code and Active='Y' and Item_Code like '%'+@Search+'%' order by Item_Code";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Category lookups read the category master. Its code and description columns are
                // named Item_Code and Item_Description there, so the grid headers carry those
                // names.
                if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Prefix match on the category code, sorted by code.
                        string sql = "select Item_Code,Item_Description from APOS_Item_Category_Master where Item_Code like @Search+'%' order by Item_Code";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select Item_Description,Item_Code from APOS_Item_Category_Master where Item_Description like '%'+@Search+'%' order by Item_Description";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select Item_Code,Item_Description from APOS_Item_Category_Master where Item_Code like '%'+@Search+'%' order by Item_Code";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Settlement-mode lookup over the settlement master, with no status or POS filter.
                if (Text == "Help on Settlement Mode")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Prefix match on Settlement_Code. Codes that begin with the typed text
                        // are listed in code order.
                        string sql = "select Settlement_Code,Description from APOS_Settlement_Master where Settlement_Code like @Search+'%' order by Settlement_Code";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select Description, Settlement_Code from APOS_Settlement_Master where Description like '%'+@Search+'%' order by Description";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select Settlement_Code,Description from APOS_Settlement_Master where Settlement_Code like '%'+@Search+'%' order by Settlement_Code";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Unit-of-measure lookup over AUTO_UOM, following the same code-prefix,
                // description-contains and fallback pattern as the other master tables.
                if (Text == "Help on UOM Code")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Prefix match on UOM_Code, ordered by code.
                        string sql = "select UOM_Code,Description from AUTO_UOM where UOM_Code like @Search+'%' order by UOM_Code";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select Description, UOM_Code from AUTO_UOM where Description like '%'+@Search+'%' order by Description";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select UOM_Code,Description from AUTO_UOM where UOM_Code like '%'+@Search+'%' order by UOM_Code";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Supplier lookups for purchase order, demand, entry, item master, AR settlement
                // and goods-return ranges. They read the supplier master with no status filter.
                if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Demand" || Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master" || Text == "Help on From Goods Return Supplier Code" || Text == "Help on To Goods Return Supplier Code")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Prefix match on Supplier_Code, so suppliers whose code starts with the
                        // typed text are listed in code order.
                        string sql = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master where Supplier_Code like @Search+'%' order by Supplier_Code";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select Supplier_Name,Supplier_Code from APOS_Supplier_Master where Supplier_Name like '%'+@Search+'%' order by Supplier_Name";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master where Supplier_Code like '%'+@Search+'%' order by Supplier_Code";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Day-book reference lookup. It is limited to the current POS, the day-book type
                // in dbtype, and the current session and firm, and it drops rows whose status is
                // spelled either 'Cancelled' or 'Canceled'.
                if (Text == "Help for Reference No")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Code mode here is a contains match on Reference_No, not a prefix match.
                        // Typing "05" finds "R/05/1" as well as "0512". Both cancelled spellings
                        // are excluded, so a row stored with either spelling stays hidden.
                        string sql = "select Reference_No, Date from APOS_DayBook_Management where POS_Code=@POS_Code and Reference_No like '%'+@Search+'%' and DayBook_Type=@DayBook_Type and Status<>'Cancelled' and Status<>'Canceled' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        // All five values must be set before a Fill. If pos, dbtype, session or
                        // firm is null, AddWithValue sends no value and the call fails, so the
                        // form has to set them before this title is used.
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", dbtype);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select Date, Reference_No from APOS_DayBook_Management where POS_Code=@POS_Code and Date like '%'+@Search+'%' and DayBook_Type=@DayBook_Type and Status<>'Cancelled' and Status<>'Canceled' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", dbtype);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select Reference_No, Date from APOS_DayBook_Management where POS_Code=@POS_Code and Reference_No like '%'+@Search+'%' and DayBook_Type=@DayBook_Type and Status<>'Cancelled' and Status<>'Canceled' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@DayBook_Type", dbtype);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Employee lookups for purchase screens, internal transfer receiving and the
                // attendance and salary from/to ranges. They read AUTO_Employee with no status
                // filter.
                if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Demand" || Text == "Employee Help for Purchase Entry" || Text == "Received Help for Transfer Internal" || Text == "Employee Id help for EmpAtt" || Text == "Employee Id help for From EmpSalary" || Text == "Employee Id help for To EmpSalary" || Text == "Employee Id help for From EmpAtt" || Text == "Employee Id help for To EmpAtt")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Prefix match on Employee_Id, ordered by id.
                        string sql = "select Employee_Id, Employee_Name from AUTO_Employee where Employee_Id like @Search+'%' order by Employee_Id";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select Employee_Name, Employee_Id from AUTO_Employee where Employee_Name like '%'+@Search+'%' order by Employee_Id";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select Employee_Id, Employee_Name from AUTO_Employee where Employee_Id like '%'+@Search+'%' order by Employee_Id";
                        cmd = new SqlCommand(sql, con);
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Transfer-issue reference lookup for the current location, session and firm,
                // showing only issues with TISTATUS 'Completed'.
                if (Text == "Help Ref No for Transfer Issue")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // The displayed Reference_No is a comma-joined string of reference,
                        // Turn_UOM and Remark, for example "TI5,BOX,urgent", aliased back to the
                        // name Reference_No. ORDER BY uses that combined value. Under SQL Server's
                        // default null handling, a NULL Turn_UOM or Remark makes the whole
                        // combined value NULL. The LIKE still runs on the stored Reference_No
                        // column, and DISTINCT removes the repeated lines of one issue.
                        string sql = "select distinct Reference_No+','+Turn_UOM+','+Remark as Reference_No, Date from APOS_Transfer_Issue where Location=@Location and Reference_No like '%'+@Search+'%' and TISTATUS='Completed' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        // pos is bound to @Location here, because this table keys rows by Location
                        // rather than POS_Code.
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select distinct Date, Reference_No+','+Turn_UOM+','+Remark as Reference_No from APOS_Transfer_Issue where Location=@Location and Date like '%'+@Search+'%' and TISTATUS='Completed' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select distinct Reference_No+','+Turn_UOM+','+Remark as Reference_No, Date from APOS_Transfer_Issue where Location=@Location and Reference_No like '%'+@Search+'%' and TISTATUS='Completed' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Transfer-receipt reference lookup for the current location, session and firm,
                // limited to rows with TRSTATUS 'Completed'. It shows the plain reference, not a
                // combined string.
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // DISTINCT reduces the receipt's line rows to one reference and date pair.
                        // Two dates under one reference would still give two rows.
                        string sql = "select distinct Reference_No, Date from APOS_Transfer_Receipt where Location=@Location and Reference_No like '%'+@Search+'%' and TRSTATUS='Completed' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select distinct Date, Reference_No from APOS_Transfer_Receipt where Location=@Location and Date like '%'+@Search+'%' and TRSTATUS='Completed' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select distinct Reference_No, Date from APOS_Transfer_Receipt where Location=@Location and Reference_No like '%'+@Search+'%' and TRSTATUS='Completed' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Internal-transfer reference lookup. The location filter is on the column
                // From_Lcoation, so only transfers sent from the current pos are listed, and no
                // status filter is applied.
                if (Text == "Reference No Help for Transfer Internal")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Contains match on Reference_No, limited to the session and firm, with
                        // duplicate line rows collapsed by DISTINCT.
                        string sql = "select distinct Reference_No, Date from APOS_Transfer_Internal where From_Lcoation=@Location and Reference_No like '%'+@Search+'%' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select distinct Date, Reference_No from APOS_Transfer_Internal where From_Lcoation=@Location and Date like '%'+@Search+'%' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select distinct Reference_No, Date from APOS_Transfer_Internal where From_Lcoation=@Location and Reference_No like '%'+@Search+'%' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Purchase-entry reference lookup, used by the entry screen and its report. It
                // excludes entries whose PESTATUS equals 'Cancelled', passed as a parameter, and
                // is limited to the current location, session and firm.
                if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // The second column joins the entry number and supplier name with a comma,
                        // for example "PE12,Acme", aliased as Pur_EntryNo. The reference is
                        // searched with a contains match.
                        string sql = "select distinct Reference_No, Pur_EntryNo+','+Supplier_Name as Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and Reference_No like '%'+@Search+'%' and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        // Only the exact value 'Cancelled' is excluded here. Rows with a NULL
                        // PESTATUS are also left out by the <> comparison.
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select distinct Pur_EntryNo+','+Supplier_Name as Pur_EntryNo, Reference_No from APOS_PurchaseEntry where Location=@Location and Pur_EntryNo like '%'+@Search+'%' and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm order by Pur_EntryNo";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select distinct Reference_No, Pur_EntryNo+','+Supplier_Name as Pur_EntryNo from APOS_PurchaseEntry where Location=@Location and Reference_No like '%'+@Search+'%' and PESTATUS<>@PESTATUS and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Wastage reference lookup for the current POS code, session and firm, showing
                // only rows with WSTATUS 'Completed'.
                if (Text == "Reference No Help for Wastage")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Contains match on Reference_No. DISTINCT gives one row per reference and
                        // date.
                        string sql = "select distinct Reference_No, Date from APOS_Wastage where POS_Code=@POS_Code and Reference_No like '%'+@Search+'%' and WSTATUS='Completed' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select distinct Date,Reference_No from APOS_Wastage where POS_Code=@POS_Code and Date like '%'+@Search+'%' and WSTATUS='Completed' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select distinct Reference_No, Date from APOS_Wastage where POS_Code=@POS_Code and Reference_No like '%'+@Search+'%' and WSTATUS='Completed' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Purchase-order reference lookup, used on its own and from the purchase entry
                // screen. It has no status filter, so every order in the location, session and
                // firm can be picked.
                if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Order in Purchase Entry")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // Shows reference and order number side by side, with a contains match on
                        // the reference.
                        string sql = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@Location and Reference_No like '%'+@Search+'%' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select distinct Pur_OrderNo,Reference_No from APOS_PurchaseOrder where Location=@Location and Pur_OrderNo like '%'+@Search+'%' and Session=@Session and Firm=@Firm order by Pur_OrderNo";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@Location and Reference_No like '%'+@Search+'%' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Purchase-demand lookup over APOS_DemandOrder, for the current location, session
                // and firm. Here Code mode searches Date rather than a reference column.
                if (Text == "Reference No Help for Purchase Demand")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // The typed text is matched against the date's text with a contains match,
                        // and the list is ordered by Date with the demand's Pur_OrderNo beside it.
                        string sql = "select distinct Date,Pur_OrderNo from APOS_DemandOrder where Location=@Location and Date like '%'+@Search+'%' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select distinct Pur_OrderNo,Date from APOS_DemandOrder where Location=@Location and Pur_OrderNo like '%'+@Search+'%' and Session=@Session and Firm=@Firm order by Pur_OrderNo";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select distinct Date,Pur_OrderNo from APOS_DemandOrder where Location=@Location and Date like '%'+@Search+'%' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
                // Goods-return reference lookup for the current POS code, session and firm,
                // showing only rows with RISTATUS 'Completed'.
                if (Text == "Reference No Help for Return")
                {
                    if (rbtnCode.Checked == true)
                    {
                        // The reference shown is reference and supplier name joined by a comma,
                        // aliased as Reference_No and sorted by that combined value. The LIKE
                        // filter runs on the stored Reference_No, so typing a supplier name in
                        // Code mode finds nothing.
                        string sql = "select distinct Reference_No+','+Supplier_Name as Reference_No,Date from APOS_Return where POS_Code=@POS_Code and Reference_No like '%'+@Search+'%' and RISTATUS='Completed' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else if (rbtnDesc.Checked == true)
                    {
                        string sql = "select distinct Date,Reference_No+','+Supplier_Name from APOS_Return where POS_Code=@POS_Code and Date like '%'+@Search+'%' and RISTATUS='Completed' and Session=@Session and Firm=@Firm order by Date";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    else
                    {
                        string sql = "select distinct Reference_No+','+Supplier_Name as Reference_No,Date from APOS_Return where POS_Code=@POS_Code and Reference_No like '%'+@Search+'%' and RISTATUS='Completed' and Session=@Session and Firm=@Firm order by Reference_No";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
           }
            catch (SqlException ex)
            {
                // SQL errors such as a bad connection or a missing column are caught first and
                // shown as text. The grid keeps whatever it showed before the failed query.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                // Any other exception, such as a null parameter value that makes the command fail,
                // is also shown in a message box, and the handler returns normally.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs after every call, matched or not. Fill already returns a connection it
                // opened to its closed state, and Close on a closed connection does nothing. Other
                // code that shares con will find it closed after each keystroke.
                con.Close();
            }
  }
}
}
