/*
 * Handles a click on a cell of dataGridView1 by sending the current selection back to the form
 * that opened this help list. The form's caption, this.Text, selects the mode. A first pass of
 * caption tests copies cell1 into id and cell2 into nm. A second pass picks, for that caption,
 * which owner form, receiver method and target control to use. Most matched branches pass id, and
 * usually nm, to a Pass method on an ownerForm reference or named form field, re-enable
 * this.Owner, focus the target control and close this dialog. Two captions also read pos to choose
 * between two stock status forms.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser
    {
        /// <summary>
        /// Runs on each content click in dataGridView1 and returns nothing; its only effects are
        /// the calls made on the owner forms, the focus change and closing this form. The e
        /// argument is not read, so id and nm come from cell1 and cell2 as they stand when the
        /// click arrives. The form must have been opened with one of the exact captions tested
        /// below.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // All steps, including the calls into the owner forms, share this one try. If a Pass
            // method or Focus call throws, the rest of that branch is skipped and Close is not
            // reached, but the steps that ran before it stay done.
            try
            {
                // First pass: for customer captions, copy cell1 into id and cell2 into nm. String
                // == compares the whole value exactly and is case-sensitive, so "customer profile"
                // would match none of these captions.
                if (this.Text == "Customer Profile" || this.Text == "Supplier Code Help for AR Settlement" || this.Text == "Customer Code Help for AR Settlement" || this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill" || this.Text == "From Customer Help" || this.Text == "To Customer Help" || this.Text == "Customer Ledger Help" || this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC" || this.Text == "Cust Code Help For FCUSTAMT" || this.Text == "Cust Code Help For TCUSTAMT")
                {
                    // Every first-pass group performs this same pair of assignments, so the
                    // grouping only decides whether the copy happens; the dispatch below reads id
                    // and nm, so the copy has to come first.
                    this.id = this.cell1; this.nm = this.cell2;
                }
                // Billing and sales captions. POS Billing Touch and SALE NC Touch later pass only
                // id, but nm is still copied here.
                if (this.Text == "POS Billing" || this.Text == "POS Billing Touch" || this.Text == "SALE NC Touch" || this.Text == "PARTY LEDGER HELP" || this.Text == "Customer Code for Bill Modify" || this.Text == "Customer Code for Bill Operation" || this.Text == "Help for Reference No" || this.Text == "SR CUST")
                {
                    this.id = this.cell1; this.nm = this.cell2;
                }
                // Order Booking has its own test, though its body is identical to the others; it
                // later passes only id to ownerForm2.PassValue.
                if (this.Text == "Order Booking")
                {
                    this.id = this.cell1; this.nm = this.cell2;
                }
                // Item code captions, the largest group. They cover item lookups for billing,
                // stock, transfers, purchasing, report ranges and barcode printing. Range reports
                // have separate From and To captions so the same dialog can fill either end.
                if (this.Text == "Code" || this.Text == "Item Code" || this.Text == "QE Item Code" || this.Text == "Item Code Help" || this.Text == "Help on From Item Supplier Wise Code" || this.Text == "Help on To Item Supplier Wise Code" || this.Text == "Item Code Help Combo" || this.Text == "Help on Settlement Mode" || this.Text == "Item Code for Bill Modify" || this.Text == "Item Code for Bill Refund" || this.Text == "Help for Change Item Code" || this.Text == "Help for From Item" || this.Text == "Help for To Item" || this.Text == "Help for Physical Stock" || this.Text == "Help for MRN" || this.Text == "Help for Gate Entry" || this.Text == "Help for Wastage" || this.Text == "Help for Return" || this.Text == "Help for From Item Code" || this.Text == "Help for To Item Code" || this.Text == "Help for From OT Item Code" || this.Text == "Help for To OT Item Code" || this.Text == "Help Purchase From Item Code" || this.Text == "Help Purchase To Item Code" || this.Text == "Help RI From Item Code" || this.Text == "Help RI To Item Code" || this.Text == "Help for Bar Printing" || this.Text == "Help for Transfer Internal" || this.Text == "Help for Transfer Receipt" || this.Text == "Help for Transfer Issue" || this.Text == "Item Help for Purchase Order" || this.Text == "Item Help for Purchase Demand" || this.Text == "Item Help for Purchase Entry" || this.Text == "From Item Help for Stock Status" || this.Text == "To Item Help for Stock Status" || this.Text == "From Code Help for Quantity on Hand" || this.Text == "To Code Help for Quantity on Hand" || this.Text == "From Code Help for Stock Item" || this.Text == "To Code Help for Stock Item" || this.Text == "From Code Help for Stock Register" || this.Text == "To Code Help for Stock Register" || this.Text == "From Item Code Help For Sale/Purchase" || this.Text == "To Item Code Help For Sale/Purchase" || this.Text == "From Item Code Help For CheckList" || this.Text == "To Item Code Help For CheckList" || this.Text == "From Code Help for Item Wise Ledger" || this.Text == "To Code Help for Item Wise Ledger" || this.Text == "From Code Help for Stock Status on Date" || this.Text == "To Code Help for Stock Status on Date" || this.Text == "From Item Help for Item Quantity" || this.Text == "To Item Help for Item Quantity" || this.Text == "ICODE HELP" || this.Text == "IMCODE HELP" || this.Text == "SR Code" || this.Text == "Help for Bar Print From Code" || this.Text == "Help for Bar Print To Code" || this.Text == "Help on From Item Purchase Entry Code" || this.Text == "Help on To Item Purchase Entry Code")
                {
                    this.id = this.cell1; this.nm = this.cell2;
                }

                // Category, UOM and supplier lookups share the same copy.
                if (this.Text == "Category" || this.Text == "Help on Category Code" || this.Text == "Help on UOM Code" || this.Text == "Help for Category Code" || this.Text == "Help on Supplier Code" || this.Text == "Help for Supplier" || this.Text == "Supplier Help for Purchase Order" || this.Text == "Supplier Help for Purchase Demand" || this.Text == "Supplier Help for Purchase Entry" || this.Text == "Supplier Code on Item Master" || this.Text == "From Supplier Code Help For CheckList" || this.Text == "To Supplier Code Help For CheckList" || this.Text == "Help on From Supplier Code" || this.Text == "Help on To Supplier Code" || this.Text == "Help on From Supplier Wise Code" || this.Text == "Help on To Supplier Wise Code" || this.Text == "Help on From Goods Return Supplier Code" || this.Text == "Help on To Goods Return Supplier Code")
                {
                    this.id = this.cell1; this.nm = this.cell2;
                }
                // Employee captions, including Received Help for Transfer Internal, which later
                // goes to ownerForm22.PassValue1.
                if (this.Text == "Help for Employee" || this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Demand" || this.Text == "Employee Help for Purchase Entry" || this.Text == "Received Help for Transfer Internal" || this.Text == "Employee Id help for EmpAtt" || this.Text == "Employee Id help for From EmpSalary" || this.Text == "Employee Id help for To EmpSalary" || this.Text == "Employee Id help for From EmpAtt" || this.Text == "Employee Id help for To EmpAtt")
                {
                    this.id = this.cell1; this.nm = this.cell2;
                }
                // Reference number captions follow, each in its own test or a small group. The
                // split changes nothing here, because every body performs the identical copy.
                if (this.Text == "Help Ref No for Transfer Issue")
                {
                    this.id = this.cell1; this.nm = this.cell2;
                }
                // Transfer receipt references are later passed to ownerForm23.PassValue1.
                if (this.Text == "Help Ref No for Transfer Receipt")
                {
                    this.id = this.cell1; this.nm = this.cell2;
                }
                // Transfer internal references are later passed to ownerForm22.PassValue2.
                if (this.Text == "Reference No Help for Transfer Internal")
                {
                    this.id = this.cell1; this.nm = this.cell2;
                }
                // Both purchase entry reference captions are copied here but go to different forms
                // later: ownerForm28 for the entry screen and ownerForm50 for the report.
                if (this.Text == "Reference No Help for Purchase Entry" || this.Text == "Reference No Help for Purchase Entry Report")
                {
                    this.id = this.cell1; this.nm = this.cell2;
                }
                // Wastage references are later passed to ownerForm18.PassValue2.
                if (this.Text == "Reference No Help for Wastage")
                {
                    this.id = this.cell1; this.nm = this.cell2;
                }
                // Purchase order and purchase demand references later go to ownerForm27 and
                // ownerForm52. The in-entry variant goes to ownerForm28.PassValue4.
                if (this.Text == "Reference No Help for Purchase Order" || this.Text == "Reference No Help for Purchase Demand" || this.Text == "Reference No Help for Purchase Order in Purchase Entry")
                {
                    this.id = this.cell1; this.nm = this.cell2;
                }
                // Return references later go to ownerForm19.PassValue2, beside PassValue and
                // PassValue1 for that form's item and supplier fields.
                if (this.Text == "Reference No Help for Return")
                {
                    this.id = this.cell1; this.nm = this.cell2;
                }


                // Second pass: dispatch. These are separate if statements, not else-if, so the
                // remaining comparisons still run after a branch has called Close. Only one branch
                // acts for a caption as long as no caption is tested twice. Within a branch the
                // order is: pass the values, re-enable the owner, focus the target, then close.
                if (this.Text == "Customer Profile")
                {
                    // Customer Profile passes only id; the owner receives it through PassValue,
                    // and focus then goes to its customer code combo.
                    ownerForm.PassValue(this.id);
                    // Re-enabling this.Owner before the Focus call matters because WinForms
                    // controls on a disabled form cannot take focus. If this line were moved after
                    // Focus, the focus request would have no effect.
                    this.Owner.Enabled = true;
                    // Focus is set while this dialog is still open; Close on the next line then
                    // removes the dialog.
                    ownerForm.cmbCustCode.Focus();
                    // Close does not return from the method, so the comparisons that follow still
                    // run after this point.
                    this.Close();
                }
                // POS Billing uses ownerForm1. The same form also serves the Code caption below
                // through PassValue1, which takes both id and nm.
                if (this.Text == "POS Billing")
                {
                    ownerForm1.PassValue(this.id);
                    this.Owner.Enabled = true;
                    ownerForm1.txtCode.Focus();
                    this.Close();
                }
                // PARTY LEDGER HELP is upper case and must match exactly. It passes id and nm to
                // ownerForm48 and focuses txtPARTY.
                if (this.Text == "PARTY LEDGER HELP")
                {
                    ownerForm48.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm48.txtPARTY.Focus();
                    this.Close();
                }
                // The touch billing screen is a separate form, ownerForm46. It receives only id,
                // and focus goes to txtCustomer.
                if (this.Text == "POS Billing Touch")
                {
                    ownerForm46.PassValue(this.id);
                    this.Owner.Enabled = true;
                    ownerForm46.txtCustomer.Focus();
                    this.Close();
                }
                // Bill modify uses ownerForm9 twice: PassValue here for the customer, and
                // PassValue1 for the item under Item Code for Bill Modify.
                if (this.Text == "Customer Code for Bill Modify")
                {
                    ownerForm9.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm9.txtCode.Focus();
                    this.Close();
                }
                // Order Booking passes only id through ownerForm2.PassValue, while the Item Code
                // caption uses PassValue1 on the same form.
                if (this.Text == "Order Booking")
                {
                    ownerForm2.PassValue(this.id);
                    this.Owner.Enabled = true;
                    ownerForm2.txtCode.Focus();
                    this.Close();
                }
                // The bare caption Code passes an item into ownerForm1 through PassValue1, then
                // focuses numericUpDown1, the next entry after the code is filled.
                if (this.Text == "Code")
                {
                    ownerForm1.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm1.numericUpDown1.Focus();
                    this.Close();
                }
                // Change Item Code goes to ownerForm12 and focuses its cmbICode combo.
                if (this.Text == "Help for Change Item Code")
                {
                    ownerForm12.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm12.cmbICode.Focus();
                    this.Close();
                }
                // Item Code is matched as a whole string, so it does not collide with longer
                // captions that begin the same way, such as Item Code Help or Item Code for Bill
                // Modify.
                if (this.Text == "Item Code")
                {
                    ownerForm2.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm2.numericUpDown3.Focus();
                    this.Close();
                }
                // Item selection for bill modify goes through ownerForm9.PassValue1, with focus on
                // numericUpDown3.
                if (this.Text == "Item Code for Bill Modify")
                {
                    ownerForm9.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm9.numericUpDown3.Focus();

                    this.Close();
                }
                // ownerForm3 takes three different lookups: PassValue2 for the item code here,
                // PassValue3 for the supplier, and PassValue1 for the category further down.
                if (this.Text == "Item Code Help")
                {
                    ownerForm3.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm3.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Code on Item Master")
                {

                    // The supplier code for ownerForm3 goes through PassValue3, and focus then
                    // moves to txtSUPPCODE before the dialog closes.
                    ownerForm3.PassValue3(this.id, this.nm);
                    ownerForm3.txtSUPPCODE.Focus();

                    this.Close();
                }

                // Supplier-wise report ranges on ownerForm42 use a different receiver for each
                // end: PassValue2 for the from item, PassValue4 for the to item, and PassValue1
                // and PassValue5 for the two supplier ends.
                if (this.Text == "Help on From Item Supplier Wise Code")
                {
                    ownerForm42.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Item Supplier Wise Code")
                {
                    ownerForm42.PassValue4(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                // Item Code Help Combo goes to ownerForm4, which is separate from Item Code Help,
                // which goes to ownerForm3.
                if (this.Text == "Item Code Help Combo")
                {
                    ownerForm4.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm4.txtCode.Focus();
                    this.Close();
                }
                // Category goes to ownerForm3.PassValue1 and focuses cmbICategory. Help on
                // Category Code goes to a different form, ownerForm6.
                if (this.Text == "Category")
                {
                    ownerForm3.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm3.cmbICategory.Focus();
                    this.Close();
                }
                // The settlement mode lookup goes to ownerForm5 and focuses txtSCode.
                if (this.Text == "Help on Settlement Mode")
                {
                    ownerForm5.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm5.txtSCode.Focus();
                    this.Close();
                }
                // ownerForm6 receives the category code through PassValue and focuses txtCode.
                if (this.Text == "Help on Category Code")
                {
                    ownerForm6.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm6.txtCode.Focus();
                    this.Close();
                }
                // The UOM code lookup fills ownerForm7 through PassValue and focuses cmbUOMCode.
                if (this.Text == "Help on UOM Code")
                {
                    ownerForm7.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm7.cmbUOMCode.Focus();
                    this.Close();
                }
                // ownerForm8 receives two lookups: the category through PassValue here and the
                // supplier through PassValue1 in the next branch.
                if (this.Text == "Help for Category Code")
                {
                    ownerForm8.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm8.txtItemCategory.Focus();
                    this.Close();
                }
                if (this.Text == "Help on Supplier Code")
                {
                    ownerForm8.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm8.cmbSCode.Focus();
                    this.Close();
                }
                // ownerForm10 handles three customer captions with three receivers: PassValue for
                // bill operation, PassValue1 for cancellation and PassCustCode for undo.
                if (this.Text == "Customer Code for Bill Operation")
                {
                    ownerForm10.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm10.cmbCCode.Focus();
                    this.Close();
                }
                // For cancellation, focus moves to txtBCId rather than to a customer field.
                if (this.Text == "Customer Code for Bill Cancellation")
                {
                    ownerForm10.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm10.txtBCId.Focus();
                    this.Close();
                }
                // Undo Bill sets no focus in this handler; after PassCustCode it only re-enables
                // the owner and closes.
                if (this.Text == "Customer Code help for Undo Bill")
                {
                    ownerForm10.PassCustCode(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                // The bill refund item lookup goes to ownerForm11 and focuses txtCode.
                if (this.Text == "Item Code for Bill Refund")
                {
                    ownerForm11.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm11.txtCode.Focus();
                    this.Close();
                }
                // Help for Reference No fills ownerForm13 and focuses txtRefNo.
                if (this.Text == "Help for Reference No")
                {
                    ownerForm13.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm13.txtRefNo.Focus();
                    this.Close();
                }
                // AR settlement uses ownerForm14 for both parties: PassValue for the supplier code
                // here and PassValue1 for the customer code in the next branch.
                if (this.Text == "Supplier Code Help for AR Settlement")
                {
                    ownerForm14.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm14.txtSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Customer Code Help for AR Settlement")
                {
                    ownerForm14.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm14.txtCCode.Focus();
                    this.Close();
                }
                // The from/to item code pair on ownerForm20 follows the usual pattern: PassValue
                // fills the from end and PassValue1 the to end, each focusing its own combo.
                if (this.Text == "Help for From Item Code")
                {
                    ownerForm20.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm20.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for To Item Code")
                {
                    ownerForm20.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm20.cmbTICode.Focus();
                    this.Close();
                }
                // The physical stock lookup goes to ownerForm15.
                if (this.Text == "Help for Physical Stock")
                {
                    ownerForm15.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm15.txtCode.Focus();
                    this.Close();
                }

                // ownerForm18 takes three lookups spread through this method: PassValue for the
                // item, PassValue1 for the employee and PassValue2 for the reference number.
                if (this.Text == "Help for Wastage")
                {
                    ownerForm18.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm18.numericUpDown1.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Wastage")
                {
                    ownerForm18.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm18.txtRefNo.Focus();
                    this.Close();
                }
                // ownerForm19 likewise takes item, supplier and reference values through
                // PassValue, PassValue1 and PassValue2.
                if (this.Text == "Help for Return")
                {
                    ownerForm19.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm19.txtCode.Focus();
                    this.Close();
                }
                // The employee branch for ownerForm18 sits after the return branches, so branches
                // are not grouped by form; search for the form name when changing one of them.
                if (this.Text == "Help for Employee")
                {
                    ownerForm18.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm18.cmbECode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Supplier")
                {
                    ownerForm19.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm19.cmbSCode.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Return")
                {
                    ownerForm19.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm19.txtRefNo.Focus();
                    this.Close();
                }
                // The bar printing lookup goes to ownerForm21 and focuses textBox1.
                if (this.Text == "Help for Bar Printing")
                {
                    ownerForm21.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm21.textBox1.Focus();
                    this.Close();
                }
                // ownerForm22 takes item, received and reference values through PassValue,
                // PassValue1 and PassValue2.
                if (this.Text == "Help for Transfer Internal")
                {
                    ownerForm22.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm22.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Received Help for Transfer Internal")
                {
                    ownerForm22.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm22.txtReceived.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Transfer Internal")
                {
                    ownerForm22.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm22.txtRefNo.Focus();
                    this.Close();
                }
                // ownerForm23 takes item and reference values through PassValue and PassValue1.
                if (this.Text == "Help for Transfer Receipt")
                {
                    ownerForm23.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm23.txtICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Receipt")
                {
                    ownerForm23.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm23.txtRefNo.Focus();
                    this.Close();
                }
                // ownerForm24 uses the same pair for transfer issue; after an item is picked,
                // focus goes to numericUpDown1.
                if (this.Text == "Help for Transfer Issue")
                {
                    ownerForm24.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm24.numericUpDown1.Focus();
                    this.Close();
                }
                if (this.Text == "Help Ref No for Transfer Issue")
                {
                    ownerForm24.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm24.txtRefNo.Focus();
                    this.Close();
                }
                // Customer range ends on ownerForm25: PassValue for the from end and PassValue1
                // for the to end.
                if (this.Text == "From Customer Help")
                {
                    ownerForm25.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm25.txtFCust.Focus();
                    this.Close();
                }
                if (this.Text == "To Customer Help")
                {
                    ownerForm25.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm25.txtTCust.Focus();
                    this.Close();
                }

                // The customer ledger lookup fills ownerForm26.
                if (this.Text == "Customer Ledger Help")
                {
                    ownerForm26.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm26.txtCustCode.Focus();
                    this.Close();
                }
                // The purchase order branches (ownerForm27) and purchase demand branches
                // (ownerForm52) are interleaved and mirror each other: PassValue for the supplier,
                // PassValue1 for the employee, PassValue2 for the item and PassValue3 for the
                // reference.
                if (this.Text == "Supplier Help for Purchase Order")
                {
                    ownerForm27.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm27.txtSupplier.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Help for Purchase Demand")
                {
                    ownerForm52.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm52.txtSupplier.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Help for Purchase Order")
                {
                    ownerForm27.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm27.txtEmpCode.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Help for Purchase Demand")
                {
                    ownerForm52.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm52.txtEmpCode.Focus();
                    this.Close();
                }
                // After an item is chosen for a purchase order, focus goes to txtRate rather than
                // back to an item field.
                if (this.Text == "Item Help for Purchase Order")
                {
                    ownerForm27.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm27.txtRate.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Demand")
                {
                    ownerForm52.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm52.txtRate.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Order")
                {
                    ownerForm27.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm27.txtRefNo.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Demand")
                {
                    ownerForm52.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm52.txtRefNo.Focus();
                    this.Close();
                }
                // Purchase entry on ownerForm28 uses PassValue, PassValue2, PassValue3 and
                // PassValue4. This branch fills the purchase order number through PassValue4 and
                // focuses txtPONO.
                if (this.Text == "Reference No Help for Purchase Order in Purchase Entry")
                {
                    ownerForm28.PassValue4(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm28.txtPONO.Focus();
                    this.Close();
                }
                if (this.Text == "Supplier Help for Purchase Entry")
                {
                    ownerForm28.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm28.txtSupCode.Focus();
                    this.Close();
                }
                if (this.Text == "Item Help for Purchase Entry")
                {
                    ownerForm28.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm28.txtRate.Focus();
                    this.Close();
                }
                if (this.Text == "Reference No Help for Purchase Entry")
                {
                    ownerForm28.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm28.txtRefNo.Focus();
                    this.Close();
                }
                // The report variant goes to ownerForm50 and focuses a combo, cmbRefNo, rather
                // than a text box.
                if (this.Text == "Reference No Help for Purchase Entry Report")
                {
                    ownerForm50.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm50.cmbRefNo.Focus();
                    this.Close();
                }
                // This caption serves two forms, so pos picks the target: Stock Status sends to
                // ownerForm29 and Stock Status On Sale Rate sends to ownerForm43. Any other pos
                // value, including null, matches neither inner test, because == on strings returns
                // false for null. In that case nothing is passed and the dialog stays open.
                if (this.Text == "From Item Help for Stock Status")
                {
                    // The inner tests are separate ifs, but the two pos strings differ, so at most
                    // one of them can match.
                    if (this.pos == "Stock Status")
                    {
                        ownerForm29.PassValue1(this.id, this.nm);
                        this.Owner.Enabled = true;
                        ownerForm29.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (this.pos == "Stock Status On Sale Rate")
                    {
                        ownerForm43.PassValue1(this.id, this.nm);
                        this.Owner.Enabled = true;
                        ownerForm43.cmbFrmCode.Focus();
                        this.Close();
                    }
                }
                // The to end mirrors the from end, using PassValue2 and cmbtoCode on whichever
                // form pos selects.
                if (this.Text == "To Item Help for Stock Status")
                {

                    if (this.pos == "Stock Status")
                    {
                        ownerForm29.PassValue2(this.id, this.nm);
                        this.Owner.Enabled = true;
                        ownerForm29.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (this.pos == "Stock Status On Sale Rate")
                    {
                        ownerForm43.PassValue2(this.id, this.nm);
                        this.Owner.Enabled = true;
                        ownerForm43.cmbtoCode.Focus();
                        this.Close();
                    }
                }
                // Quantity on hand range ends on ownerForm30: PassValue for from and PassValue1
                // for to.
                if (this.Text == "From Code Help for Quantity on Hand")
                {
                    ownerForm30.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm30.cmbfrmcode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Quantity on Hand")
                {
                    ownerForm30.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm30.cmbtocode.Focus();
                    this.Close();
                }
                // Stock item range ends on ownerForm31, and stock register ends on ownerForm32;
                // both use PassValue for from and PassValue1 for to.
                if (this.Text == "From Code Help for Stock Item")
                {
                    ownerForm31.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm31.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Item")
                {
                    ownerForm31.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm31.cmbtoCode.Focus();
                    this.Close();
                }
                if (this.Text == "From Code Help for Stock Register")
                {
                    ownerForm32.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm32.cmbfrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Register")
                {
                    ownerForm32.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm32.cmbtoCode.Focus();
                    this.Close();
                }
                // The sale/purchase item range on ownerForm33 follows the same from/to pattern.
                if (this.Text == "From Item Code Help For Sale/Purchase")
                {
                    ownerForm33.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm33.cmbfrmitem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For Sale/Purchase")
                {
                    ownerForm33.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm33.cmbtoitem.Focus();
                    this.Close();
                }
                // The checklist form ownerForm34 takes four ends: supplier from and to through
                // PassValue and PassValue1, and item from and to through PassValue2 and
                // PassValue3.
                if (this.Text == "From Supplier Code Help For CheckList")
                {
                    ownerForm34.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txtfrmsupplier.Focus();
                    this.Close();
                }
                if (this.Text == "To Supplier Code Help For CheckList")
                {
                    ownerForm34.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txttoSupplier.Focus();
                    this.Close();
                }
                if (this.Text == "From Item Code Help For CheckList")
                {
                    ownerForm34.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txtfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Code Help For CheckList")
                {
                    ownerForm34.PassValue3(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm34.txttoItem.Focus();
                    this.Close();
                }
                // The supplier range on ownerForm35 uses PassValue1 for from and PassValue2 for
                // to, not the PassValue and PassValue1 pair that most ranges use.
                if (this.Text == "Help on From Supplier Code")
                {
                    ownerForm35.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm35.txtFSCode.Focus();
                    this.Close();
                }
                // The supplier ends of ownerForm42 sit here, apart from its item ends earlier in
                // the method.
                if (this.Text == "Help on From Supplier Wise Code")
                {
                    ownerForm42.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Wise Code")
                {
                    ownerForm42.PassValue5(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }
                if (this.Text == "Help on To Supplier Code")
                {
                    ownerForm35.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm35.txtTSCode.Focus();
                    this.Close();
                }
                // The item wise ledger range is on ownerForm36.
                if (this.Text == "From Code Help for Item Wise Ledger")
                {
                    ownerForm36.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm36.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Item Wise Ledger")
                {
                    ownerForm36.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm36.cmbtoCode.Focus();
                    this.Close();
                }
                // The stock status on date range on ownerForm37 uses PassValue1 and PassValue2.
                if (this.Text == "From Code Help for Stock Status on Date")
                {
                    ownerForm37.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm37.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "To Code Help for Stock Status on Date")
                {
                    ownerForm37.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm37.cmbtoCode.Focus();
                    this.Close();
                }
                // ownerForm38 takes customer ends: PassValue for GC and PassValue1 for ToGC.
                if (this.Text == "Cust Code Help For GC")
                {
                    ownerForm38.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm38.cmbCustomer.Focus();
                    this.Close();
                }
                if (this.Text == "Cust Code Help For ToGC")
                {
                    ownerForm38.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm38.cmbToCust.Focus();
                    this.Close();
                }
                // The item quantity range is on ownerForm39, with PassValue and PassValue1.
                if (this.Text == "From Item Help for Item Quantity")
                {
                    ownerForm39.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                if (this.Text == "To Item Help for Item Quantity")
                {
                    ownerForm39.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm39.cmbToItem.Focus();
                    this.Close();
                }

                // ownerForm40 takes customer ends for the FCUSTAMT and TCUSTAMT captions.
                if (this.Text == "Cust Code Help For FCUSTAMT")
                {
                    ownerForm40.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm40.cmbFrmCust.Focus();
                    this.Close();
                }
                if (this.Text == "Cust Code Help For TCUSTAMT")
                {
                    ownerForm40.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm40.cmbToCust.Focus();
                    this.Close();
                }

                // The purchase item range is on ownerForm44.
                if (this.Text == "Help Purchase From Item Code")
                {
                    ownerForm44.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm44.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help Purchase To Item Code")
                {
                    ownerForm44.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm44.cmbTICode.Focus();
                    this.Close();
                }

                // The RI item range is on ownerForm45.
                if (this.Text == "Help RI From Item Code")
                {
                    ownerForm45.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm45.cmbfrmItem.Focus();
                    this.Close();
                }
                if (this.Text == "Help RI To Item Code")
                {
                    ownerForm45.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm45.cmbtoItem.Focus();
                    this.Close();
                }

                // ICODE HELP passes to ownerForm47 and sets no focus, while IMCODE HELP below also
                // focuses txtIMCODE.
                if (this.Text == "ICODE HELP")
                {
                    ownerForm47.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    this.Close();
                }
                if (this.Text == "IMCODE HELP")
                {
                    ownerForm47.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm47.txtIMCODE.Focus();
                    this.Close();
                }
                // ownerForm49 takes a customer through PassValue and an item code through
                // PassValue1.
                if (this.Text == "SR CUST")
                {
                    ownerForm49.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm49.txtCustomer.Focus();
                    this.Close();
                }
                if (this.Text == "SR Code")
                {
                    ownerForm49.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm49.txtCode.Focus();
                    this.Close();
                }
                // The bar print range on ownerForm53 uses PassValue1 and PassValue2.
                if (this.Text == "Help for Bar Print From Code")
                {
                    ownerForm53.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm53.txtFCODE.Focus();
                    this.Close();
                }
                if (this.Text == "Help for Bar Print To Code")
                {
                    ownerForm53.PassValue2(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm53.txtTCODE.Focus();
                    this.Close();
                }
                // Employee captions use named receivers: PassEmpId on ownerForm54, and
                // PassFrmEmpId and PassToEmpId on ownerForm55 and ownerForm56.
                if (this.Text == "Employee Id help for EmpAtt")
                {
                    ownerForm54.PassEmpId(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm54.txtEMPID.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Id help for From EmpSalary")
                {
                    ownerForm55.PassFrmEmpId(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm55.txtfrmEMP.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Id help for To EmpSalary")
                {
                    ownerForm55.PassToEmpId(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm55.txttoEMP.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Id help for From EmpAtt")
                {
                    ownerForm56.PassFrmEmpId(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm56.cmbFrmCode.Focus();
                    this.Close();
                }
                if (this.Text == "Employee Id help for To EmpAtt")
                {
                    ownerForm56.PassToEmpId(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm56.cmbToCode.Focus();
                    this.Close();
                }

                // The OT item range is on ownerForm57.
                if (this.Text == "Help for From OT Item Code")
                {
                    ownerForm57.PassValue(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm57.cmbFICode.Focus();
                    this.Close();
                }
                if (this.Text == "Help for To OT Item Code")
                {
                    ownerForm57.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    ownerForm57.cmbTICode.Focus();
                    this.Close();
                }
                // SALE NC Touch passes only id, through PassCustCode, and then focuses
                // txtDescription.
                if (this.Text == "SALE NC Touch")
                {
                    ownerForm58.PassCustCode(this.id);
                    this.Owner.Enabled = true;
                    ownerForm58.txtDescription.Focus();
                    this.Close();
                }
                // The quotation estimate form is held in a named field, quotationEstimate, rather
                // than a numbered ownerForm, but follows the same pattern.
                if (this.Text == "QE Item Code")
                {
                    quotationEstimate.PassValue1(this.id, this.nm);
                    this.Owner.Enabled = true;
                    quotationEstimate.numericUpDown3.Focus();
                    this.Close();
                }
                // Goods return supplier ends are on goodsReturnSupplierWise: PassValue1 for from
                // and PassValue2 for to.
                if (this.Text == "Help on From Goods Return Supplier Code")
                {
                    goodsReturnSupplierWise.PassValue1(this.id, this.nm);
                    goodsReturnSupplierWise.txtFSCode.Focus();
                    this.Close();
                }

                if (this.Text == "Help on To Goods Return Supplier Code")
                {
                    goodsReturnSupplierWise.PassValue2(this.id, this.nm);
                    goodsReturnSupplierWise.txtTSCode.Focus();
                    this.Close();
                }

                // Item wise purchase entry ends are on itemWisePurchaseEntry, again with
                // PassValue1 for from and PassValue2 for to.
                if (this.Text == "Help on From Item Purchase Entry Code")
                {
                    itemWisePurchaseEntry.PassValue1(this.id, this.nm);
                    itemWisePurchaseEntry.cmbFrmItem.Focus();
                    this.Close();
                }

                if (this.Text == "Help on To Item Purchase Entry Code")
                {
                    itemWisePurchaseEntry.PassValue2(this.id, this.nm);
                    itemWisePurchaseEntry.cmbToItem.Focus();
                    this.Close();
                }

            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                // SqlException is listed before Exception because C# does not allow a general
                // catch clause to come before a more specific one.
                ex.ToString();
            }
            catch (Exception exx)
            {
                exx.ToString();
            }

        }

    }
}
