/*
 * Handles a double-click on a row header in a pick-list form that serves many different lookups,
 * and picks its behavior only from the form's caption in Text. The handler first copies the cached
 * cell values cell1 and cell2 into id and nm. It then finds the one dispatch branch whose caption
 * matches, hands id (and usually nm) to the owning form through one of that form's setter methods,
 * re-enables the owner, moves focus to a field on it and closes itself. Each branch uses its own
 * owner field, so the field for the current caption, and for the two stock status captions also
 * pos, must be set before the form is shown. Any exception ends the handler without a message.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// The handler never reads e. The chosen row reaches the owner only through cell1 and
        /// cell2, so those fields must already hold the clicked row's values when the double-click
        /// arrives. If they still hold an earlier row, that earlier row is the one sent.
        /// </summary>
        private void dataGridView1_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The whole dispatch sits inside one try block. A failure, such as calling a member on
            // an owner field that was never assigned for the current caption, ends the handler at
            // that point and skips every check after it, instead of letting the exception reach
            // the WinForms message loop.
            try
            {
                // Every caption test is an exact, case-sensitive string comparison, so a caption
                // must match character for character, including case and spacing. For example,
                // 'Customer Code help for Undo Bill' uses a lowercase 'help' while 'Customer Code
                // Help for AR Settlement' uses an uppercase one, and each works only with its own
                // spelling.
                if (Text == "Customer Profile" || Text == "Supplier Code Help for AR Settlement" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" || Text=="Cust Code Help For TCUSTAMT")
                {
                    // id always receives the first cached cell and nm the second. Every copy block
                    // in this method makes exactly this assignment, so the blocks differ only in
                    // which captions they admit. A caption listed in more than one block just
                    // repeats the same harmless assignment.
                    id = cell1;
                    nm = cell2;
                }
                // Billing, ledger and bill-operation captions get the identical id and nm copy;
                // for these captions, later branches may send only id or both values to their
                // owner.
                if (Text == "POS Billing" || Text == "POS Billing Touch" || Text == "SALE NC Touch" || Text == "PARTY LEDGER HELP" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text== "Help for Reference No" || Text== "SR CUST")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Order Booking has a copy block of its own, but it does the same two assignments
                // as every other block.
                if (Text == "Order Booking")
                {
                    id = cell1;
                    nm = cell2;
                }
                // The item caption list is one long OR chain spread over several physical lines,
                // so the order of captions inside it does not matter. Adding a caption here only
                // fills id and nm. A matching dispatch branch further down is still needed before
                // anything reaches an owner form.
                if (Text == "Code" || Text == "Item Code" || Text == "QE Item Code" || Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" || Text=="Help on To Item Supplier Wise Code" || Text == "Item Code Help Combo" || Text == "Help on Settlement Mode" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" ||
                    Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text=="Help for From OT Item Code" || Text=="Help for To OT Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" ||
                    Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Demand" || Text == "Item Help for Purchase Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" ||
                    Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Code Help For Sale/Purchase" || Text == "To Item Code Help For Sale/Purchase" || Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text == "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger" || Text == "From Code Help for Stock Status on Date" || Text == "To Code Help for Stock Status on Date" || Text=="From Item Help for Item Quantity" || Text== "To Item Help for Item Quantity" || Text== "ICODE HELP" || Text== "IMCODE HELP" || Text== "SR Code" || Text == "Help for Bar Print From Code" || Text == "Help for Bar Print To Code" || Text == "Help on From Item Purchase Entry Code" || Text == "Help on To Item Purchase Entry Code")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Category, unit-of-measure and supplier captions, including the checklist,
                // supplier-wise and goods-return supplier ranges, are copied the same way.
                if (Text == "Category" || Text == "Help on Category Code" || Text == "Help on UOM Code" || Text == "Help for Category Code" || Text == "Help on Supplier Code" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Demand" || Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master" || Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList" || Text=="Help on From Supplier Code" || Text== "Help on From Supplier Wise Code" || Text=="Help on To Supplier Wise Code" || Text == "Help on To Supplier Code" || Text== "Help on From Goods Return Supplier Code" || Text== "Help on To Goods Return Supplier Code")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Employee captions for purchasing, internal transfer, attendance and salary
                // ranges share this copy block.
                if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Demand" || Text == "Employee Help for Purchase Entry" || Text == "Received Help for Transfer Internal" || Text=="Employee Id help for EmpAtt" || Text=="Employee Id help for From EmpSalary" || Text == "Employee Id help for To EmpSalary" || Text == "Employee Id help for From EmpAtt" || Text == "Employee Id help for To EmpAtt")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Each reference number caption has a separate single-caption block below, but all
                // of them make the same id and nm assignment; only the dispatch that follows tells
                // them apart.
                if (Text == "Help Ref No for Transfer Issue")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (Text == "Reference No Help for Transfer Internal")
                {
                    id = cell1;
                    nm = cell2;
                }
                // The purchase entry screen and its report each have a reference number caption,
                // and both are admitted here; the dispatch later sends them to two different owner
                // fields.
                if (Text == "Reference No Help for Purchase Entry" || Text== "Reference No Help for Purchase Entry Report")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (Text == "Reference No Help for Wastage")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Purchase order, purchase demand and the purchase-order lookup used inside
                // purchase entry all share this copy block.
                if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Demand" || Text == "Reference No Help for Purchase Order in Purchase Entry")
                {
                    id = cell1;
                    nm = cell2;
                }
                if (Text == "Reference No Help for Return")
                {
                    id = cell1;
                    nm = cell2;
                }
                // From here on each branch tests one caption. No two dispatch branches test the
                // same string, so at most one of them runs per double-click, even though Close()
                // does not return from the method and every later test is still evaluated.
                if (Text == "Customer Profile")
                {
                    // Customer Profile sends only id. The name held in nm is not passed to this
                    // owner.
                    ownerForm.PassValue(id);
                    // Owner is re-enabled before Focus because WinForms cannot move focus into a
                    // control whose form is disabled. In that case Focus returns false and the
                    // field would not be selected, so this order holds in every branch that sets
                    // Enabled.
                    this.Owner.Enabled = true;
                    ownerForm.cmbCustCode.Focus();
                    // Close runs last, so the owner already holds the picked value and has its
                    // input field focused by the time this lookup form goes away.
                    Close();
                }
                if (Text == "POS Billing")
                {
                    // ownerForm1 serves two captions. POS Billing sends a customer id alone
                    // through PassValue, while the Code caption further down sends an item id and
                    // name through PassValue1.
                    ownerForm1.PassValue(id);
                    this.Owner.Enabled = true;
                    ownerForm1.txtCode.Focus();
                    Close();
                }
                if (Text == "PARTY LEDGER HELP")
                {
                    // PARTY LEDGER HELP is a customer-style caption that forwards both id and nm,
                    // unlike the POS Billing variants, which send only id.
                    ownerForm48.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm48.txtPARTY.Focus();
                    Close();
                }
                if (Text == "POS Billing Touch")
                {
                    // The touch billing screen, like the keyboard one, receives only the id; its
                    // focus goes to txtCustomer rather than to a code box.
                    ownerForm46.PassValue(id);
                    this.Owner.Enabled = true;
                    ownerForm46.txtCustomer.Focus();
                    Close();
                }
                if (Text == "Customer Code for Bill Modify")
                {
                    // ownerForm9 handles two lookups for bill modification. The customer caption
                    // uses PassValue and focuses txtCode, and the item caption uses PassValue1 and
                    // focuses numericUpDown3, so the caption alone decides which setter runs.
                    ownerForm9.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm9.txtCode.Focus();
                    Close();
                }
                if (Text == "Order Booking")
                {
                    // Order Booking and Item Code both target ownerForm2: the customer id goes
                    // through PassValue, and the item id and name go through PassValue1.
                    ownerForm2.PassValue(id);
                    this.Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    Close();
                }
                if (Text == "Code")
                {
                    // After an item is picked for billing, focus goes to numericUpDown1 instead of
                    // back to a code field, so the next input on the owner is the numeric control.
                    ownerForm1.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm1.numericUpDown1.Focus();
                    Close();
                }
                if (Text == "Help for Change Item Code")
                {
                    // Changing an item code sends both values to ownerForm12 and returns the user
                    // to the cmbICode combo.
                    ownerForm12.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm12.cmbICode.Focus();
                    Close();
                }
                if (Text == "Item Code")
                {
                    ownerForm2.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm2.numericUpDown3.Focus();
                    Close();
                }
                if (Text == "Item Code for Bill Modify")
                {
                    ownerForm9.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm9.numericUpDown3.Focus();
                    Close();
                }
                if (Text == "Item Code Help")
                {
                    // ownerForm3 takes three different lookups through three setters: item code
                    // through PassValue2, supplier through PassValue3 and category through
                    // PassValue1, each with its own focus target.
                    ownerForm3.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm3.txtICode.Focus();
                    Close();
                }
                if (Text == "Supplier Code on Item Master")
                {
                    // This branch does not set Owner.Enabled, so the owner keeps whatever enabled
                    // state it had. The Focus call on txtSUPPCODE succeeds only if that form is
                    // already enabled.
                    ownerForm3.PassValue3(id, nm);
                    ownerForm3.txtSUPPCODE.Focus();
                    Close();
                }
                if (Text == "Help on From Item Supplier Wise Code")
                {
                    // ownerForm42 takes four supplier-wise range lookups: PassValue2 and
                    // PassValue4 for the item range, PassValue1 and PassValue5 for the supplier
                    // range.
                    ownerForm42.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    Close();
                }
                if (Text == "Help on To Item Supplier Wise Code")
                {
                    ownerForm42.PassValue4(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    Close();
                }
                if (Text == "Item Code Help Combo")
                {
                    // The combo-based item lookup sends its values to ownerForm4 and focuses that
                    // form's txtCode.
                    ownerForm4.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm4.txtCode.Focus();
                    Close();
                }
                if (Text == "Category")
                {
                    ownerForm3.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm3.cmbICategory.Focus();
                    Close();
                }
                if (Text == "Help on Settlement Mode")
                {
                    // Settlement mode, category code and unit-of-measure lookups each belong to a
                    // different owner, ownerForm5 to ownerForm7, and each of those owners has a
                    // single PassValue setter used here.
                    ownerForm5.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm5.txtSCode.Focus();
                    Close();
                }
                if (Text == "Help on Category Code")
                {
                    ownerForm6.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm6.txtCode.Focus();
                    Close();
                }
                if (Text == "Help on UOM Code")
                {
                    ownerForm7.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm7.cmbUOMCode.Focus();
                    Close();
                }
                if (Text == "Help for Category Code")
                {
                    // ownerForm8 takes both a category lookup through PassValue and a supplier
                    // lookup through PassValue1.
                    ownerForm8.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm8.txtItemCategory.Focus();
                    Close();
                }
                if (Text == "Help on Supplier Code")
                {
                    ownerForm8.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm8.cmbSCode.Focus();
                    Close();
                }
                if (Text == "Customer Code for Bill Operation")
                {
                    // ownerForm10 takes three customer lookups: bill operation through PassValue,
                    // bill cancellation through PassValue1 and undo bill through PassCustCode.
                    ownerForm10.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm10.cmbCCode.Focus();
                    Close();
                }
                if (Text == "Customer Code for Bill Cancellation")
                {
                    ownerForm10.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm10.txtBCId.Focus();
                    Close();
                }
                if (Text == "Customer Code help for Undo Bill")
                {
                    // Undo bill re-enables and closes without moving focus, so focus on the owner
                    // lands wherever WinForms places it when this form closes.
                    ownerForm10.PassCustCode(id, nm);
                    this.Owner.Enabled = true;
                    Close();
                }
                if (Text == "Item Code for Bill Refund")
                {
                    // The refund item lookup sends its values to ownerForm11 and returns focus to
                    // txtCode.
                    ownerForm11.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm11.txtCode.Focus();
                    Close();
                }
                if (Text == "Help for Reference No")
                {
                    // Help for Reference No also appears in the customer copy block, and its
                    // dispatch sends both values to ownerForm13 with focus on txtRefNo.
                    ownerForm13.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm13.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Supplier Code Help for AR Settlement")
                {
                    // AR settlement uses one owner, ownerForm14, for both sides: supplier through
                    // PassValue and customer through PassValue1.
                    ownerForm14.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm14.txtSCode.Focus();
                    Close();
                }
                if (Text == "Customer Code Help for AR Settlement")
                {
                    ownerForm14.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm14.txtCCode.Focus();
                    Close();
                }
                if (Text == "Help for From Item Code")
                {
                    // The from and to item code pair on ownerForm20 follows the pattern used by
                    // most range screens here: PassValue fills the lower bound and PassValue1
                    // fills the upper bound.
                    ownerForm20.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm20.cmbFICode.Focus();
                    Close();
                }
                if (Text == "Help for To Item Code")
                {
                    ownerForm20.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm20.cmbTICode.Focus();
                    Close();
                }
                if (Text == "Help for Physical Stock")
                {
                    // Physical stock item picks go to ownerForm15 and focus its txtCode.
                    ownerForm15.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm15.txtCode.Focus();
                    Close();
                }
                if (Text == "Help for Wastage")
                {
                    // The wastage item branch does not set Owner.Enabled. ownerForm18 also
                    // receives the wastage reference number through PassValue2 and the employee
                    // through PassValue1, and both of those branches do re-enable the owner.
                    ownerForm18.PassValue(id, nm);
                    ownerForm18.numericUpDown1.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Wastage")
                {
                    ownerForm18.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm18.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Help for Return")
                {
                    // ownerForm19 serves the return screen: item through PassValue, supplier
                    // through PassValue1 and reference number through PassValue2.
                    ownerForm19.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm19.numericUpDown1.Focus();
                    Close();
                }
                if (Text == "Help for Employee")
                {
                    ownerForm18.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm18.cmbECode.Focus();
                    Close();
                }
                if (Text == "Help for Supplier")
                {
                    ownerForm19.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm19.cmbSCode.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Return")
                {
                    ownerForm19.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm19.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Help for Bar Printing")
                {
                    // Bar printing item picks go to ownerForm21, and focus moves to its textBox1.
                    ownerForm21.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm21.textBox1.Focus();
                    Close();
                }
                if (Text == "Help for Transfer Internal")
                {
                    // ownerForm22 serves internal transfer: item through PassValue, receiver
                    // through PassValue1 and reference number through PassValue2.
                    ownerForm22.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm22.txtICode.Focus();
                    Close();
                }
                if (Text == "Received Help for Transfer Internal")
                {
                    ownerForm22.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm22.txtReceived.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Transfer Internal")
                {
                    ownerForm22.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm22.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Help for Transfer Receipt")
                {
                    // Transfer receipt on ownerForm23 and transfer issue on ownerForm24 each pair
                    // an item setter, PassValue, with a reference setter, PassValue1.
                    ownerForm23.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm23.txtICode.Focus();
                    Close();
                }
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    ownerForm23.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm23.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Help for Transfer Issue")
                {
                    ownerForm24.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm24.numericUpDown1.Focus();
                    Close();
                }
                if (Text == "Help Ref No for Transfer Issue")
                {
                    ownerForm24.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm24.txtRefNo.Focus();
                    Close();
                }
                if (Text == "From Customer Help")
                {
                    // From and To customer captions fill the two ends of a customer range on
                    // ownerForm25.
                    ownerForm25.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm25.txtFCust.Focus();
                    Close();
                }
                if (Text == "To Customer Help")
                {
                    ownerForm25.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm25.txtTCust.Focus();
                    Close();
                }
                if (Text == "Customer Ledger Help")
                {
                    // The customer ledger lookup sends both values to ownerForm26 and focuses
                    // txtCustCode.
                    ownerForm26.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm26.txtCustCode.Focus();
                    Close();
                }
                if (Text == "Supplier Help for Purchase Order")
                {
                    // Purchase order on ownerForm27 and purchase demand on ownerForm52 use the
                    // same setter numbering: PassValue for supplier, PassValue1 for employee,
                    // PassValue2 for item and PassValue3 for reference number.
                    ownerForm27.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm27.txtSupplier.Focus();
                    Close();
                }
                if (Text == "Supplier Help for Purchase Demand")
                {
                    ownerForm52.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm52.txtSupplier.Focus();
                    Close();
                }
                if (Text == "Employee Help for Purchase Order")
                {
                    ownerForm27.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm27.txtEmpCode.Focus();
                    Close();
                }
                if (Text == "Employee Help for Purchase Demand")
                {
                    ownerForm52.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm52.txtEmpCode.Focus();
                    Close();
                }
                if (Text == "Item Help for Purchase Order")
                {
                    // Item picks on purchase screens send focus to txtRate, so the rate is the
                    // next field after choosing an item.
                    ownerForm27.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm27.txtRate.Focus();
                    Close();
                }
                if (Text == "Item Help for Purchase Demand")
                {
                    ownerForm52.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm52.txtRate.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Order")
                {
                    ownerForm27.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm27.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Demand")
                {
                    ownerForm52.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm52.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Order in Purchase Entry")
                {
                    // On purchase entry, ownerForm28 takes the purchase order number through
                    // PassValue4. Its supplier, item and reference setters use the same numbering
                    // as the purchase order screen.
                    ownerForm28.PassValue4(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm28.txtPONO.Focus();
                    Close();
                }
                if (Text == "Supplier Help for Purchase Entry")
                {
                    ownerForm28.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm28.txtSupCode.Focus();
                    Close();
                }
                if (Text == "Item Help for Purchase Entry")
                {
                    ownerForm28.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm28.txtRate.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Entry")
                {
                    ownerForm28.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm28.txtRefNo.Focus();
                    Close();
                }
                if (Text == "Reference No Help for Purchase Entry Report")
                {
                    // The purchase entry report uses a separate owner, ownerForm50, with the same
                    // PassValue3 setter name as the entry screen but a combo box as its focus
                    // target.
                    ownerForm50.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm50.cmbRefNo.Focus();
                    Close();
                }
                if (Text == "From Item Help for Stock Status")
                {
                    // For both stock status captions, the caption alone does not decide the owner.
                    // pos chooses ownerForm29 for 'Stock Status' and ownerForm43 for 'Stock Status
                    // On Sale Rate'. If pos holds neither value, nothing is sent and this form
                    // stays open.
                    if (pos == "Stock Status")
                    {
                        ownerForm29.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm29.cmbFrmCode.Focus();
                        Close();
                    }
                    if (pos == "Stock Status On Sale Rate")
                    {
                        ownerForm43.PassValue1(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm43.cmbFrmCode.Focus();
                        Close();
                    }
                }
                if (Text == "To Item Help for Stock Status")
                {
                    if (pos == "Stock Status")
                    {
                        // The To side uses PassValue2 on the same two owners, while the From side
                        // above uses PassValue1.
                        ownerForm29.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm29.cmbtoCode.Focus();
                        Close();
                    }
                    if (pos == "Stock Status On Sale Rate")
                    {
                        ownerForm43.PassValue2(id, nm);
                        this.Owner.Enabled = true;
                        ownerForm43.cmbtoCode.Focus();
                        Close();
                    }
                }
                if (Text == "From Code Help for Quantity on Hand")
                {
                    // Quantity on hand, stock item, stock register and sale/purchase ranges, on
                    // ownerForm30 to ownerForm33, all fill the lower bound through PassValue and
                    // the upper bound through PassValue1.
                    ownerForm30.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm30.cmbfrmcode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Quantity on Hand")
                {
                    ownerForm30.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm30.cmbtocode.Focus();
                    Close();
                }
                if (Text == "From Code Help for Stock Item")
                {
                    ownerForm31.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm31.cmbfrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Stock Item")
                {
                    ownerForm31.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm31.cmbtoCode.Focus();
                    Close();
                }
                if (Text == "From Code Help for Stock Register")
                {
                    ownerForm32.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm32.cmbfrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Stock Register")
                {
                    ownerForm32.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm32.cmbtoCode.Focus();
                    Close();
                }
                if (Text == "From Item Code Help For Sale/Purchase")
                {
                    ownerForm33.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm33.cmbfrmitem.Focus();
                    Close();
                }
                if (Text == "To Item Code Help For Sale/Purchase")
                {
                    ownerForm33.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm33.cmbtoitem.Focus();
                    Close();
                }
                if (Text == "From Supplier Code Help For CheckList")
                {
                    // The checklist owner, ownerForm34, holds two ranges through four setters:
                    // PassValue and PassValue1 for suppliers, PassValue2 and PassValue3 for items.
                    ownerForm34.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txtfrmsupplier.Focus();
                    Close();
                }
                if (Text == "To Supplier Code Help For CheckList")
                {
                    ownerForm34.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txttoSupplier.Focus();
                    Close();
                }
                if (Text == "From Item Code Help For CheckList")
                {
                    ownerForm34.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txtfrmItem.Focus();
                    Close();
                }
                if (Text == "To Item Code Help For CheckList")
                {
                    ownerForm34.PassValue3(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txttoItem.Focus();
                    Close();
                }
                if (Text == "Help on From Supplier Code")
                {
                    // ownerForm35 numbers its supplier range setters PassValue1 and PassValue2
                    // rather than starting at PassValue.
                    ownerForm35.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm35.txtFSCode.Focus();
                    Close();
                }
                if (Text== "Help on From Supplier Wise Code")
                {
                    // The from and to supplier-wise captions both focus cmbFSupp.
                    ownerForm42.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    Close();
                }
                if (Text == "Help on To Supplier Wise Code")
                {
                    ownerForm42.PassValue5(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    Close();
                }
                if (Text == "Help on To Supplier Code")
                {
                    ownerForm35.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm35.txtTSCode.Focus();
                    Close();
                }
                if (Text == "From Code Help for Item Wise Ledger")
                {
                    // The item-wise ledger range on ownerForm36 follows the PassValue and
                    // PassValue1 pattern.
                    ownerForm36.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm36.cmbFrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Item Wise Ledger")
                {
                    ownerForm36.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm36.cmbtoCode.Focus();
                    Close();
                }
                if (Text == "From Code Help for Stock Status on Date")
                {
                    // The dated stock status range on ownerForm37 uses PassValue1 and PassValue2,
                    // so a new caption for this owner must use that numbering.
                    ownerForm37.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm37.cmbFrmCode.Focus();
                    Close();
                }
                if (Text == "To Code Help for Stock Status on Date")
                {
                    ownerForm37.PassValue2(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm37.cmbtoCode.Focus();
                    Close();
                }
                if (Text == "Cust Code Help For GC")
                {
                    // The GC customer pair on ownerForm38 and the customer amount pair on
                    // ownerForm40 both use PassValue for the first customer and PassValue1 for the
                    // second.
                    ownerForm38.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm38.cmbCustomer.Focus();
                    Close();
                }
                if (Text == "Cust Code Help For ToGC")
                {
                    ownerForm38.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm38.cmbToCust.Focus();
                    Close();
                }
                if(Text== "From Item Help for Item Quantity")
                {
                    // The item quantity range on ownerForm39 uses PassValue for From and
                    // PassValue1 for To.
                    ownerForm39.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    Close();
                }
                if(Text== "To Item Help for Item Quantity")
                {
                    ownerForm39.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    Close();
                }
                if (Text == "Cust Code Help For FCUSTAMT")
                {
                    ownerForm40.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm40.cmbFrmCust.Focus();
                    Close();
                }
                if (Text == "Cust Code Help For TCUSTAMT")
                {
                    ownerForm40.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm40.cmbToCust.Focus();
                    Close();
                }
                if(Text== "Help Purchase From Item Code")
                {
                    // Purchase and RI item ranges, on ownerForm44 and ownerForm45, follow the
                    // PassValue and PassValue1 pattern.
                    ownerForm44.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm44.cmbFICode.Focus();
                    Close();
                }
                if(Text== "Help Purchase To Item Code")
                {
                    ownerForm44.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm44.cmbTICode.Focus();
                    Close();
                }
                if(Text== "Help RI From Item Code")
                {
                    ownerForm45.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm45.cmbfrmItem.Focus();
                    Close();
                }
                if(Text== "Help RI To Item Code")
                {
                    ownerForm45.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm45.cmbtoItem.Focus();
                    Close();
                }
                if (Text == "ICODE HELP")
                {
                    // ICODE HELP moves no focus after sending its values, whereas IMCODE HELP on
                    // the same owner focuses txtIMCODE.
                    ownerForm47.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    Close();
                }
                if (Text == "IMCODE HELP")
                {
                    ownerForm47.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm47.txtIMCODE.Focus();
                    Close();
                }
                if (Text=="Help for Bar Print From Code")
                {
                    // The bar print code range on ownerForm53 uses PassValue1 and PassValue2.
                    ownerForm53.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm53.txtFCODE.Focus();
                    Close();
                }
                if (Text=="Help for Bar Print To Code")
                {
                    ownerForm53.PassValue2(id,nm);
                    this.Owner.Enabled=true;
                    ownerForm53.txtTCODE.Focus();
                    Close();
                }
                if (Text=="Employee Id help for EmpAtt")
                {
                    // The employee attendance and salary screens use named setters instead of
                    // numbered ones. ownerForm55 and ownerForm56 both expose PassFrmEmpId and
                    // PassToEmpId, but they are different owners with different focus targets.
                    ownerForm54.PassEmpId(id, nm);
                    this.Owner.Enabled=true;
                    ownerForm54.txtEMPID.Focus();
                    Close();
                }
                if(Text== "Employee Id help for From EmpSalary")
                {
                    ownerForm55.PassFrmEmpId(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm55.txtfrmEMP.Focus();
                    Close();
                }
                if(Text== "Employee Id help for To EmpSalary")
                {
                    ownerForm55.PassToEmpId(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm55.txttoEMP.Focus();
                    Close();
                }
                if (Text=="Employee Id help for From EmpAtt")
                {
                    ownerForm56.PassFrmEmpId(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm56.cmbFrmCode.Focus();
                    Close();
                }
                if (Text=="Employee Id help for To EmpAtt")
                {
                    ownerForm56.PassToEmpId(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm56.cmbToCode.Focus();
                    Close();
                }
                if(Text== "Help for From OT Item Code")
                {
                    // The OT item range on ownerForm57 follows the PassValue and PassValue1
                    // pattern.
                    ownerForm57.PassValue(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm57.cmbFICode.Focus();
                    Close();
                }
                if(Text== "Help for To OT Item Code")
                {
                    ownerForm57.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    ownerForm57.cmbTICode.Focus();
                    Close();
                }
                if (Text == "SALE NC Touch")
                {
                    // The no-charge touch sale sends only the customer id through PassCustCode and
                    // moves focus to txtDescription.
                    ownerForm58.PassCustCode(id);
                    this.Owner.Enabled = true;
                    ownerForm58.txtDescription.Focus();
                    Close();
                }
                if (Text == "QE Item Code")
                {
                    // Quotation item picks behave like the billing item lookups: PassValue1 with
                    // both values, then focus on numericUpDown3.
                    quotationEstimate.PassValue1(id, nm);
                    this.Owner.Enabled = true;
                    quotationEstimate.numericUpDown3.Focus();
                    Close();
                }
                if (Text== "Help on From Goods Return Supplier Code")
                {
                    // The goods return supplier range, on goodsReturnSupplierWise, does not set
                    // Owner.Enabled in either branch, so the owner keeps its current enabled
                    // state.
                    goodsReturnSupplierWise.PassValue1(id, nm);
                    goodsReturnSupplierWise.txtFSCode.Focus();
                    Close();
                }
                if (Text== "Help on To Goods Return Supplier Code")
                {
                    goodsReturnSupplierWise.PassValue2(id, nm);
                    goodsReturnSupplierWise.txtTSCode.Focus();
                    Close();
                }
                if (Text== "Help on From Item Purchase Entry Code")
                {
                    // The item-wise purchase entry range also leaves Owner.Enabled unchanged,
                    // sending From through PassValue1 and To through PassValue2.
                    itemWisePurchaseEntry.PassValue1(id, nm);
                    itemWisePurchaseEntry.cmbFrmItem.Focus();
                    Close();

                }
                if (Text== "Help on To Item Purchase Entry Code")
                {
                    itemWisePurchaseEntry.PassValue2(id, nm);
                    itemWisePurchaseEntry.cmbToItem.Focus();
                    Close();
                }
            }
            catch (Exception ex)
            {
                // The exception is only turned into a string and the result is not kept, so
                // nothing is logged or shown. If the failure happened before Close, this lookup
                // form stays open.
                ex.ToString();
            }
        }
    }
}
