/*
 * Copies the code and description of the selected help-grid row into the form's two fields cell1
 * and cell2 whenever the selection changes. The form's title (Text) decides whether anything is
 * copied, and the rbtnDesc radio button decides the order: checked puts Description in cell1 and
 * Code in cell2, unchecked puts Code in cell1 and Description in cell2. Every title group reads
 * the same two named columns in the same way, so the title never changes which values are read,
 * only whether they are read. Any exception raised while reading the row is caught and dropped,
 * leaving the fields as the failure found them.
 */
using System;
using System.Windows.Forms;


namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Finds the first selected cell of dgvHELP, takes its owning row, and writes that row's
        /// "Description" and "Code" values as strings. Nothing is returned; the only state this
        /// handler changes is cell1 and cell2. They are overwritten on each event whose title
        /// matches a group and whose selection is not empty. Otherwise they keep whatever they held
        /// before.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // One try covers both branches, so a missing column, a null cell value or any other
            // error ends the handler quietly instead of propagating out of the selection event.
            try
            {
                // The radio button is read at the moment of each event. For a row with Code "1001"
                // and Description "Sugar 1kg", checked gives cell1 "Sugar 1kg" and cell2 "1001",
                // while unchecked gives cell1 "1001" and cell2 "Sugar 1kg".
                if (rbtnDesc.Checked == true)
                {

                    // Eleven customer-help titles share this block. The == comparison is ordinal
                    // and case-sensitive, so a title must match character for character: "customer
                    // profile" in lower case would match no group and leave both fields untouched.
                    if (Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                    {
                        // Starting from null lets an empty SelectedCells collection skip the copy
                        // below, so clearing the selection does not erase the last values.
                        DataGridViewCell selectedCell = null;
                        // The loop only takes the first element SelectedCells enumerates and
                        // breaks at once. With several cells selected, possibly on different rows,
                        // only that first cell's row is used, and the remaining cells are ignored.
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            // Going through OwningRow makes the selected cell's column irrelevant:
                            // selecting the code cell or the description cell of a row gives the
                            // same row and the same result.
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            // Value.ToString() throws NullReferenceException on a null value, and
                            // the generic catch absorbs it. Because Description is read first in
                            // this branch, a null Description leaves both fields unchanged, while
                            // a null Code leaves cell1 already updated and cell2 holding its
                            // previous value. A DBNull value turns into an empty string instead of
                            // throwing.
                            cell1 = selectedRow.Cells["Description"].Value.ToString() ;
                            // Looking up a column by a name the grid does not have throws
                            // ArgumentException. By then cell1 already holds the new description,
                            // so the two fields can end up describing different rows.
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // Seven billing and party titles. Each group is a separate if, not else-if, so
                    // every later test still runs after a match. Since every block in this branch
                    // writes the same two values, a repeated match would only rewrite them
                    // unchanged.
                    if (Text == "POS Billing" || Text == "POS Billing Touch" || Text == "SALE NC Touch" || Text == "PARTY LEDGER HELP" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "SR CUST")

                    {
                        // Each block declares its own selectedCell inside its own braces, so the
                        // same name is reused block after block without clashing.
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // Single-title block. Its body matches every other block in this branch, so
                    // moving this title into another list of the same branch would give the same
                    // result.
                    if (Text == "Order Booking")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // The longest list, covering item-code help including the From and To ends of
                    // ranges. Both ends of a range share this block, so the fields carry no record
                    // of which end the user was choosing. The entry "To Item Code Help For
                    // Sale/Purchase " ends in a space inside the quotes, and == requires it: a
                    // title without that space matches nothing here.
                    if (Text == "Code" || Text == "Item Code" || Text == "QE Item Code" || Text == "Item Code Help" || Text == "Item Code Help Combo" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help for From OT Item Code" || Text == "Help for To OT Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Demand" || Text == "Item Help for Purchase Entry" || Text == "From Item Help for Item Code" || Text == "To Item Help for Item Code" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Code Help For Sale/Purchase" || Text == "To Item Code Help For Sale/Purchase " || Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text == "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger" || Text == "From Code Help for Stock Status on Date" || Text == "To Code Help for Stock Status on Date" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "ICODE HELP" || Text == "IMCODE HELP" || Text == "SR Code" || Text == "Help for Bar Print From Code" || Text == "Help for Bar Print To Code" || Text == "Help on From Item Purchase Entry Code" || Text == "Help on To Item Purchase Entry Code")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        // The null test only guards against an empty selection. Once a cell
                        // exists, the row's contents are trusted to have both columns with
                        // non-null values, or the catch takes over.
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // Three category titles. Columns are read by name, not by index, so reordering
                    // the grid's columns or hiding one does not change which value lands in which
                    // field.
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // Single title for settlement modes. Only the two named columns are read, so
                    // any other columns the grid shows for this title are never copied.
                    if (Text == "Help on Settlement Mode")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                             cell1 = selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // Single title for units of measure. With the description-first order, a unit
                    // row with Code "U1" and Description "Kilogram" leaves cell1 "Kilogram" and
                    // cell2 "U1".
                    if (Text == "Help on UOM Code") 

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // Fifteen supplier titles, including From and To pairs for several ranges,
                    // share one block. This has the same effect as the item ranges: both ends fill
                    // the same two fields.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Demand" || Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master" || Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code" || Text == "Help on From Supplier Wise Code" || Text == "Help on To Supplier Wise Code" || Text == "Help on From Goods Return Supplier Code" || Text == "Help on To Goods Return Supplier Code")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // Reference-number help reads the same "Description" and "Code" columns.
                    // Whatever fills the grid for this title must expose columns with exactly
                    // those names, or the lookup throws and the fields stay as they were.
                    if (Text == "Help for Reference No")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // Ten employee titles. "Received Help for Transfer Internal" sits here, while
                    // "Help for Transfer Internal" is in the item list and "Reference No Help for
                    // Transfer Internal" has its own block. These three similar titles reach
                    // different blocks, but each block produces the same output.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Demand" || Text == "Employee Help for Purchase Entry" || Text == "Received Help for Transfer Internal" || Text == "Employee Id help for EmpAtt" || Text == "Employee Id help for From EmpSalary" || Text == "Employee Id help for To EmpSalary" || Text == "Employee Id help for From EmpAtt" || Text == "Employee Id help for To EmpAtt")
                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // Title for transfer-issue reference numbers. The exact title differs from the
                    // item-help title "Help for Transfer Issue", and only the full string decides
                    // the block.
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // Title for transfer-receipt reference numbers. With Code "R-7" and
                    // Description "Main store", this branch leaves cell1 "Main store" and cell2
                    // "R-7".
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // Title for internal-transfer reference numbers. The block writes nothing when
                    // the selection is empty, so fields set by an earlier, non-empty selection
                    // survive.
                    if (Text == "Reference No Help for Transfer Internal")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // Two purchase-entry reference titles, one plainly for reports. Both share the
                    // block, so the fields carry no marker of which screen the title came from.
                    if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 =  selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // Title for wastage reference numbers. If its grid lacks a "Description"
                    // column, the lookup throws before cell1 is assigned, so neither field
                    // changes.
                    if (Text == "Reference No Help for Wastage")
                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // Three titles for order, demand and order-within-entry reference numbers, all
                    // read the same way.
                    if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Demand" || Text == "Reference No Help for Purchase Order in Purchase Entry")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                    // Last description-first block. After it the handler ends, so a title matched
                    // by no group in this branch leaves cell1 and cell2 unchanged.
                    if (Text == "Reference No Help for Return")
                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Description"].Value.ToString();
                            cell2 = selectedRow.Cells["Code"].Value.ToString();

                        }
                    }
                }
                else
                {
                    // This branch mirrors the first one with the column order swapped. Its title
                    // lists match the first branch's and must be kept in step by hand. A title
                    // added to only one branch would fill the fields under one radio setting and
                    // skip them under the other.
                    if (Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            // Same first-cell pick as in the first branch, so the radio setting
                            // changes only which field gets which value, never which row is read.
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            // Here Code is read first, the reverse of the first branch. A null
                            // Code leaves both fields unchanged, while a null Description leaves
                            // cell1 already set to the new code and cell2 holding its old value.
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Billing and party titles in code-first order. For Code "C01" and Description
                    // "Walk-in", cell1 becomes "C01" and cell2 "Walk-in".
                    if (Text == "POS Billing" || Text == "POS Billing Touch" || Text == "SALE NC Touch" || Text == "PARTY LEDGER HELP" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "SR CUST")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Code-first counterpart of the single Order Booking block.
                    if (Text == "Order Booking")
                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Same item list as in the first branch, including the entry with a trailing
                    // space inside the quotes.
                    if (Text == "Code" || Text == "Item Code" || Text == "QE Item Code" || Text == "Item Code Help" || Text == "Item Code Help Combo" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help for From OT Item Code" || Text == "Help for To OT Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Demand" || Text == "Item Help for Purchase Entry" || Text == "From Item Help for Item Code" || Text == "To Item Help for Item Code" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Code Help For Sale/Purchase" || Text == "To Item Code Help For Sale/Purchase " || Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text == "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger" || Text == "From Code Help for Stock Status on Date" || Text == "To Code Help for Stock Status on Date" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "ICODE HELP" || Text == "IMCODE HELP" || Text == "SR Code" || Text == "Help for Bar Print From Code" || Text == "Help for Bar Print To Code" || Text == "Help on From Item Purchase Entry Code" || Text == "Help on To Item Purchase Entry Code")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        // The null guard here works as in the first branch: an empty selection
                        // leaves the fields untouched.
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Category titles in code-first order, with columns again looked up by name.
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code")
                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Code-first settlement-mode block. The extra indentation on the two
                    // assignments below has no effect.
                    if (Text == "Help on Settlement Mode")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                             cell1 = selectedRow.Cells["Code"].Value.ToString();
                             cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Code-first UOM block. With Code "U1" and Description "Kilogram", cell1
                    // becomes "U1" and cell2 "Kilogram", the reverse of the first branch.
                    if (Text == "Help on UOM Code")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Supplier titles in code-first order, with From and To range ends sharing the
                    // block.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Demand" || Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master" || Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code" || Text == "Help on From Supplier Wise Code" || Text == "Help on To Supplier Wise Code" || Text == "Help on From Goods Return Supplier Code" || Text == "Help on To Goods Return Supplier Code")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Code-first reference-number block. It needs the same column names as its
                    // counterpart in the first branch.
                    if (Text == "Help for Reference No")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Employee titles in code-first order. The list must stay in step with the
                    // first branch's employee list.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Demand" || Text == "Employee Help for Purchase Entry" || Text == "Received Help for Transfer Internal" || Text == "Employee Id help for EmpAtt" || Text == "Employee Id help for From EmpSalary" || Text == "Employee Id help for To EmpSalary" || Text == "Employee Id help for From EmpAtt" || Text == "Employee Id help for To EmpAtt")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Code-first block for transfer-issue reference numbers.
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Code-first block for transfer-receipt reference numbers. With Code "R-7" and
                    // Description "Main store", this leaves cell1 "R-7" and cell2 "Main store".
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Code-first block for internal-transfer reference numbers.
                    if (Text == "Reference No Help for Transfer Internal")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Code-first block shared by the two purchase-entry reference titles.
                    if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Code-first block for wastage reference numbers. A missing "Code" column
                    // throws before either field is written in this branch.
                    if (Text == "Reference No Help for Wastage")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Code-first block for order, demand and order-within-entry reference numbers.
                    if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Demand" || Text == "Reference No Help for Purchase Order in Purchase Entry")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                    // Last code-first block. A title matched by no group falls through here with
                    // both fields untouched.
                    if (Text == "Reference No Help for Return")

                    {
                        DataGridViewCell selectedCell = null;
                        foreach (DataGridViewCell dgvcell in dgvHELP.SelectedCells)
                        {
                            selectedCell = dgvcell;
                            break;
                        }
                        if (selectedCell != null)
                        {
                            DataGridViewRow selectedRow = selectedCell.OwningRow;
                            cell1 = selectedRow.Cells["Code"].Value.ToString();
                            cell2 = selectedRow.Cells["Description"].Value.ToString();

                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Both handlers only build the exception's text and drop it, so a failure leaves
                // no trace. The grid keeps its new selection while cell1 and cell2 may still
                // describe an earlier row.
                ex.ToString();
            }
            catch (Exception ex)
            {
                // This handler catches everything else, including the NullReferenceException from
                // a null cell value and the ArgumentException from a missing column name. The
                // SqlException handler must stay above it: in C#, a catch for a derived type
                // placed after a catch for Exception does not compile.
                ex.ToString();
            }

        }



    }
}
