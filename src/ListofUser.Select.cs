/*
 * Handles the Select button of a lookup form that several other forms share, using the form's
 * caption (Text) to decide which caller receives the chosen row. A first pass copies cell1 and
 * cell2 into the id and nm fields when the caption is one of the listed lookups. A second pass
 * matches the same caption to one owner-form field and one of its Pass methods, which receives id
 * alone or id and nm. Most branches then set Owner.Enabled to true, ask a control on that owner
 * form for focus and close this form. Text, pos, cell1, cell2 and the owner-form fields must all
 * be set before the click, and any exception is shown in message boxes instead of leaving the
 * handler.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// The click handler never reads sender or e; its result depends only on Text, pos, cell1,
        /// cell2 and the owner-form fields, so the same outcome follows whichever control raised
        /// the event.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Every step sits inside this try, so a Pass method that throws, a null owner-form
            // field or a failed Focus call goes to the catch at the end. The handler then returns
            // normally and this lookup form stays open.
            try
            {
                // First pass, for customer and supplier lookups. String == is an ordinal,
                // case-sensitive comparison, so a caption of "customer profile" in lower case
                // matches nothing here. If Text matches none of the first-pass blocks, id and nm
                // keep whatever values they held before the click.
                if (Text == "Customer Profile" || Text == "Supplier Code Help for AR Settlement" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help"
                    || Text== "From Supplier Code Help For CheckList" || Text== "To Supplier Code Help For CheckList" || Text== "Cust Code Help For GC" || Text== "Cust Code Help For ToGC" || Text== "Cust Code Help For FCUSTAMT" || Text== "Cust Code Help For TCUSTAMT")
                {
                    // This copy must run before the dispatch pass below, because every Pass call
                    // reads id and most also read nm. If the dispatch came first, the owner form
                    // would receive the previous selection instead of the current one.
                    id = cell1;
                    nm = cell2;
                }
                // Billing, party-ledger, bill-operation and sales-return customer captions. These
                // get the same copy of cell1 into id and cell2 into nm as the block above.
                if (Text == "POS Billing" || Text== "POS Billing Touch" || Text== "SALE NC Touch" || Text== "PARTY LEDGER HELP" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Help for Reference No" || Text== "SR CUST")
                {
                    id = cell1;
                    nm=cell2;
                }
                // Order Booking has its own block, but the effect is identical: id becomes cell1
                // and nm becomes cell2.
                if (Text == "Order Booking")
                {
                    id = cell1;
                    nm =cell2;
                }
                // Item-code lookups, including the range pickers (From/To pairs) that many report
                // forms use. The blocks in this pass only differ in their caption lists; each one
                // assigns the same two fields from the same two sources.
                if (Text == "Code" || Text == "Item Code" || Text== "QE Item Code" || Text == "Item Code Help" || Text == "Item Code Help Combo" || Text == "Help on Settlement Mode" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help for From OT Item Code" || Text == "Help for To OT Item Code" || Text== "Help Purchase From Item Code" || Text== "Help Purchase To Item Code" || Text== "Help RI From Item Code" || Text== "Help RI To Item Code" || Text== "Help for Bar Printing" || Text== "Help for Transfer Internal" || Text== "Help for Transfer Receipt" || Text== "Help for Transfer Issue" || Text== "Item Help for Purchase Order" || Text== "Item Help for Purchase Demand" || Text== "Item Help for Purchase Entry" || Text== "From Item Help for Stock Status" || Text== "To Item Help for Stock Status" || Text== "From Code Help for Quantity on Hand" || Text== "To Code Help for Quantity on Hand" || Text== "From Code Help for Stock Item" || Text== "To Code Help for Stock Item" || Text== "From Code Help for Stock Register" || Text== "To Code Help for Stock Register" || Text== "From Item Code Help For Sale/Purchase" || Text== "To Item Code Help For Sale/Purchase" || Text== "From Item Code Help For CheckList" || Text== "To Item Code Help For CheckList"
                    || Text== "From Code Help for Item Wise Ledger" || Text== "To Code Help for Item Wise Ledger" || Text== "From Code Help for Stock Status on Date" || Text== "To Code Help for Stock Status on Date" || Text== "From Item Help for Item Quantity" || Text== "To Item Help for Item Quantity" || Text== "Help on From Item Supplier Wise Code" || Text== "Help on To Item Supplier Wise Code" || Text== "ICODE HELP" || Text== "IMCODE HELP" || Text== "SR Code" || Text== "Help for Bar Print From Code" || Text== "Help for Bar Print To Code" || Text== "Help on From Item Purchase Entry Code" || Text== "Help on To Item Purchase Entry Code")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Category, unit-of-measure and supplier captions, including the supplier picker
                // opened from the item master and the supplier-wise report pairs.
                if (Text == "Category" || Text == "Help on Category Code" || Text== "Help on UOM Code" || Text == "Help for Category Code" || Text == "Help on Supplier Code" || Text == "Help for Supplier" || Text== "Supplier Help for Purchase Order" || Text== "Supplier Help for Purchase Demand" || Text== "Supplier Help for Purchase Entry" || Text== "Supplier Code on Item Master" || Text== "Help on From Supplier Code" || Text== "Help on To Supplier Code" || Text== "Help on From Supplier Wise Code" || Text== "Help on To Supplier Wise Code" || Text== "Help on From Goods Return Supplier Code" || Text== "Help on To Goods Return Supplier Code")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Employee captions, including the receiver picker for internal transfers and the
                // From/To employee pickers for salary and attendance.
                if (Text == "Help for Employee" || Text== "Employee Help for Purchase Order" || Text== "Employee Help for Purchase Demand" || Text== "Employee Help for Purchase Entry" || Text== "Received Help for Transfer Internal" || Text== "Employee Id help for EmpAtt" || Text== "Employee Id help for From EmpSalary" || Text== "Employee Id help for To EmpSalary" || Text== "Employee Id help for From EmpAtt" || Text== "Employee Id help for To EmpAtt")
                {
                    id = cell1;
                    nm = cell2;
                }
                // The reference-number captions below are tested in separate blocks. Each one sets
                // id from cell1 and nm from cell2, so the owner form gets the reference and its
                // second column the same way as the code lookups.
                if (Text== "Help Ref No for Transfer Issue")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Reference-number lookup for transfer receipts; the same pair copy.
                if (Text== "Help Ref No for Transfer Receipt")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Reference-number lookup for internal transfers; the same pair copy.
                if (Text== "Reference No Help for Transfer Internal")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Covers both the purchase-entry form and its report. The two captions are later
                // sent to different owner forms, ownerForm28 and ownerForm50.
                if (Text== "Reference No Help for Purchase Entry" || Text== "Reference No Help for Purchase Entry Report")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Reference-number lookup for wastage; the same pair copy.
                if (Text== "Reference No Help for Wastage")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Purchase-order and purchase-demand reference captions, plus the purchase-order
                // reference picked from inside purchase entry.
                if (Text== "Reference No Help for Purchase Order" || Text== "Reference No Help for Purchase Demand" || Text== "Reference No Help for Purchase Order in Purchase Entry")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Reference-number lookup for returns; this is the last first-pass block before
                // dispatch begins.
                if (Text== "Reference No Help for Return")
                {
                    id = cell1;
                    nm = cell2;
                }
                // Second pass: each block ties one caption to one owner-form field and Pass
                // method. For example, if Text is "Customer Profile" and cell1 holds "C001", the
                // first pass sets id to "C001", and this block then calls
                // ownerForm.PassValue("C001").
                if (Text == "Customer Profile")
                {
                   
                    // ownerForm.PassValue takes only id; nm was set above but this owner never
                    // receives it.
                    ownerForm.PassValue(id);
                    // Owner is the Form.Owner property and is a different reference from
                    // ownerForm. If either one is null, this branch throws and the catch reports
                    // it before Close is reached.
                    Owner.Enabled = true;
                    // Focus is requested on the owner's cmbCustCode while this form is still open,
                    // just before Close runs.
                    ownerForm.cmbCustCode.Focus();
                    // No return follows Close, so the remaining caption tests still run. Text is
                    // not reassigned in this method, so they do not match again.
                    this.Close();
                }
                if (Text== "POS Billing")
                {

                    // ownerForm1 is reached through two captions. "POS Billing" uses the
                    // one-argument PassValue(id), and "Code" further down uses PassValue1(id, nm).
                    ownerForm1.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm1.txtCode.Focus();
                    this.Close();
                }
                if (Text== "PARTY LEDGER HELP")
                {

                    // The party-ledger owner, ownerForm48, receives both the code and the name.
                    ownerForm48.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm48.txtPARTY.Focus();
                    this.Close();
                }
                if (Text== "POS Billing Touch")
                {

                    // The touch billing owner, ownerForm46, receives id only, like the non-touch
                    // billing branch above.
                    ownerForm46.PassValue(id);
                    Owner.Enabled = true;
                    ownerForm46.txtCustomer.Focus();
                    this.Close();
                }
                if (Text == "Customer Code for Bill Modify")
                {
                   
                    // ownerForm9 serves two captions. Customer codes arrive through PassValue, and
                    // item codes arrive through PassValue1 in the "Item Code for Bill Modify"
                    // block, which focuses a different control.
                    ownerForm9.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm9.txtCode.Focus();
                   this.Close();
                }
                if (Text == "Order Booking")
                {
                    
                        // ownerForm2 also serves the "Item Code" caption through PassValue1(id,
                        // nm). This customer path passes id alone.
                        ownerForm2.PassValue(id);
                        Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    this.Close();
                }
                if (Text == "Code")
                {
                   // The "Code" caption sends both values to ownerForm1 through PassValue1. Focus
                   // then goes to the owner's numericUpDown1 instead of a code box.
                   ownerForm1.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm1.numericUpDown1.Focus();
                    this.Close();
                }
               
                if (Text == "Help for Change Item Code")
                {

                    // The change-item-code owner, ownerForm12, receives both values, and focus
                    // returns to its cmbICode.
                    ownerForm12.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm12.cmbICode.Focus();
                    this.Close();
                }
                if (Text == "Item Code")
                {

                    // ownerForm2.PassValue1 is the item entry point of the order-booking owner
                    // that received a customer through PassValue earlier. Focus goes to
                    // numericUpDown3.
                    ownerForm2.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm2.numericUpDown3.Focus();
                    this.Close();
                }
                if (Text == "Item Code for Bill Modify")
                {

                    // This is the item counterpart of the customer branch on ownerForm9 above; it
                    // uses PassValue1 and focuses numericUpDown3.
                    ownerForm9.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm9.numericUpDown3.Focus();
                    this.Close();
                }
                if (Text == "Item Code Help")
                {

                    // ownerForm3 has three entry points chosen by caption: PassValue2 for item
                    // codes, PassValue3 for the supplier lookup and PassValue1 for categories. The
                    // same field is used each time, so the Pass method decides which box gets
                    // filled.
                    ownerForm3.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.txtICode.Focus();
                    this.Close();
                }
                if (Text == "Supplier Code on Item Master")
                {

                    // This branch passes the supplier pair through PassValue3 and puts focus on
                    // txtSUPPCODE of the same ownerForm3.
                    ownerForm3.PassValue3(id, nm);
                    ownerForm3.txtSUPPCODE.Focus();
                    this.Close();
                }
                if(Text== "Help on From Item Supplier Wise Code")
                {
                    // ownerForm42 is reached through four captions: PassValue2 and PassValue4 for
                    // the From and To items, and PassValue1 and PassValue5 for the From and To
                    // suppliers.
                    ownerForm42.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (Text== "Help on To Item Supplier Wise Code")
                {
                    // PassValue4 is the To-item entry point that pairs with PassValue2 in the
                    // block above.
                    ownerForm42.PassValue4(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (Text == "Item Code Help Combo")
                {

                    // The item-code combo owner, ownerForm4, receives both values, and focus
                    // returns to its txtCode.
                    ownerForm4.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm4.txtCode.Focus();
                    this.Close();
                }
                if (Text == "Category")
                {

                    // Categories go to ownerForm3 through PassValue1, and focus goes to
                    // cmbICategory.
                    ownerForm3.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm3.cmbICategory.Focus();
                    this.Close();
                }
                if (Text == "Help on Settlement Mode")
                {

                    // The settlement-mode owner, ownerForm5, receives id and nm, and focus returns
                    // to txtSCode.
                    ownerForm5.PassValue(id, nm);
                    Owner.Enabled = true;
                   ownerForm5.txtSCode.Focus();
                    this.Close();
                }
                if (Text == "Help on Category Code")
                {

                    // The category-code owner, ownerForm6, receives both values, and focus returns
                    // to its txtCode.
                    ownerForm6.PassValue(id, nm);
                    Owner.Enabled = true;
                   ownerForm6.txtCode.Focus();
                    this.Close();
                }
                if (Text== "Help on UOM Code")
                {
                    // The unit-of-measure owner, ownerForm7, receives both values, and focus
                    // returns to cmbUOMCode.
                    ownerForm7.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm7.cmbUOMCode.Focus();
                    this.Close();
                }
                if (Text == "Help for Category Code")
                {
                    
                    // ownerForm8 has two entry points: PassValue for the category code here, and
                    // PassValue1 for the supplier code in the next block.
                    ownerForm8.PassValue(id, nm);
                    Owner.Enabled = true;
                   ownerForm8.txtItemCategory.Focus();
                    this.Close();
                }
                if (Text == "Help on Supplier Code")
                {
                    
                    // The supplier pair goes to ownerForm8 through PassValue1, and focus goes to
                    // cmbSCode.
                    ownerForm8.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm8.cmbSCode.Focus();
                    this.Close();
                }
                if (Text == "Customer Code for Bill Operation")
                {
                   
                    // ownerForm10 is reached through three captions: PassValue for bill operation,
                    // PassValue1 for cancellation and PassCustCode for undo.
                    ownerForm10.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm10.cmbCCode.Focus();
                    this.Close();
                }
                if (Text == "Customer Code for Bill Cancellation")
                {

                    // Cancellation uses PassValue1 on ownerForm10, and focus goes to txtBCId
                    // instead of the customer box.
                    ownerForm10.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm10.txtBCId.Focus();
                    this.Close();
                }
                if (Text == "Customer Code help for Undo Bill")
                {

                    // This branch makes no Focus call, so after Close the owner form's own focus
                    // handling decides which control is active.
                    ownerForm10.PassCustCode(id, nm);
                    Owner.Enabled = true;
                    this.Close();
                }
                if (Text == "Item Code for Bill Refund")
                {

                    // The bill-refund owner, ownerForm11, receives the item pair, and focus
                    // returns to txtCode.
                    ownerForm11.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm11.txtCode.Focus();
                    this.Close();
                }
                if (Text == "Help for Reference No")
                {

                    // The reference-number owner, ownerForm13, receives both values, and focus
                    // returns to txtRefNo.
                    ownerForm13.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm13.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "Supplier Code Help for AR Settlement")
                {

                    // ownerForm14 takes suppliers through PassValue and customers through
                    // PassValue1 in the next block; each path focuses its own code box.
                    ownerForm14.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm14.txtSCode.Focus();
                    this.Close();
                }
                if (Text == "Customer Code Help for AR Settlement")
                {

                    // The customer pair goes to ownerForm14 through PassValue1, and focus goes to
                    // txtCCode.
                    ownerForm14.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm14.txtCCode.Focus();
                    this.Close();
                }
                if (Text == "Help for From Item Code")
                {

                    // ownerForm20 splits its item range across two methods: PassValue for the From
                    // caption here, and PassValue1 for the To caption below.
                    ownerForm20.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm20.cmbFICode.Focus();
                    this.Close();
                }
                if (Text == "Help for To Item Code")
                {

                    // The To item goes to ownerForm20 through PassValue1, and focus goes to
                    // cmbTICode.
                    ownerForm20.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm20.cmbTICode.Focus();
                    this.Close();
                }

                if (Text == "Help for Physical Stock")
                {

                    // The physical-stock owner, ownerForm15, receives both values, and focus
                    // returns to txtCode.
                    ownerForm15.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm15.txtCode.Focus();
                    this.Close();
                }
                if (Text == "Help for Wastage")
                {

                    // ownerForm18 has three entry points: PassValue for items, PassValue2 for
                    // reference numbers and PassValue1 for employees in the "Help for Employee"
                    // block.
                    ownerForm18.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.numericUpDown1.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Wastage")
                {

                    // The reference pair goes to ownerForm18 through PassValue2, and focus goes to
                    // txtRefNo.
                    ownerForm18.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "Help for Return")
                {

                    // ownerForm19 has three entry points: PassValue for items, PassValue1 for
                    // suppliers and PassValue2 for reference numbers.
                    ownerForm19.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.txtCode.Focus();
                    this.Close();
                }
                if (Text == "Help for Employee")
                {

                    // The employee pair reaches ownerForm18 through PassValue1, although this
                    // block sits among the return branches.
                    ownerForm18.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm18.cmbECode.Focus();
                    this.Close();
                }
                if (Text == "Help for Supplier")
                {

                    // The supplier pair goes to ownerForm19 through PassValue1, and focus goes to
                    // cmbSCode.
                    ownerForm19.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.cmbSCode.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Return")
                {

                    // The reference pair goes to ownerForm19 through PassValue2, and focus goes to
                    // txtRefNo.
                    ownerForm19.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm19.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "Help for Bar Printing")
                {

                    // The bar-printing owner, ownerForm21, receives the item pair, and focus goes
                    // to its textBox1.
                    ownerForm21.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm21.textBox1.Focus();
                    this.Close();
                }
                if (Text == "Help for Transfer Internal")
                {

                    // ownerForm22 has three entry points: PassValue for items, PassValue1 for the
                    // receiver and PassValue2 for the reference number.
                    ownerForm22.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtICode.Focus();
                    this.Close();
                }
                if (Text == "Received Help for Transfer Internal")
                {

                    // The receiver pair goes to ownerForm22 through PassValue1, and focus goes to
                    // txtReceived.
                    ownerForm22.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtReceived.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Transfer Internal")
                {

                    // The reference pair goes to ownerForm22 through PassValue2, and focus goes to
                    // txtRefNo.
                    ownerForm22.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm22.txtRefNo.Focus();
                    this.Close();
                }

                if (Text == "Help for Transfer Receipt")
                {
                    // ownerForm23 takes items through PassValue and reference numbers through
                    // PassValue1.
                    ownerForm23.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm23.txtICode.Focus();
                    this.Close();
                }
                if (Text == "Help Ref No for Transfer Receipt")
                {

                    // The transfer-receipt reference goes to ownerForm23 through PassValue1, and
                    // focus goes to txtRefNo.
                    ownerForm23.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm23.txtRefNo.Focus();
                    this.Close();
                }

                if (Text == "Help for Transfer Issue")
                {
                    // ownerForm24 follows the same split, PassValue for items and PassValue1 for
                    // references; the item path focuses numericUpDown1.
                    ownerForm24.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm24.numericUpDown1.Focus();
                    this.Close();
                }
                if (Text == "Help Ref No for Transfer Issue")
                {

                    // The transfer-issue reference goes to ownerForm24 through PassValue1, and
                    // focus goes to txtRefNo.
                    ownerForm24.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm24.txtRefNo.Focus();
                    this.Close();
                }

                if (Text == "From Customer Help")
                {
                    // ownerForm25 takes the From customer through PassValue and the To customer
                    // through PassValue1, and each focuses its own box.
                    ownerForm25.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm25.txtFCust.Focus();
                    this.Close();
                }
                if (Text == "To Customer Help")
                {

                    // The To customer goes to ownerForm25 through PassValue1, and focus goes to
                    // txtTCust.
                    ownerForm25.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm25.txtTCust.Focus();
                    this.Close();
                }
                if (Text== "Customer Ledger Help")
                {
                   
                    // The customer-ledger owner, ownerForm26, receives both values, and focus
                    // returns to txtCustCode.
                    ownerForm26.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm26.txtCustCode.Focus();
                    this.Close();
                }
                if (Text == "Supplier Help for Purchase Order")
                {
                    // Purchase order (ownerForm27) and purchase demand (ownerForm52) number their
                    // methods the same way: PassValue for supplier, PassValue1 for employee,
                    // PassValue2 for item and PassValue3 for reference. That is why their blocks
                    // alternate below.
                    ownerForm27.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtSupplier.Focus();
                    this.Close();
                }
                if (Text== "Supplier Help for Purchase Demand")
                {
                    // This is the purchase-demand twin of the block above, on ownerForm52.
                    ownerForm52.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm52.txtSupplier.Focus();
                    this.Close();
                }
                if (Text == "Employee Help for Purchase Order")
                {
                    // The employee pair goes to ownerForm27 through PassValue1, and focus goes to
                    // txtEmpCode.
                    ownerForm27.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtEmpCode.Focus();
                    this.Close();
                }
                if (Text== "Employee Help for Purchase Demand")
                {
                    // The employee pair goes to ownerForm52 through PassValue1, mirroring the
                    // purchase-order branch.
                    ownerForm52.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm52.txtEmpCode.Focus();
                    this.Close();
                }
                if (Text == "Item Help for Purchase Order")
                {
                    // After an item is picked, focus goes to txtRate instead of the code box, so
                    // the next entry on ownerForm27 is the rate.
                    ownerForm27.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtRate.Focus();
                    this.Close();
                }
                if (Text== "Item Help for Purchase Demand")
                {
                    // ownerForm52 gets the same item handling, with focus going to txtRate.
                    ownerForm52.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm52.txtRate.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Purchase Order")
                {

                    // The purchase-order reference goes to ownerForm27 through PassValue3.
                    ownerForm27.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm27.txtRefNo.Focus();
                    this.Close();
                }
                if (Text== "Reference No Help for Purchase Demand")
                {
                    // The purchase-demand reference goes to ownerForm52 through PassValue3.
                    ownerForm52.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm52.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Purchase Order in Purchase Entry")
                {

                    // ownerForm28 uses PassValue4 for the purchase-order reference chosen inside
                    // purchase entry. It also has PassValue for the supplier, PassValue2 for the
                    // item and PassValue3 for its own reference.
                    ownerForm28.PassValue4(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtPONO.Focus();
                    this.Close();
                }
                if (Text == "Supplier Help for Purchase Entry")
                {
                    // The supplier pair goes to ownerForm28 through PassValue, and focus goes to
                    // txtSupCode.
                    ownerForm28.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtSupCode.Focus();
                    this.Close();
                }
                if (Text == "Item Help for Purchase Entry")
                {
                    // As in purchase order, choosing an item on ownerForm28 moves focus to
                    // txtRate.
                    ownerForm28.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtRate.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Purchase Entry")
                {
                    // The purchase-entry reference goes to ownerForm28 through PassValue3.
                    ownerForm28.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm28.txtRefNo.Focus();
                    this.Close();
                }
                if (Text == "Reference No Help for Purchase Entry Report")
                {
                    // The report caption goes to a separate owner, ownerForm50, through its
                    // PassValue3, and focus goes to cmbRefNo.
                    ownerForm50.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm50.cmbRefNo.Focus();
                    this.Close();
                }
                if (Text == "From Item Help for Stock Status")
                {
                    // This caption is shared by two stock forms, and the pos field picks the one
                    // that receives the values: "Stock Status" selects ownerForm29 and "Stock
                    // Status On Sale Rate" selects ownerForm43. If pos holds neither string,
                    // nothing is passed and this form stays open.
                    if(pos== "Stock Status")
                    {
                        // Both stock forms take the From item through PassValue1 and focus
                        // cmbFrmCode.
                        ownerForm29.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm29.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (pos== "Stock Status On Sale Rate")
                    {
                        // The From item goes to ownerForm43 through PassValue1, the same method
                        // number as on ownerForm29.
                        ownerForm43.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm43.cmbFrmCode.Focus();
                        this.Close();
                    }
                    
                }
                if (Text == "To Item Help for Stock Status")
                {
                    // The To caption uses the same pos switch; both forms take the To item through
                    // PassValue2 and focus cmbtoCode.
                    if(pos== "Stock Status")
                    {
                        // The To item goes to ownerForm29 through PassValue2.
                        ownerForm29.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm29.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (pos== "Stock Status On Sale Rate")
                    {
                        // The To item goes to ownerForm43 through PassValue2.
                        ownerForm43.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm43.cmbtoCode.Focus();
                        this.Close();
                    }
                   
                }
                if (Text== "From Code Help for Quantity on Hand")
                {
                    // ownerForm30 takes its range through PassValue for the From code and
                    // PassValue1 for the To code.
                    ownerForm30.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbfrmcode.Focus();
                    this.Close();
                }
                if (Text == "To Code Help for Quantity on Hand")
                {
                    // The To code goes to ownerForm30 through PassValue1, and focus goes to
                    // cmbtocode.
                    ownerForm30.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm30.cmbtocode.Focus();
                    this.Close();
                }
                if (Text == "From Code Help for Stock Item")
                {
                    // ownerForm31 follows the same PassValue and PassValue1 range pattern for
                    // stock items.
                    ownerForm31.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbfrmCode.Focus();
                    this.Close();
                }
                if (Text == "To Code Help for Stock Item")
                {
                    // The To code goes to ownerForm31 through PassValue1, and focus goes to
                    // cmbtoCode.
                    ownerForm31.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm31.cmbtoCode.Focus();
                    this.Close();
                }
                if (Text == "From Code Help for Stock Register")
                {
                    // The stock-register range goes to ownerForm32 through PassValue for From and
                    // PassValue1 for To.
                    ownerForm32.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbfrmCode.Focus();
                    this.Close();
                }
                if (Text == "To Code Help for Stock Register")
                {
                    // The To code goes to ownerForm32 through PassValue1, and focus goes to
                    // cmbtoCode.
                    ownerForm32.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm32.cmbtoCode.Focus();
                    this.Close();
                }
                if (Text== "From Item Code Help For Sale/Purchase")
                {
                    // The sale/purchase item range goes to ownerForm33 through PassValue for From
                    // and PassValue1 for To.
                    ownerForm33.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbfrmitem.Focus();
                    this.Close();
                }
                if (Text== "To Item Code Help For Sale/Purchase")
                {
                    // The To item goes to ownerForm33 through PassValue1, and focus goes to
                    // cmbtoitem.
                    ownerForm33.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm33.cmbtoitem.Focus();
                    this.Close();
                }
                if (Text== "From Supplier Code Help For CheckList")
                {
                    // ownerForm34 has four entry points: PassValue and PassValue1 for the supplier
                    // range, and PassValue2 and PassValue3 for the item range.
                    ownerForm34.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmsupplier.Focus();
                    this.Close();
                }
                if (Text== "To Supplier Code Help For CheckList")
                {
                    // The To supplier goes to ownerForm34 through PassValue1, and focus goes to
                    // txttoSupplier.
                    ownerForm34.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoSupplier.Focus();
                    this.Close();
                }
                if (Text== "From Item Code Help For CheckList")
                {
                    // The From item goes to ownerForm34 through PassValue2, and focus goes to
                    // txtfrmItem.
                    ownerForm34.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txtfrmItem.Focus();
                    this.Close();
                }
                if (Text== "To Item Code Help For CheckList")
                {
                    // The To item goes to ownerForm34 through PassValue3, and focus goes to
                    // txttoItem.
                    ownerForm34.PassValue3(id, nm);
                    Owner.Enabled = true;
                    ownerForm34.txttoItem.Focus();
                    this.Close();
                }
                if (Text == "Help on From Supplier Code")
                {
                    // ownerForm35 numbers its range methods from 1: PassValue1 for the From
                    // supplier, and PassValue2 for the To supplier in the block after the two
                    // supplier-wise branches.
                    ownerForm35.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm35.txtFSCode.Focus();
                    this.Close();
                }
                if (Text== "Help on From Supplier Wise Code")
                {
                    // The From supplier goes to ownerForm42 through PassValue1, one of its four
                    // caption-selected entry points.
                    ownerForm42.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (Text== "Help on To Supplier Wise Code")
                {
                    // The To supplier goes to ownerForm42 through PassValue5, which pairs with
                    // PassValue1 above.
                    ownerForm42.PassValue5(id, nm);
                    Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (Text == "Help on To Supplier Code")
                {

                    // The To supplier goes to ownerForm35 through PassValue2, and focus goes to
                    // txtTSCode.
                    ownerForm35.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm35.txtTSCode.Focus();
                    this.Close();
                }
                if (Text== "From Code Help for Item Wise Ledger")
                {
                    // The item-wise-ledger range goes to ownerForm36 through PassValue for From
                    // and PassValue1 for To.
                    ownerForm36.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbFrmCode.Focus();
                    this.Close();
                }
                if (Text== "To Code Help for Item Wise Ledger")
                {
                    // The To code goes to ownerForm36 through PassValue1, and focus goes to
                    // cmbtoCode.
                    ownerForm36.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm36.cmbtoCode.Focus();
                    this.Close();
                }
                if (Text== "From Code Help for Stock Status on Date")
                {
                    // ownerForm37, like the stock-status forms, uses PassValue1 for From and
                    // PassValue2 for To.
                    ownerForm37.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbFrmCode.Focus();
                    this.Close();
                }
                if (Text== "To Code Help for Stock Status on Date")
                {
                    // The To code goes to ownerForm37 through PassValue2, and focus goes to
                    // cmbtoCode.
                    ownerForm37.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm37.cmbtoCode.Focus();
                    this.Close();
                }
                if (Text== "Cust Code Help For GC")
                {
                    // The customer range goes to ownerForm38 through PassValue for From and
                    // PassValue1 for To.
                    ownerForm38.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbCustomer.Focus();
                    this.Close();
                }
                if (Text== "Cust Code Help For ToGC")
                {
                    // The To customer goes to ownerForm38 through PassValue1, and focus goes to
                    // cmbToCust.
                    ownerForm38.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm38.cmbToCust.Focus();
                    this.Close();
                }
                if (Text== "From Item Help for Item Quantity")
                {
                    // The item-quantity range goes to ownerForm39 through PassValue for From and
                    // PassValue1 for To.
                    ownerForm39.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                if (Text== "To Item Help for Item Quantity")
                {
                    // The To item goes to ownerForm39 through PassValue1.
                    ownerForm39.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                if (Text== "Cust Code Help For FCUSTAMT")
                {
                    // The customer-amount range goes to ownerForm40 through PassValue for From and
                    // PassValue1 for To.
                    ownerForm40.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbFrmCust.Focus();
                    this.Close();
                }
                if (Text== "Cust Code Help For TCUSTAMT")
                {
                    // The To customer goes to ownerForm40 through PassValue1, and focus goes to
                    // cmbToCust.
                    ownerForm40.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm40.cmbToCust.Focus();
                    this.Close();
                }
                if (Text== "Help Purchase From Item Code")
                {
                    // The purchase item range goes to ownerForm44 through PassValue for From and
                    // PassValue1 for To.
                    ownerForm44.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.cmbFICode.Focus();
                    this.Close();
                }
                if (Text== "Help Purchase To Item Code")
                {
                    // The To item goes to ownerForm44 through PassValue1, and focus goes to
                    // cmbTICode.
                    ownerForm44.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm44.cmbTICode.Focus();
                    this.Close();
                }
                if (Text== "Help RI From Item Code")
                {
                    // The RI item range goes to ownerForm45 through PassValue for From and
                    // PassValue1 for To.
                    ownerForm45.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm45.cmbfrmItem.Focus();
                    this.Close();
                }
                if (Text== "Help RI To Item Code")
                {
                    // The To item goes to ownerForm45 through PassValue1, and focus goes to
                    // cmbtoItem.
                    ownerForm45.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm45.cmbtoItem.Focus();
                    this.Close();
                }
                if (Text== "ICODE HELP")
                {
                    // ownerForm47 takes ICODE through PassValue without a Focus call, while IMCODE
                    // goes through PassValue1 and focuses txtIMCODE.
                    ownerForm47.PassValue(id, nm);
                    Owner.Enabled = true;
                    this.Close();
                }
                if (Text== "IMCODE HELP")
                {
                    // The IMCODE pair goes to ownerForm47 through PassValue1.
                    ownerForm47.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm47.txtIMCODE.Focus();
                    this.Close();
                }
                if (Text== "SR CUST")
                {
                    // ownerForm49 takes the customer through PassValue and the item code through
                    // PassValue1.
                    ownerForm49.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.txtCustomer.Focus();
                    this.Close();
                }
                if (Text== "SR Code")
                {
                    // The item code goes to ownerForm49 through PassValue1, and focus goes to
                    // txtCode.
                    ownerForm49.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm49.txtCode.Focus();
                    this.Close();
                }
                if (Text== "Help for Bar Print From Code")
                {
                    // The bar-print range goes to ownerForm53 through PassValue1 for From and
                    // PassValue2 for To.
                    ownerForm53.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm53.txtFCODE.Focus();
                    this.Close();
                }
                if (Text== "Help for Bar Print To Code")
                {
                    // The To code goes to ownerForm53 through PassValue2, and focus goes to
                    // txtTCODE.
                    ownerForm53.PassValue2(id, nm);
                    Owner.Enabled = true;
                    ownerForm53.txtTCODE.Focus();
                    this.Close();
                }
                if (Text== "Employee Id help for EmpAtt")
                {
                    // The employee methods on ownerForm54 to ownerForm56 have descriptive names
                    // (PassEmpId, PassFrmEmpId, PassToEmpId) instead of numbered PassValue
                    // overloads.
                    ownerForm54.PassEmpId(id, nm);
                    Owner.Enabled = true;
                    ownerForm54.txtEMPID.Focus();
                    this.Close();
                }
                if (Text== "Employee Id help for From EmpSalary")
                {
                    // The From employee goes to ownerForm55 through PassFrmEmpId, and focus goes
                    // to txtfrmEMP.
                    ownerForm55.PassFrmEmpId(id, nm);
                    Owner.Enabled = true;
                    ownerForm55.txtfrmEMP.Focus();
                    this.Close();
                }
                if (Text== "Employee Id help for To EmpSalary")
                {
                    // The To employee goes to ownerForm55 through PassToEmpId, and focus goes to
                    // txttoEMP.
                    ownerForm55.PassToEmpId(id, nm);
                    Owner.Enabled = true;
                    ownerForm55.txttoEMP.Focus();
                    this.Close();
                }
                if (Text== "Employee Id help for From EmpAtt")
                {
                    // ownerForm56 uses the same PassFrmEmpId and PassToEmpId pair as ownerForm55,
                    // but focuses combo boxes.
                    ownerForm56.PassFrmEmpId(id, nm);
                    Owner.Enabled = true;
                    ownerForm56.cmbFrmCode.Focus();
                    this.Close();
                }
                if (Text== "Employee Id help for To EmpAtt")
                {
                    // The To employee goes to ownerForm56 through PassToEmpId, and focus goes to
                    // cmbToCode.
                    ownerForm56.PassToEmpId(id, nm);
                    Owner.Enabled = true;
                    ownerForm56.cmbToCode.Focus();
                    this.Close();
                }
                if (Text== "Help for From OT Item Code")
                {
                    // The OT item range goes to ownerForm57 through PassValue for From and
                    // PassValue1 for To.
                    ownerForm57.PassValue(id, nm);
                    Owner.Enabled = true;
                    ownerForm57.cmbFICode.Focus();
                    this.Close();
                }
                if (Text== "Help for To OT Item Code")
                {
                    // The To item goes to ownerForm57 through PassValue1, and focus goes to
                    // cmbTICode.
                    ownerForm57.PassValue1(id, nm);
                    Owner.Enabled = true;
                    ownerForm57.cmbTICode.Focus();
                    this.Close();
                }
                if (Text== "SALE NC Touch")
                {
                    // ownerForm58 receives id alone through PassCustCode, and focus then goes to
                    // txtDescription instead of a code box.
                    ownerForm58.PassCustCode(id);
                    Owner.Enabled = true;
                    ownerForm58.txtDescription.Focus();
                    this.Close();
                }
                if (Text== "QE Item Code")
                {
                    // This owner is a named field, quotationEstimate, instead of a numbered
                    // ownerForm; it takes the item pair through PassValue1 and focuses
                    // numericUpDown3.
                    quotationEstimate.PassValue1(id, nm);
                    Owner.Enabled = true;
                    quotationEstimate.numericUpDown3.Focus();
                    this.Close();
                }
                if (Text== "Help on From Goods Return Supplier Code")
                {
                    // goodsReturnSupplierWise takes the From supplier through PassValue1 and the
                    // To supplier through PassValue2. Neither block touches Owner.Enabled.
                    goodsReturnSupplierWise.PassValue1(id, nm);
                    goodsReturnSupplierWise.txtFSCode.Focus();
                    this.Close();
                }
                if (Text== "Help on To Goods Return Supplier Code")
                {
                    // The To supplier goes to goodsReturnSupplierWise through PassValue2, and
                    // focus goes to txtTSCode.
                    goodsReturnSupplierWise.PassValue2(id, nm);
                    goodsReturnSupplierWise.txtTSCode.Focus();
                    this.Close();
                }
                if (Text== "Help on From Item Purchase Entry Code")
                {
                    // itemWisePurchaseEntry takes the From item through PassValue1 and the To item
                    // through PassValue2, again without touching Owner.Enabled.
                    itemWisePurchaseEntry.PassValue1(id, nm);
                    itemWisePurchaseEntry.cmbFrmItem.Focus();
                    this.Close();
                }
                if (Text== "Help on To Item Purchase Entry Code")
                {
                    // The To item goes to itemWisePurchaseEntry through PassValue2, and focus goes
                    // to cmbToItem.
                    itemWisePurchaseEntry.PassValue2(id, nm);
                    itemWisePurchaseEntry.cmbToItem.Focus();
                    this.Close();
                }
               
            }
            catch (Exception ae)
            {
                // Exception.ToString gives the type, message and stack trace. The second box then
                // shows "Please Select Code" whatever the cause, so an error inside an owner's
                // Pass method also produces it. If the throw comes before Close, this lookup form
                // stays open for another try.
                MessageBox.Show(ae.ToString());
                MessageBox.Show("Please Select Code");

            }

        }

    }
}
