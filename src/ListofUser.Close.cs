/*
 * Closes a lookup dialog and hands input back to the form that opened it, choosing that form and
 * the control to focus from the dialog's own caption. The form's Text acts as a mode key: each
 * title string is tied to one ownerFormNN reference, or to a named form reference, and to one
 * field on that form. The handler tests every title in turn with separate if statements. On a
 * match it sets Owner.Enabled to true, moves focus to the field tied to that title, and then
 * closes the dialog. Two titles also look at the pos field to choose between two report forms. Any
 * exception ends the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Click handler for the close button. The title checks below are plain if statements with
        /// no else, so a matching branch does not stop the checks that follow it. If no title
        /// matches, nothing is enabled or closed and the dialog stays open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The try covers every branch. A null Owner or a null ownerFormNN reference throws
            // NullReferenceException, which lands in the general catch and skips the rest of the
            // handler.
            try
            {

                // String == in C# is an exact, case-sensitive, ordinal comparison, so the caption
                // must match this literal character for character. "Party Ledger Help" would not
                // match.
                if (Text == "PARTY LEDGER HELP")
                {
                    // Enabling the owner comes before Focus because a control can take focus only
                    // when its parent chain is enabled and visible. If the order were reversed,
                    // Focus would return false and no field would get the caret.
                    this.Owner.Enabled = true;
                    // ownerForm48 has to be assigned before this title is used. Otherwise this
                    // line throws and Close below never runs, so the dialog stays on screen.
                    this.ownerForm48.txtPARTY.Focus();
                    // Close comes last, so focus is placed while this dialog is still open.
                    // Control returns to the owner once the dialog window goes away.
                    this.Close();
                }
                // The "POS Billing Touch" caption returns to ownerForm46's customer field. This is
                // a different form reference from the "POS Billing" title further down.
                if (Text == "POS Billing Touch")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm46.txtCustomer.Focus();
                    this.Close();
                }
                


                            
                
                // Help for Customer Profile
                if (Text == "Customer Profile")
                {
                    // Customer Profile lookups return to a combo box, cmbCustCode, not a text box.
                    // Focus behaves the same way for both kinds of control.
                    this.Owner.Enabled = true;
                    this.ownerForm.cmbCustCode.Focus();
                    this.Close();
                }

                //Help for Code POS BILLING
                if (Text == "POS Billing")
                {
                    // "POS Billing" and the later "Code" title both lead to ownerForm1.txtCode, so
                    // either caption returns the caret to the same field.
                    this.Owner.Enabled = true;
                    this.ownerForm1.txtCode.Focus();
                    this.Close();
                }
                // Help for Customer Code for Bill Modify
                if (Text == "Customer Code for Bill Modify")
                {
                    // The customer-code lookup for bill modify goes back to ownerForm9.txtCode.
                    // The "Item Code for Bill Modify" title below targets the same field.
                    this.Owner.Enabled = true;
                    this.ownerForm9.txtCode.Focus();
                    this.Close();
                }

                
                
                //Help for Order Booking
                if (Text == "Order Booking")
                {
                    // Order booking has two titles that focus ownerForm2.txtCode: this one and
                    // "Item Code" further down.
                    this.Owner.Enabled = true;
                    this.ownerForm2.txtCode.Focus();
                    this.Close();
                }
                //Help for Code POS Billing
                if (Text == "Code")
                {
                    // This is the second title that maps to ownerForm1.txtCode. The short caption
                    // "Code" must match exactly, so "Item Code" does not fall into this branch.
                    this.Owner.Enabled = true;
                    this.ownerForm1.txtCode.Focus();
                    this.Close();
                }
                // Help For Change Item Code 
                if (Text == "Help for Change Item Code")
                {
                    // The change-item-code caption returns to a combo box on ownerForm12.
                    this.Owner.Enabled = true;
                    this.ownerForm12.cmbICode.Focus();
                    this.Close();
                }

                // Help for Item Code in Order Booking
                if (Text == "Item Code")
                {
                    // "Item Code" is kept apart from "Item Code Help" and "Item Code Help Combo"
                    // by exact equality, so each of these captions reaches only its own branch.
                    this.Owner.Enabled = true;
                    this.ownerForm2.txtCode.Focus();
                    this.Close();
                }
                // Help for Item Code in Bill Modify
                if (Text == "Item Code for Bill Modify")
                {
                    // This is the same field as the customer-code title above. Both bill-modify
                    // lookups end on ownerForm9.txtCode.
                    this.Owner.Enabled = true;
                    this.ownerForm9.txtCode.Focus();
                    this.Close();
                }
                //Help for Item Master
                if (Text == "Item Code Help")
                {
                    // Item master uses three captions on ownerForm3: this item-code field, a
                    // supplier code and a category combo. Each caption picks a different control
                    // on that one form.
                    this.Owner.Enabled = true;
                    this.ownerForm3.txtICode.Focus();
                    this.Close();
                }

                // Help for Item Master
                if (Text == "Supplier Code on Item Master")
                {
                    // The supplier lookup opened from item master returns to
                    // ownerForm3.txtSUPPCODE.
                    this.Owner.Enabled = true;
                    this.ownerForm3.txtSUPPCODE.Focus();
                    this.Close();
                }
                //Help for Item Wise Supplier
                if (Text == "Help on From Item Supplier Wise Code")
                {
                    // The item supplier-wise list keeps its From and To item fields on
                    // ownerForm42.
                    this.Owner.Enabled = true;
                    this.ownerForm42.txtFItem.Focus();
                    this.Close();
                }

                if (Text == "Help on To Item Supplier Wise Code")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm42.txtFItem.Focus();
                    this.Close();
                }
                //Help for item code combo
                if (Text == "Item Code Help Combo")
                {
                    // The combo variant of item help targets ownerForm4.txtCode.
                    this.Owner.Enabled = true;
                    this.ownerForm4.txtCode.Focus();
                    this.Close();
                }


                // Help for Category Code in Item Master
                if (Text == "Category")
                {
                    // The short caption "Category" is matched exactly. It is a different string
                    // from "Help on Category Code" and "Help for Category Code", which go to other
                    // forms.
                    this.Owner.Enabled = true;
                    this.ownerForm3.cmbICategory.Focus();
                    this.Close();
                }

                //Help for Settlement Mode
                if (Text == "Help on Settlement Mode")
                {
                    // Settlement mode lookups return to ownerForm5.txtSCode.
                    this.Owner.Enabled = true;
                    this.ownerForm5.txtSCode.Focus();
                    this.Close();
                }
                //Help for Item Category Code
                if (Text == "Help on Category Code")
                {
                    // Note the wording. "Help on Category Code" leads to ownerForm6, while "Help
                    // for Category Code" below leads to ownerForm8. One word decides the target.
                    this.Owner.Enabled = true;
                    this.ownerForm6.txtCode.Focus();
                    this.Close();
                }
                //Help for UOM Code
                if (Text == "Help on UOM Code")
                {
                    // UOM code help returns to a combo box on ownerForm7.
                    this.Owner.Enabled = true;
                    this.ownerForm7.cmbUOMCode.Focus();
                    this.Close();
                }
                //Help for Item Category 
                if (Text == "Help for Category Code")
                {
                    // ownerForm8 receives two captions: the category text box here and the
                    // supplier combo two branches down.
                    this.Owner.Enabled = true;
                    this.ownerForm8.txtItemCategory.Focus();
                    this.Close();
                }
                

                //Help for Supplier Code  Supplier Master
                if (Text == "Help on Supplier Code")
                {
                    // The supplier master caption focuses ownerForm8.cmbSCode.
                    this.Owner.Enabled = true;
                    this.ownerForm8.cmbSCode.Focus();
                    this.Close();
                }
                //Help for Supplier Code  for Help Supplier Wise List
                if (Text == "Help on From Supplier Wise Code")
                {
                    // The supplier-wise list uses ownerForm42 for both its item range and its
                    // supplier range.
                    this.Owner.Enabled = true;
                    this.ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }

                if (Text == "Help on To Supplier Wise Code")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm42.cmbFSupp.Focus();
                    this.Close();
                }

                //Help for Customer in Bill Operation
                if (Text == "Customer Code for Bill Operation")
                {
                    // Bill operation and bill cancellation both go through ownerForm10 but focus
                    // different controls: a combo here and txtBCId below.
                    this.Owner.Enabled = true;
                    this.ownerForm10.cmbCCode.Focus();
                    this.Close();
                }
                //Help for Customer in Cancellation
                if (Text == "Customer Code for Bill Cancellation")
                {
                    // The cancellation caption sends focus to txtBCId on ownerForm10, not to the
                    // customer combo used by the bill operation title.
                    this.Owner.Enabled = true;
                    this.ownerForm10.txtBCId.Focus();
                    this.Close();
                }
                //Help For Undo BillNo 
                if (Text == "Customer Code help for Undo Bill")
                {
                    // This branch has no Focus call. It only enables the owner and closes, so the
                    // focused control on the owner is whatever the form itself restores.
                    this.Owner.Enabled = true;
                    this.Close();
                }
                // Help for Item Code Bill Refund
                if (Text == "Item Code for Bill Refund")
                {
                    // Bill refund item help returns to ownerForm11.txtCode.
                    this.Owner.Enabled = true;
                    this.ownerForm11.txtCode.Focus();
                    this.Close();
                }
                // Help for Ref No Day Tran ChequeClearence
                if (Text == "Help for Reference No")
                {
                    // Reference number help returns to ownerForm13.txtRefNo.
                    this.Owner.Enabled = true;
                    this.ownerForm13.txtRefNo.Focus();
                    this.Close();
                }
                // The AR settlement screen, ownerForm14, has separate supplier and customer
                // captions, each tied to its own code field.
                if (Text == "Supplier Code Help for AR Settlement")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm14.txtSCode.Focus();
                    this.Close();
                }
                // This is the customer counterpart of the supplier caption just above, also on
                // ownerForm14.
                if (Text == "Customer Code Help for AR Settlement")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm14.txtCCode.Focus();
                    this.Close();
                }

                //Help for Sale in From Item Code
                if (Text == "Help for From Item Code")
                {
                    // The From/To item pair for ownerForm20 uses two combo boxes, cmbFICode and
                    // cmbTICode, chosen by the "From" or "To" wording in the caption.
                    this.Owner.Enabled = true;
                    this.ownerForm20.cmbFICode.Focus();
                    this.Close();
                }
                //Help for Sale To Item Code
                if (Text == "Help for To Item Code")
                {
                    // The To item combo on ownerForm20 pairs with the From branch just above.
                    this.Owner.Enabled = true;
                    this.ownerForm20.cmbTICode.Focus();
                    this.Close();
                }
                
                   //Help for Physical Stock
                if (Text == "Help for Physical Stock")
                {
                    // Physical stock help returns to ownerForm15.txtCode.
                    this.Owner.Enabled = true;
                    this.ownerForm15.txtCode.Focus();
                    this.Close();
                }

                // Either of these two captions takes this branch through the || test. Like the
                // undo-bill branch, it sets no focus and only enables the owner before closing.
                if (Text == "Help for MRN" || Text== "Help for Gate Entry")
                {
                    this.Owner.Enabled = true;
                    this.Close();
                }



                //Help for Wastage
                if (Text == "Help for Wastage")
                {
                    // ownerForm18 takes three captions: an item code here, a reference number and
                    // an employee combo further down.
                    this.Owner.Enabled = true;
                    this.ownerForm18.txtCode.Focus();
                    this.Close();
                }
                //Help for Ref No Wastage
              
                if (Text == "Reference No Help for Wastage")
                {
                    // The wastage reference number returns to ownerForm18.txtRefNo.
                    this.Owner.Enabled = true;
                    this.ownerForm18.txtRefNo.Focus();
                    this.Close();
                }
               
                //Help for return
                if (Text == "Help for Return")
                {
                    // ownerForm19 likewise takes a code, a supplier combo and a reference number
                    // through three captions.
                    this.Owner.Enabled = true;
                    this.ownerForm19.txtCode.Focus();
                    this.Close();
                }

                  //Help for employee
                    //Wastage
                if (Text == "Help for Employee")
                {
                    // The employee caption goes to ownerForm18, the same form as the two wastage
                    // captions, not to a separate employee form.
                    this.Owner.Enabled = true;
                    this.ownerForm18.cmbECode.Focus();
                    this.Close();
                }
                // "Help for Supplier" must match in full. Longer captions such as "Help for
                // Supplier Code" do not reach this branch.
                if (Text == "Help for Supplier")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm19.cmbSCode.Focus();
                    this.Close();
                }
                //Help for Ref No Return
               
                if (Text == "Reference No Help for Return")
                {
                    // The return reference number returns to ownerForm19.txtRefNo.
                    this.Owner.Enabled = true;
                    this.ownerForm19.txtRefNo.Focus();       
                    this.Close();
                }
                

            
                      
                //Help for Bar Printing
                if (Text == "Help for Bar Printing")
                {
                    // Bar printing help focuses ownerForm21.textBox1.
                    this.Owner.Enabled = true;
                    this.ownerForm21.textBox1.Focus();       
                    this.Close();
                }
               
                //Help for stock transfer Internal
                if (Text == "Help for Transfer Internal")
                {
                    // Internal transfer uses three captions on ownerForm22 for item code, received
                    // and reference number.
                    this.Owner.Enabled = true;
                    this.ownerForm22.txtICode.Focus();
                    this.Close();
                }
                // The received field on ownerForm22 gets focus only for this exact caption.
                if (Text == "Received Help for Transfer Internal")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm22.txtReceived.Focus();
                    this.Close();
                }
                // The reference number on ownerForm22 closes out its three captions.
                if (Text == "Reference No Help for Transfer Internal")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm22.txtRefNo.Focus();
                    this.Close();
                }

                //Help for stock Transfer Receipt
                if (Text == "Help for Transfer Receipt")
                {
                    // Transfer receipt on ownerForm23 and transfer issue on ownerForm24 follow the
                    // same pattern: one item-code caption and one reference-number caption each.
                    this.Owner.Enabled = true;
                    this.ownerForm23.txtICode.Focus();
                    this.Close();
                }
                // Note the word order. Here "Help Ref No for ..." is matched exactly, unlike the
                // "Reference No Help for ..." captions elsewhere.
                if (Text == "Help Ref No for Transfer Receipt")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm23.txtRefNo.Focus();
                    this.Close();
                }
                //Help for stock Transfer Issue
                if (Text == "Help for Transfer Issue")
                {
                    // The item code on the issue form ownerForm24 pairs with its reference caption
                    // below.
                    this.Owner.Enabled = true;
                    this.ownerForm24.txtICode.Focus();
                    this.Close();
                }
                // The issue reference number returns to ownerForm24.txtRefNo.
                if (Text == "Help Ref No for Transfer Issue")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm24.txtRefNo.Focus();
                    this.Close();
                }
                 //Help for CustomerWiseSale 
                if (Text == "From Customer Help")
                {
                    // The customer range on ownerForm25 is picked by "From" or "To" at the start
                    // of the caption.
                    this.Owner.Enabled = true;
                    this.ownerForm25.txtFCust.Focus();
                    this.Close();
                }
                // This is the To half of the ownerForm25 customer range.
                if (Text == "To Customer Help")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm25.txtTCust.Focus();
                    this.Close();
                }
                
                 //Help for Customer Ledger
                if (Text == "Customer Ledger Help")
                {
                    // Customer ledger help returns to ownerForm26.txtCustCode.
                    this.Owner.Enabled = true;
                    this.ownerForm26.txtCustCode.Focus();
                    this.Close();
                }
                
                 //Help for supplier in Purchase Order
                if (Text == "Supplier Help for Purchase Order")
                {
                    // The Purchase Order captions map to ownerForm27, and the matching Purchase
                    // Demand captions map to ownerForm52. Both forms use the same field names:
                    // txtSupplier, txtEmpCode, txtCode and txtRefNo.
                    this.Owner.Enabled = true;
                    this.ownerForm27.txtSupplier.Focus();
                    this.Close();
                }
                // This is the Purchase Demand counterpart, on ownerForm52.
                if (Text == "Supplier Help for Purchase Demand")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm52.txtSupplier.Focus();
                    this.Close();
                }
                 //Help for employee in Purchase Order
                if (Text == "Employee Help for Purchase Order")
                {
                    // The employee field goes to ownerForm27 for the Purchase Order caption.
                    this.Owner.Enabled = true;
                    this.ownerForm27.txtEmpCode.Focus();
                    this.Close();
                }
                // The same employee field is on ownerForm52 for Purchase Demand.
                if (Text == "Employee Help for Purchase Demand")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm52.txtEmpCode.Focus();
                    this.Close();
                }
                //Help for item in Purchase Order
                if (Text == "Item Help for Purchase Order")
                {
                    // Item help for Purchase Order focuses ownerForm27.txtCode.
                    this.Owner.Enabled = true;
                    this.ownerForm27.txtCode.Focus();
                    this.Close();
                }
                // Item help for Purchase Demand focuses ownerForm52.txtCode.
                if (Text == "Item Help for Purchase Demand")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm52.txtCode.Focus();
                    this.Close();
                }
                //Help for ref no in Purchase Order
                if (Text == "Reference No Help for Purchase Order")
                {
                    // The reference number goes to ownerForm27 for Purchase Order.
                    this.Owner.Enabled = true;
                    this.ownerForm27.txtRefNo.Focus();
                    this.Close();
                }
                // The reference number goes to ownerForm52 for Purchase Demand.
                if (Text == "Reference No Help for Purchase Demand")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm52.txtRefNo.Focus();
                    this.Close();
                }
                //Help for Purchase Emtry
                if (Text == "Reference No Help for Purchase Order in Purchase Entry")
                {
                    // This caption contains "Purchase Order" but ends in "in Purchase Entry".
                    // Exact matching sends it to ownerForm28.txtPONO, not to ownerForm27.
                    this.Owner.Enabled = true;
                    this.ownerForm28.txtPONO.Focus();
                    this.Close();
                }

                //Purchase Entry Supplier Code
                if (Text == "Supplier Help for Purchase Entry")
                {
                    // Purchase entry spreads supplier, item and reference captions over
                    // ownerForm28.
                    this.Owner.Enabled = true;
                    this.ownerForm28.txtSupCode.Focus();
                    this.Close();
                }
                //Purchase Entry Item Code
                if (Text == "Item Help for Purchase Entry")
                {
                    // The item code on ownerForm28 comes from its own caption, separate from the
                    // Purchase Order item caption.
                    this.Owner.Enabled = true;
                    this.ownerForm28.txtCode.Focus();
                    this.Close();
                }
                //Purchase Entry BillNo
                if (Text == "Reference No Help for Purchase Entry")
                {
                    // "Reference No Help for Purchase Entry" and the longer "... Purchase Entry
                    // Report" below are different strings. They lead to ownerForm28 and
                    // ownerForm50.
                    this.Owner.Enabled = true;
                    this.ownerForm28.txtRefNo.Focus();
                    this.Close();
                }
                //Reference No  No Help for Purchase Entry Report
                if (Text == "Reference No Help for Purchase Entry Report")
                {
                    // The report caption focuses a combo box on ownerForm50.
                    this.Owner.Enabled = true;
                    this.ownerForm50.cmbRefNo.Focus();
                    this.Close();
                }
                //Help for Stock Status
                if (Text == "From Item Help for Stock Status")
                {
                    // Two report forms share this caption, so pos picks the target. "Stock Status"
                    // leads to ownerForm29 and "Stock Status On Sale Rate" leads to ownerForm43.
                    // If pos matches neither, nothing runs and the dialog stays open with the
                    // owner unchanged.
                    if (pos == "Stock Status")
                    {
                        this.Owner.Enabled = true;
                        this.ownerForm29.cmbFrmCode.Focus();
                        this.Close();
                    }
                    // pos is compared exactly as well, so "Stock Status" does not also match this
                    // longer value.
                    if (pos == "Stock Status On Sale Rate")
                    {
                        this.Owner.Enabled = true;
                        this.ownerForm43.cmbFrmCode.Focus();
                        this.Close();
                    }
                }
                // The To-item caption uses the same pos split as the From caption above.
                if (Text == "To Item Help for Stock Status")
                {
                    // With pos set to "Stock Status", focus goes to ownerForm29's To combo.
                    if (pos == "Stock Status")
                    {
                        this.Owner.Enabled = true;
                        this.ownerForm29.cmbtoCode.Focus();
                        this.Close();
                    }
                    // With pos set to "Stock Status On Sale Rate", focus goes to ownerForm43's To
                    // combo.
                    if (pos == "Stock Status On Sale Rate")
                    {
                        this.Owner.Enabled = true;
                        this.ownerForm43.cmbtoCode.Focus();
                        this.Close();
                    }
                }
                //Help for Quantity On Hand
                if (Text == "From Code Help for Quantity on Hand")
                {
                    // Quantity on hand uses lower-case combo names, cmbfrmcode and cmbtocode, on
                    // ownerForm30.
                    this.Owner.Enabled = true;
                    this.ownerForm30.cmbfrmcode.Focus();
                    this.Close();
                }
                // This is the To half of the ownerForm30 range.
                if (Text == "To Code Help for Quantity on Hand")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm30.cmbtocode.Focus();
                    this.Close();
                }

                // Help for Stock Item Check List
                if (Text == "From Code Help for Stock Item")
                {
                    // The stock item check list's From and To combos are on ownerForm31.
                    this.Owner.Enabled = true;
                    this.ownerForm31.cmbfrmCode.Focus();
                    this.Close();
                }
                if (Text == "To Code Help for Stock Item")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm31.cmbtoCode.Focus();
                    this.Close();
                }
                // Help for Stock Register
                if (Text == "From Code Help for Stock Register")
                {
                    // The stock register's From and To combos are on ownerForm32.
                    this.Owner.Enabled = true;
                    this.ownerForm32.cmbfrmCode.Focus();
                    this.Close();
                }
                if (Text == "To Code Help for Stock Register")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm32.cmbtoCode.Focus();
                    this.Close();
                }
                //Help for Sale Purchase Consolidate
                if (Text == "From Item Code Help For Sale/Purchase")
                {
                    // The sale/purchase consolidate captions contain a slash and map to
                    // ownerForm33.
                    this.Owner.Enabled = true;
                    this.ownerForm33.cmbfrmitem.Focus();
                    this.Close();
                }
                if (Text == "To Item Code Help For Sale/Purchase")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm33.cmbtoitem.Focus();
                    this.Close();
                }

                //Help For TranCheckList Supp and Item Code
                if (Text == "From Supplier Code Help For CheckList")
                {
                    // The check list form, ownerForm34, has four captions: From and To for both
                    // supplier and item.
                    this.Owner.Enabled = true;
                    this.ownerForm34.txtfrmsupplier.Focus();
                    this.Close();
                }
                if (Text == "To Supplier Code Help For CheckList")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm34.txttoSupplier.Focus();
                    this.Close();
                }
                // The item half of the ownerForm34 captions follows the supplier half above.
                if (Text == "From Item Code Help For CheckList")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm34.txtfrmItem.Focus();
                    this.Close();
                }
                if (Text == "To Item Code Help For CheckList")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm34.txttoItem.Focus();
                    this.Close();
                }
                //Help for Supplier Wise AMount
                if (Text == "Help on From Supplier Code")
                {
                    // The supplier-wise amount range is on ownerForm35. Its captions begin "Help
                    // on From/To Supplier Code", which is a different string from the
                    // supplier-wise list captions sent to ownerForm42.
                    this.Owner.Enabled = true;
                    this.ownerForm35.txtFSCode.Focus();
                    this.Close();
                }
                if (Text == "Help on To Supplier Code")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm35.txtTSCode.Focus();
                    this.Close();
                }
                //Help for Item Wise Ledger
                if (Text == "From Code Help for Item Wise Ledger")
                {
                    // The item-wise ledger range is on ownerForm36.
                    this.Owner.Enabled = true;
                    this.ownerForm36.cmbFrmCode.Focus();
                    this.Close();
                }
                if (Text == "To Code Help for Item Wise Ledger")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm36.cmbtoCode.Focus();
                    this.Close();
                }
                //Help for Stock Status on Date
                if (Text == "From Code Help for Stock Status on Date")
                {
                    // The stock-status-on-date range is on ownerForm37.
                    this.Owner.Enabled = true;
                    this.ownerForm37.cmbFrmCode.Focus();
                    this.Close();
                }
                if (Text == "To Code Help for Stock Status on Date")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm37.cmbtoCode.Focus();
                    this.Close();
                }
                //Help for GC
                if (Text == "Cust Code Help For GC" || Text=="Cust Code Help For ToGC")
                {
                    // Both GC captions in the || test lead to the same customer combo on
                    // ownerForm38.
                    this.Owner.Enabled = true;
                    this.ownerForm38.cmbCustomer.Focus();
                    this.Close();
                }
                //Help for ItemQuantity
                if (Text == "From Item Help for Item Quantity")
                {
                    // The item quantity range is on ownerForm39.
                    this.Owner.Enabled = true;
                    this.ownerForm39.cmbFrmItem.Focus();
                    this.Close();
                }
                if (Text == "To Item Help for Item Quantity")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm39.cmbToItem.Focus();
                    this.Close();
                }
                //Help for CustAmount
                if (Text == "Cust Code Help For FCUSTAMT")
                {
                    // The customer amount range is on ownerForm40. The FCUSTAMT and TCUSTAMT
                    // suffixes choose the From or To combo.
                    this.Owner.Enabled = true;
                    this.ownerForm40.cmbFrmCust.Focus();
                    this.Close();
                }
                if (Text == "Cust Code Help For TCUSTAMT")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm40.cmbToCust.Focus();
                    this.Close();
                }

                //Help for Item Purchase
                if (Text == "Help Purchase From Item Code")
                {
                    // The item purchase range is on ownerForm44.
                    this.Owner.Enabled = true;
                    this.ownerForm44.cmbFICode.Focus();
                    this.Close();
                }
                if (Text == "Help Purchase To Item Code")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm44.cmbTICode.Focus();
                    this.Close();
                }
                //Help for ReceiptIssueSummary
                if (Text == "Help RI From Item Code")
                {
                    // The receipt/issue summary range is on ownerForm45.
                    this.Owner.Enabled = true;
                    this.ownerForm45.cmbfrmItem.Focus();
                    this.Close();
                }
                if (Text == "Help RI To Item Code")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm45.cmbtoItem.Focus();
                    this.Close();
                }

               //Help for Create Menu
                if (Text == "ICODE HELP")
                {
                    // ICODE and IMCODE are separate captions for two fields on ownerForm47.
                    this.Owner.Enabled = true;
                    this.ownerForm47.txtICODE.Focus();
                    this.Close();
                }
               //Help for Create Menu
                if (Text == "IMCODE HELP")
                {
                    // The IMCODE caption sends focus to txtIMCODE on ownerForm47.
                    this.Owner.Enabled = true;
                    this.ownerForm47.txtIMCODE.Focus();
                    this.Close();
                }
                //Help for SALE RETURN  
                if (Text == "SR CUST")
                {
                    // The SR captions send focus to ownerForm49, either its customer field or its
                    // code field.
                    this.Owner.Enabled = true;
                    this.ownerForm49.txtCustomer.Focus();
                    this.Close();
                }
                // "SR Code" differs from "SR CUST" only in the ending, and exact matching keeps
                // the two apart.
                if (Text == "SR Code")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm49.txtCode.Focus();
                    this.Close();
                }

               //Help for BAr Priint
                if (Text == "Help for Bar Print From Code")
                {
                    // The bar-print code range is on ownerForm53.
                    this.Owner.Enabled = true;
                    this.ownerForm53.txtFCODE.Focus();
                    this.Close();
                }
                if (Text == "Help for Bar Print To Code")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm53.txtTCODE.Focus();
                    this.Close();
                }
               //Help for EMPATTENDANCE
                if (Text == "Employee Id help for EmpAtt")
                {
                    // The single employee attendance caption uses ownerForm54. The From/To EmpAtt
                    // captions further down go to ownerForm56 instead.
                    this.Owner.Enabled = true;
                    this.ownerForm54.txtEMPID.Focus();
                    this.Close();
                }
               //Help for EMPSALARY
                if (Text == "Employee Id help for From EmpSalary")
                {
                    // The salary range is on ownerForm55.
                    this.Owner.Enabled = true;
                    this.ownerForm55.txtfrmEMP.Focus();
                    this.Close();
                }
                if (Text == "Employee Id help for To EmpSalary")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm55.txttoEMP.Focus();
                    this.Close();
                }


                // Help for EMPATTENDANCEREPORT
                if (Text == "Employee Id help for From EmpAtt")
                {
                    // The attendance report range is on ownerForm56.
                    this.Owner.Enabled = true;
                    this.ownerForm56.cmbFrmCode.Focus();
                    this.Close();
                }
                if (Text == "Employee Id help for To EmpAtt")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm56.cmbToCode.Focus();
                    this.Close();
                }

                // Help for ORDER TYPE WISE SALE
                if (Text == "Help for From OT Item Code")
                {
                    // The order-type-wise sale item range is on ownerForm57.
                    this.Owner.Enabled = true;
                    this.ownerForm57.cmbFICode.Focus();
                    this.Close();
                }
                if (Text == "Help for To OT Item Code")
                {
                    this.Owner.Enabled = true;
                    this.ownerForm57.cmbTICode.Focus();
                    this.Close();
                }
                
                
                //Help for SALE NC For RESTRO
                if (Text == "SALE NC Touch")
                {

                    // The touch NC caption returns to a description field on ownerForm58, not to a
                    // code field.
                    this.Owner.Enabled = true;
                    this.ownerForm58.txtDescription.Focus();
                    this.Close();
                }

                //Help for From Quotation Estimate
                if (Text == "QE Item Code")
                {
                    // From here on, the targets are named references rather than numbered
                    // ownerForm fields, but the pattern is the same: enable, focus, close.
                    this.Owner.Enabled = true;
                    this.quotationEstimate.txtCode.Focus();
                    this.Close();
                }
                //Help for from Goods Return Supplier Wise
                if (Text == "Help on From Goods Return Supplier Code")
                {
                    // The goods-return supplier range is on goodsReturnSupplierWise.
                    this.Owner.Enabled = true;
                    this.goodsReturnSupplierWise.txtFSCode.Focus();
                    this.Close();
                }
                if (Text == "Help on To Goods Return Supplier Code")
                {
                    this.Owner.Enabled = true;
                    this.goodsReturnSupplierWise.txtTSCode.Focus();
                    this.Close();
                }

                //Help for from Item Wise Purchase Entry
                if (Text == "Help on From Item Purchase Entry Code")
                {
                    // The item-wise purchase entry range is on itemWisePurchaseEntry. Its captions
                    // are the last ones checked.
                    this.Owner.Enabled = true;
                    this.itemWisePurchaseEntry.cmbFrmItem.Focus();
                    this.Close();
                }
                if (Text == "Help on To Item Purchase Entry Code")
                {
                    this.Owner.Enabled = true;
                    this.itemWisePurchaseEntry.cmbToItem.Focus();
                    this.Close();
                }

            }
            catch (SqlException SqlexceptionObj)
            {
                // SqlException derives from Exception, so C# requires this catch to come before
                // the general one. Either catch ends the handler without rethrowing.
                SqlexceptionObj.ToString();
            }
            catch (Exception exceptionObj)
            {
                // The general catch handles anything else, including the null-reference case noted
                // at the try, and leaves the dialog open.
                exceptionObj.ToString();
            }
        }
    }
}
